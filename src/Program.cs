namespace Backup {
    using System;                                       // STAThread
    using System.Windows.Forms;                         // Application

    /// <content>
    /// Entry point of the application.
    /// </content>
    internal static class Program {
        /// <summary>
        /// The switches (/B, /M, /?) are read by the main form itself.
        /// </summary>
        [STAThread]
        private static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
