namespace Backup {
    using System;                                       // Environment
    using System.Text;                                  // StringBuilder

    /// <content>
    /// Text for the command-line switches.
    /// </content>
    internal static class ConsoleMessage {
        /// <summary>
        /// The switches that MainForm(string[]) acts on, one a line.
        /// </summary>
        internal static string ShowConsoleHelpMessage() {
            var help = new StringBuilder();
            help.Append("Usage: Backup.exe [/B] [/M] [/?]").Append(Environment.NewLine).Append(Environment.NewLine);
            help.Append("/B  Back up now with the saved settings, then open the main window.").Append(Environment.NewLine);
            help.Append("/M  Show the application messages and exit.").Append(Environment.NewLine);
            help.Append("/?  Show this help and exit (also /Help or help).");
            return help.ToString();
        }
    }
}
