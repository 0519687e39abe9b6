using System;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.IO;
using Backup.State;

namespace Backup
{
  /// <summary>
  /// Provides a static class to handle event logging procedures.
  /// </summary>
  static class LogHandler
  {
    #region Membership

    #region Instance data

    private static string _sourceName = @"AsaBackup";
    private static string _application = @"Application";
    /// <summary>
    /// Read once when the class is first used. Every file method here appends "asabackup.dat" to
    /// this path.
    /// </summary>
    private static string _statePath = BackHandler.ApplicationPath;
    private static EventSourceCreationData source;

    #endregion

    #region Methods

    /// <summary>
    /// Confirms whether a source exists in the registry.
    /// </summary>
    [PrincipalPermission(SecurityAction.Assert, Role = @"Administrator", Authenticated = true)]
    private static void SourceExists()
    {
      // Confirm the event source exists or can be created in the registry
      try
      {
        // Creating an event source needs registry access. Its failures are swallowed here, so
        // WriteMessage still goes on to WriteEntry.
        if (!EventLog.SourceExists(_sourceName))
        {
          // Built on the first call that finds no registered source, then reused.
          if (source == null)
            source = new EventSourceCreationData(_sourceName, _application);
          EventLog.CreateEventSource(source);
        }
      }
      // Source name is invalid.
      catch (ArgumentException)
      {
      }
      // The system does not allow to the caller to access the registry key.
      catch (System.ComponentModel.Win32Exception)
      {
      }
      // The caller may not search the event logs for the source.
      catch (SecurityException)
      {
      }
    }

    /// <summary>
    /// Writes custom application messages to a log and to the file system.
    /// </summary>
    /// <param name="message">Message string to add to the log.</param>
    /// <param name="code">A custom Error code to flag the event.</param>
    /// <param name="type">Specifies the type of entry (Error, Information, etc).</param>
    /// <returns>Returns true if successful and false if not.</returns>
    [PrincipalPermission(SecurityAction.Assert, Role = @"Administrator", Authenticated = true)]
    internal static bool WriteMessage(string message, int code, EventLogEntryType type)
    {
      // No message supplied
      if (string.IsNullOrEmpty(message))
        return false;

      // The data file is written before the event log step, so the message reaches the file even
      // when the event log step fails and false is returned. An empty or null message writes
      // nothing and returns false.
      try
      {
        // Write custom message to log file
        WriteMessageToFile(message, code);

        // Confirm source exists in the registry
        SourceExists();

        // Write a message to the log
        EventLog.WriteEntry(_sourceName, message, type, code);

        // Operation succeeded
        return true;
      }
      // Source name is invalid.
      catch (ArgumentException)
      {
        return false;
      }
      // The system does not allow to the caller to access the registry key.
      catch (System.ComponentModel.Win32Exception)
      {
        return false;
      }
      // The caller may not register the source or write to the log.
      catch (SecurityException)
      {
        return false;
      }
    }

    /// <summary>
    /// Creates a custom log file and inserts a supplied message.
    /// </summary>
    /// <param name="message">Message string to write to the log file.</param>
    /// <param name="code">A custom message identifier that provides additional detail.</param>
    internal static void WriteMessageToFile(string message, int code)
    {
      // For example, code 5 with "Disk full" appends "Message Code: 5", a newline, "Disk full" and
      // a newline. Each message therefore takes two lines, and ReadAllLines returns two elements
      // per message.
      string content = string.Format(@"Message Code: {0}{1}{2}{3}", code, Environment.NewLine, message, Environment.NewLine);
      string path = null;
      try
      {
        // Determine local drive path for user
        path = Path.Combine(_statePath, @"asabackup.dat");

        // Create a log file if one doesn't exist and add a message
        File.AppendAllText(path, content);
      }
      // The specified path or file name is too long.
      catch (IOException)
      {
      }
      // The caller may not have the required permissions.
      catch (SecurityException)
      {
      }
      // The folder or the file may not be written by the current user.
      catch (UnauthorizedAccessException)
      {
      }
      finally
      {
        path = null;
        content = null;
      }
    }

    /// <summary>
    /// Retrieves application messages from a log file.
    /// </summary>
    /// <param name="asArray">Read messages as a string array (true) or as a single "blob" string (false).</param>
    /// <returns>Return an object containing message string(s).</returns>
    public static object GetErrorMessages(bool asArray)
    {
      string path = System.IO.Path.Combine(_statePath, @"asabackup.dat");

      // Attempt to read messages from a log file
      try
      {
        string[] msgArray;

        // Return log content as an array of message strings
        if (asArray)
        {
          msgArray = File.ReadAllLines(path);
          return msgArray;
        }

        // Return messages in a single string
        string msg = File.ReadAllText(path);
        return msg;
      }
      // The log file was not present to evaluate.
      catch (FileNotFoundException)
      {
        // FileNotFoundException derives from IOException and has to be caught first. Both return
        // null, so the caller cannot tell a missing log from an unreadable one.
        return null;
      }
      // The specified path or file name is too long.
      catch (IOException)
      {
        return null;
      }
      // The caller may not have the required permissions.
      catch (SecurityException)
      {
        return null;
      }
    }

    /// <summary>
    /// Deletes the application log file.
    /// </summary>
    /// <returns>Returns true if the file was deleted and false if not.</returns>
    internal static bool ClearErrorMessages()
    {
      string path = System.IO.Path.Combine(_statePath, @"asabackup.dat");
      try
      {
        // A missing file counts as cleared and returns true.
        if (File.Exists(path))
          File.Delete(path);

        return true;
      }
      // The log file was not present to evaluate.
      catch (FileNotFoundException)
      {
        // Caught before IOException, from which it derives.
        return false;
      }
      // The specified path or file name is too long.
      catch (IOException)
      {
        return false;
      }
      // The caller may not have the required permissions.
      catch (SecurityException)
      {
        return false;
      }
      // The folder or the file may not be written by the current user.
      catch (UnauthorizedAccessException)
      {
        return false;
      }
    }

    #endregion

    #endregion
  }
}
