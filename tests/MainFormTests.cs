/*
 * Tests that drive the main window the way a user would. Each test builds a MainForm over a
 * freshly emptied data folder, reaches its private controls through Parts and clicks its menu
 * items, while an Answers timer presses buttons on the modal dialogs those clicks open. The saved
 * schedule and status are then read back with BackHandler, and several tests build a second
 * MainForm to check that a new start shows what was applied. Lists are filled and their change
 * events raised by hand before Apply, because AddItems raises no event itself.
 */
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Backup.Controls;
using Backup.Properties;
using Backup.State;
using Xunit;

namespace Backup.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void FirstStartSavesADefaultScheduleAndAnEmptyTaskListAndShowsTheDefaultTask()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                var tasks = Parts.Get<ScheduleButtonList>(form, "scheduledTaskList");
                // A fresh start shows zero tasks in the header, yet still one button, for the
                // default task, and one row named Default in the main list.
                Assert.Equal("Scheduled Tasks: 0", Parts.Get<Label>(tasks, "labelHeader").Text);
                var button = Parts.Get<Panel>(tasks, "panelButtonHolder").Controls.Cast<TaskButton>().Single();
                Assert.Equal(Resources.Default, button.TaskName);
                Assert.Equal("Default", Parts.Get<ListView>(form, "listViewMain").Items.Cast<ListViewItem>().Single().Name);
            }

            // Building the form alone writes a schedule and an empty task list to disk.
            Assert.NotNull(BackHandler.LoadSchedule());
            Assert.Empty(BackHandler.LoadStatus().ScheduledList);
        }

        [Fact]
        public void ApplySettingsSavesTheListsShownAndTheNextStartShowsThem()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                var files = Parts.Get<InformationList>(form, "informationFileList");
                files.AddItems(new[] { "/data/a.txt", "/data/b.txt" }, ItemType.Scheduled);
                // The change event is raised by reflection so the form learns of the new items as
                // it would from a user's add.
                Parts.Raise(files, "ScheduledCollectionChanged");
                files.AddItems(new[] { "/backup" }, ItemType.Backup);
                Parts.Raise(files, "BackupCollectionChanged");

                // The first OK answers the ConfirmApply question and the second closes the dialog
                // that follows it.
                using (var answers = new Answers("OK", "OK"))
                {
                    Parts.Get<ToolStripMenuItem>(form, "applyToolStripMenuItem").PerformClick();
                    Assert.Contains(Resources.ConfirmApply, answers.Shown[0]);
                }
            }

            Schedule saved = BackHandler.LoadSchedule();
            Assert.Equal(new[] { "/data/a.txt", "/data/b.txt" }, saved.HardCopyPathCollection);
            Assert.Equal(new[] { "/backup" }, saved.SoftCopyPath);
            // A new form built from the saved data must show the same file list that was applied.
            using (var again = new MainForm(new string[0]))
            {
                Assert.Equal(saved.HardCopyPathCollection, Parts.Get<InformationList>(again, "informationFileList").FileCollection);
            }
        }

        [Fact]
        public void TickingOverwriteAloneIsAChangeThatApplySettingsSaves()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                // The form is never shown, so its Load handler is called directly before the
                // settings control is changed.
                Parts.Call(form, "MainForm_Load", form, System.EventArgs.Empty);
                // Only the overwrite flag changes, with no list edits, and Apply must still save
                // Overwrite as true.
                Parts.Get<BackupTimeSettings>(form, "backupTimeSettings").OverwriteExistingFiles = true;
                using (new Answers("OK", "OK"))
                {
                    Parts.Get<ToolStripMenuItem>(form, "applyToolStripMenuItem").PerformClick();
                }
            }

            Assert.True(BackHandler.LoadSchedule().Overwrite);
        }

        [Fact]
        public void ApplyingTodayWithAnEarlierTimeStartsFiveMinutesFromNow()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                // Today's date at midnight is a start time already past. The saved start is then
                // expected about five minutes from now, within five seconds: applying at 14:00:00
                // should save roughly 14:05:00.
                Parts.Get<DateTimePicker>(Parts.Get<BackupTimeSettings>(form, "backupTimeSettings"), "datePickerTime").Value = System.DateTime.Today;
                System.DateTime expected = System.DateTime.Now.AddMinutes(5);
                using (new Answers("OK", "OK"))
                {
                    Parts.Get<ToolStripMenuItem>(form, "applyToolStripMenuItem").PerformClick();
                }

                // Only times of day are compared, and Duration makes the gap positive whichever
                // side is later.
                Assert.InRange((BackHandler.LoadSchedule().StartTime.TimeOfDay - expected.TimeOfDay).Duration(), System.TimeSpan.Zero, System.TimeSpan.FromSeconds(5));
            }
        }

        [Fact]
        public void CancellingTheApplyQuestionPutsBackTheSavedScheduleForBackupNow()
        {
            Parts.FreshData();
            string location = Parts.NewFolder();
            var schedule = new Schedule();
            schedule.HardCopyPathCollection.Add(Parts.NewFile(Parts.NewFolder(), "a.txt", "a"));
            schedule.SoftCopyPath.Add(location);
            BackHandler.SaveSchedule(schedule);

            using (var form = new MainForm(new string[0]))
            {
                var files = Parts.Get<InformationList>(form, "informationFileList");
                // Clearing the backup locations and raising the event changes the form's pending
                // settings. Answering Cancel to Apply must bring back the saved schedule, so
                // Backup Now still copies a.txt to the saved location.
                files.BackupCollection.Clear();
                Parts.Raise(files, "BackupCollectionChanged");
                using (new Answers("Cancel"))
                {
                    Parts.Get<ToolStripMenuItem>(form, "applyToolStripMenuItem").PerformClick();
                }

                using (new Answers("OK"))
                {
                    Parts.Get<ToolStripMenuItem>(form, "backupNowMenuItem").PerformClick();
                }
            }

            Assert.Equal("a", File.ReadAllText(Path.Combine(location, "a.txt")));
        }

        [Fact]
        public void ApplyingBiWeeklySavesItAndTheNextStartShowsIt()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                var type = Parts.Get<ComboBox>(Parts.Get<BackupTimeSettings>(form, "backupTimeSettings"), "comboBoxScheduleType");
                // The item "Bi-Weekly" must be saved as CalendarRepeat.BIWeekly and still be shown
                // after Apply and after a new start.
                type.SelectedItem = "Bi-Weekly";
                using (new Answers("OK", "OK"))
                {
                    Parts.Get<ToolStripMenuItem>(form, "applyToolStripMenuItem").PerformClick();
                }

                Assert.Equal("Bi-Weekly", type.Text);
            }

            Assert.Equal(CalendarRepeat.BIWeekly, BackHandler.LoadSchedule().RepeatType);
            using (var again = new MainForm(new string[0]))
            {
                Assert.Equal("Bi-Weekly", Parts.Get<ComboBox>(Parts.Get<BackupTimeSettings>(again, "backupTimeSettings"), "comboBoxScheduleType").Text);
            }
        }

        [Fact]
        public void ClearAndRefreshMessagesLeavesOnlyTheRowsOfTheSavedScheduleAndTasks()
        {
            Parts.FreshData();
            var status = new StatusNotification();
            status.ScheduledList.Add(new Schedule { TaskName = "Nightly" });
            BackHandler.SaveStatus(status);
            using (var form = new MainForm(new string[0]))
            {
                // UpdateMessages takes a task name and a message. "Stale" matches no saved
                // schedule or task, so the refresh link is expected to drop its row, leaving only
                // Default and Nightly.
                form.UpdateMessages(new[] { "Stale", "old" });
                var link = Parts.Get<LinkLabel>(form, "linkRefreshMessages");
                // OnLinkClicked is invoked with the link's first Link, the way a real click on the
                // label raises it.
                Parts.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                var rows = Parts.Get<ListView>(form, "listViewMain").Items.Cast<ListViewItem>().Select(r => r.Name);
                // The names are sorted before comparing so the order of the rows does not matter.
                Assert.Equal(new[] { "Default", "Nightly" }, rows.OrderBy(n => n));
            }
        }

        [Fact]
        public void BackupNowCopiesTheSavedPathsShowsTheReportAndLogsIt()
        {
            Parts.FreshData();
            string source = Parts.NewFolder(), location = Parts.NewFolder();
            var schedule = new Schedule();
            schedule.HardCopyPathCollection.Add(Parts.NewFile(source, "a.txt", "a"));
            schedule.SoftCopyPath.Add(location);
            BackHandler.SaveSchedule(schedule);

            using (var form = new MainForm(new string[0]))
            using (var answers = new Answers("OK"))
            {
                Parts.Get<ToolStripMenuItem>(form, "backupNowMenuItem").PerformClick();
                // The report dialog must carry the SuccessFileCopy text built from the source path
                // and its destination under the location. Afterwards the log must hold a "Copied:"
                // entry.
                Assert.Contains(string.Format(Resources.SuccessFileCopy, schedule.HardCopyPathCollection[0], Path.Combine(location, "a.txt")), answers.Shown[0]);
            }

            Assert.Equal("a", File.ReadAllText(Path.Combine(location, "a.txt")));
            Assert.Contains("Copied:", (string)LogHandler.GetErrorMessages(false));
        }

        [Fact]
        public void TheStatusWindowChangesOnlyOnItsOwnThreadWithOrWithoutALocation()
        {
            Parts.FreshData();
            var withLocation = new Schedule();
            withLocation.HardCopyPathCollection.Add(Parts.NewFile(Parts.NewFolder(), "a.txt", "a"));
            withLocation.SoftCopyPath.Add(Parts.NewFolder());
            BackHandler.SaveSchedule(withLocation);
            var withoutLocation = new Schedule();
            withoutLocation.HardCopyPathCollection.Add("/data");

            foreach (Schedule schedule in new[] { withLocation, withoutLocation })
            {
                // This collects the thread id seen by each change handler on the label and the OK
                // button. A concurrent bag is used because a handler could run on any thread.
                var threads = new System.Collections.Concurrent.ConcurrentBag<int>();
                using (var status = new BackupNowStatusForm(schedule))
                {
                    Parts.Get<Label>(status, "labelStatusMessage").TextChanged += (sender, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                    Parts.Get<Button>(status, "buttonOk").EnabledChanged += (sender, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                    Thread.Sleep(500);
                    using (new Answers("OK"))
                    {
                        status.ShowDialog();
                    }
                }

                Assert.NotEmpty(threads);
                // At least one change must have happened, and every change must have run on the
                // test's own thread, both for a schedule with a location and for one with only a
                // source path.
                Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
            }
        }

        [Fact]
        public void BackupNowWithNoPathsShowsTheProgramsOwnMessage()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            using (var answers = new Answers("OK"))
            {
                Parts.Get<ToolStripMenuItem>(form, "backupNowMenuItem").PerformClick();
                // With nothing saved, Backup Now must show the program's ManualBackFail text.
                Assert.Contains(Resources.ManualBackFail, answers.Shown[0]);
            }
        }

        [Fact]
        public void ClosingStartsTheServiceAndWhenItAlreadyRunsReportsItRunning()
        {
            Parts.FreshData();
            // Deleting the state file first means the first check starts with no recorded service
            // state.
            string file = Path.Combine(Path.GetTempPath(), "service-manager-stand-in", "FenbeDorService.txt");
            File.Delete(file);
            using (var form = new MainForm(new string[0]))
            {
                // CheckServiceState(true) must report Running even when it had to start the
                // service, which leaves StartPending in the file.
                Assert.Equal(ServiceControllerStatus.Running, form.CheckServiceState(true));
            }

            Assert.StartsWith("StartPending", File.ReadAllText(file));
            Thread.Sleep(1200);
            using (var form = new MainForm(new string[0]))
            {
                // After 1.2 seconds a second form's check must still report Running, now for a
                // service that already runs.
                Assert.Equal(ServiceControllerStatus.Running, form.CheckServiceState(true));
            }
        }

        [Fact]
        public void HelpAboutShowsTheDescription()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            using (var answers = new Answers("OK"))
            {
                Parts.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
                Assert.Contains(Resources.BackupDescription, answers.Shown[0]);
            }
        }

        [Fact]
        public void TheHelpTextNamesEachSwitchTheProgramActsOn()
        {
            string help = ConsoleMessage.ShowConsoleHelpMessage();
            // Each switch the program acts on, "/B", "/M" and "/?", must appear in the console
            // help.
            Assert.All(new[] { "/B", "/M", "/?" }, name => Assert.Contains(name, help));
        }

        [Fact]
        public void SwitchesWithRepeatedOrOuterSpacesStillRun()
        {
            Parts.FreshData();
            // The switch arrives with leading and trailing spaces. It must still be read as /B,
            // which with no saved paths shows ManualBackFail.
            using (var answers = new Answers("OK"))
            using (new MainForm(new[] { " /B  " }))
            {
                Assert.Contains(Resources.ManualBackFail, answers.Shown[0]);
            }
        }

        [Fact]
        public void AMessageLogThatCannotBeWrittenDoesNotStopTheFirstStart()
        {
            Parts.FreshData();
            string log = Path.Combine(BackHandler.ApplicationPath, "asabackup.dat");
            // A folder with the log file's name makes writing the log fail. The form must still
            // start and show the Default row. The folder is removed afterwards so later tests can
            // write the log.
            Directory.CreateDirectory(log);
            try
            {
                using (var form = new MainForm(new string[0]))
                {
                    Assert.Equal("Default", Parts.Get<ListView>(form, "listViewMain").Items.Cast<ListViewItem>().Single().Name);
                }
            }
            finally
            {
                Directory.Delete(log);
            }
        }

        [Fact]
        public void ARowWithTheSameTaskNameReplacesTheOldOne()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                form.UpdateMessages(new[] { "Nightly", "first" });
                // A second message for the same task name replaces the text of the existing row
                // instead of adding another row.
                form.UpdateMessages(new[] { "Nightly", "second" });
                var rows = Parts.Get<ListView>(form, "listViewMain").Items.Cast<ListViewItem>().Where(r => r.Name == "Nightly");
                Assert.Equal("second", rows.Single().SubItems[1].Text);
            }
        }
    }
}
