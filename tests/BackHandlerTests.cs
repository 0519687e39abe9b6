/*
 * Tests of the backup core. Each test empties the program's data folder with Parts.FreshData and
 * saves a default schedule, and sometimes a task list, through BackHandler's save methods. It then
 * calls CommitItems or LoadSchedule and checks the files on disk or the returned report. The Save
 * helper is the shared setup, so CommitItems reads the same persisted state the program would.
 * Tests run one at a time because they all share the one data folder.
 */
using System.IO;
using Backup.Properties;
using Backup.State;
using Xunit;

namespace Backup.Tests
{
    public class BackHandlerTests
    {
        /// <summary>
        /// Source paths go into HardCopyPathCollection and backup folders into SoftCopyPath. The
        /// schedule is saved before it is returned, so later CommitItems calls read it from disk
        /// rather than from this object.
        /// </summary>
        private static Schedule Save(string[] paths, string[] locations)
        {
            var schedule = new Schedule();
            schedule.HardCopyPathCollection.AddRange(paths);
            schedule.SoftCopyPath.AddRange(locations);
            BackHandler.SaveSchedule(schedule);
            return schedule;
        }

        [Fact]
        public void CommitItemsCopiesFilesAndWholeFoldersOfTheDefaultAndEachTaskIntoEachLocation()
        {
            Parts.FreshData();
            string source = Parts.NewFolder(), first = Parts.NewFolder(), second = Parts.NewFolder(), taskLocation = Parts.NewFolder();
            Directory.CreateDirectory(Path.Combine(source, "docs", "sub"));
            Parts.NewFile(Path.Combine(source, "docs", "sub"), "d.txt", "d");
            // The default schedule lists one file and one whole folder. The folder must be copied
            // with its subfolder, so d.txt lands at docs/sub/d.txt under each of the two
            // locations.
            Save(new[] { Parts.NewFile(source, "a.txt", "a"), Path.Combine(source, "docs") }, new[] { first, second });
            var task = new Schedule { TaskName = "Nightly" };
            task.HardCopyPathCollection.Add(Parts.NewFile(source, "t.txt", "t"));
            task.SoftCopyPath.Add(taskLocation);
            var status = new StatusNotification();
            status.ScheduledList.Add(task);
            // The task is saved in the status list, not the default schedule, yet the one
            // CommitItems call with ScheduleType.Default is expected to copy it to its own
            // location too.
            BackHandler.SaveStatus(status);

            Assert.NotNull(BackHandler.CommitItems(ScheduleType.Default, false));

            foreach (string location in new[] { first, second })
            {
                Assert.Equal("a", File.ReadAllText(Path.Combine(location, "a.txt")));
                Assert.Equal("d", File.ReadAllText(Path.Combine(location, "docs", "sub", "d.txt")));
            }

            Assert.Equal("t", File.ReadAllText(Path.Combine(taskLocation, "t.txt")));
        }

        [Fact]
        public void OverwriteDecidesWhetherAFileAlreadyThereIsReplaced()
        {
            Parts.FreshData();
            string source = Parts.NewFolder(), location = Parts.NewFolder();
            string file = Parts.NewFile(source, "a.txt", "new");
            Parts.NewFile(location, "a.txt", "old");
            Save(new[] { file }, new[] { location });

            // With overwrite false, the existing file keeps its text "old". The second call, with
            // true, replaces it with "new".
            BackHandler.CommitItems(ScheduleType.Default, false);
            Assert.Equal("old", File.ReadAllText(Path.Combine(location, "a.txt")));

            BackHandler.CommitItems(ScheduleType.Default, true);
            Assert.Equal("new", File.ReadAllText(Path.Combine(location, "a.txt")));
        }

        [Fact]
        public void APathThatNoLongerExistsIsReportedNotThrown()
        {
            Parts.FreshData();
            string missing = Path.Combine(Parts.NewFolder(), "gone.txt");
            Save(new[] { missing }, new[] { Parts.NewFolder() });

            // CommitItems must put the FolderMissing text, formatted with the missing path, into
            // its report instead of throwing.
            Assert.Contains(string.Format(Resources.FolderMissing, missing), BackHandler.CommitItems(ScheduleType.Default, false).ToString());
        }

        [Fact]
        public void CommitItemsReturnsNullWhenThereIsNothingToCopy()
        {
            Parts.FreshData();
            // Null comes back both when no schedule was ever saved and when the saved one has a
            // source file but no location.
            Assert.Null(BackHandler.CommitItems(ScheduleType.Default, false));

            Save(new[] { Parts.NewFile(Parts.NewFolder(), "a.txt", "a") }, new string[0]);
            Assert.Null(BackHandler.CommitItems(ScheduleType.Default, false));
        }

        [Fact]
        public void AnUnreadableScheduleFileLoadsAsNothingSaved()
        {
            Parts.FreshData();
            // Text that is not a schedule, written to schedule.dat in the data folder, must make
            // LoadSchedule return null rather than throw.
            File.WriteAllText(Path.Combine(BackHandler.ApplicationPath, "schedule.dat"), "not a schedule");

            Assert.Null(BackHandler.LoadSchedule());
        }
    }
}
