using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Backup.Properties;

namespace Backup.State
{
    /// <summary>
    /// Keeps the default schedule and the task list in the user's data folder, and runs the
    /// backup itself.
    /// </summary>
    internal static class BackHandler
    {
        #region Members

        private const string _scheduleFile = @"schedule.dat";
        private const string _statusFile = @"status.dat";

        #endregion

        #region Properties

        /// <summary>
        /// Gets the per-user data folder of the program, creating it when missing.
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData), @"Backup");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        #endregion

        #region Storage

        /// <summary>
        /// Loads the default schedule; null when none is saved or the file cannot be read.
        /// </summary>
        public static Schedule LoadSchedule()
        {
            return Load(_scheduleFile) as Schedule;
        }

        public static void SaveSchedule(Schedule schedule)
        {
            Save(_scheduleFile, schedule);
        }

        /// <summary>
        /// Loads the task list; null when none is saved or the file cannot be read.
        /// </summary>
        public static StatusNotification LoadStatus()
        {
            return Load(_statusFile) as StatusNotification;
        }

        public static void SaveStatus(StatusNotification status)
        {
            Save(_statusFile, status);
        }

        private static object Load(string fileName)
        {
            string path = Path.Combine(ApplicationPath, fileName);
            if (!File.Exists(path))
            {
                return null;
            }

            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (SerializationException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        private static void Save(string fileName, object graph)
        {
            using (FileStream stream = File.Create(Path.Combine(ApplicationPath, fileName)))
            {
                new BinaryFormatter().Serialize(stream, graph);
            }
        }

        #endregion

        #region Backup

        /// <summary>
        /// Copies the paths of the saved default schedule, then of each saved task in turn, into
        /// each of its backup locations. Returns the report, or null when there was nothing to copy.
        /// </summary>
        public static StringBuilder CommitItems(ScheduleType type, bool overwrite)
        {
            Schedule schedule = LoadSchedule();
            if (type != ScheduleType.Default || schedule == null)
            {
                return null;
            }

            List<Schedule> schedules = new List<Schedule>();
            schedules.Add(schedule);
            StatusNotification status = LoadStatus();
            if (status != null)
            {
                schedules.AddRange(status.ScheduledList);
            }

            StringBuilder report = new StringBuilder();
            bool copied = false;
            foreach (Schedule item in schedules)
            {
                foreach (string location in item.SoftCopyPath)
                {
                    foreach (string path in item.HardCopyPathCollection)
                    {
                        copied = true;
                        CopyItem(path, location, overwrite, report);
                    }
                }
            }

            return copied ? report : null;
        }

        /// <summary>
        /// Copies a file, or a folder with everything in it, into the location.
        /// </summary>
        private static void CopyItem(string path, string location, bool overwrite, StringBuilder report)
        {
            string target = Path.Combine(location, Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar)));
            if (File.Exists(path))
            {
                if (overwrite || !File.Exists(target))
                {
                    File.Copy(path, target, overwrite);
                    report.AppendFormat(Resources.SuccessFileCopy, path, target).AppendLine();
                }
                else
                {
                    report.AppendFormat("Already there, left as it is: {0}", target).AppendLine();
                }
            }
            else if (Directory.Exists(path))
            {
                Directory.CreateDirectory(target);
                foreach (string entry in Directory.GetFileSystemEntries(path))
                {
                    CopyItem(entry, target, overwrite, report);
                }
            }
            else
            {
                report.AppendFormat(Resources.FolderMissing, path).AppendLine();
            }
        }

        #endregion
    }
}
