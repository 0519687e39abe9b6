/*
 * Tests the task dialog path. New Task opens a BackupSetup that a Fill step completes and
 * confirms; the task is then saved into the status list, and the task list's header and buttons
 * follow. Clicking a task's button reopens its settings, and Mark Complete removes the task after
 * a Yes. A task without a backup location is never saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Backup.Controls;
using Backup.Properties;
using Backup.State;
using Xunit;

namespace Backup.Tests
{
    public class TaskTests
    {
        /// <summary>
        /// Returns a step for Answers that fills the setup dialog with a name, one source path and,
        /// when asked, one location. It then presses OK once the timer tick is over.
        /// </summary>
        private static Action<Form> Fill(string name, bool withLocation)
        {
            return form =>
            {
                var setup = (BackupSetup)form;
                setup.TaskName = name;
                setup.ScheduledCollection.Add("/data/docs");
                if (withLocation)
                {
                    setup.BackupCollection.Add("/backup");
                }

                Answers.Click(Parts.Get<Button>(setup, "buttonOk"));
            };
        }

        [Fact]
        public void NewEditAndMarkCompleteSaveAndReloadTheTaskList()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            {
                var tasks = Parts.Get<ScheduleButtonList>(form, "scheduledTaskList");
                using (new Answers(Fill("Nightly Docs", true)))
                {
                    Parts.Get<ToolStripMenuItem>(form, "newTaskMenuItem").PerformClick();
                }

                Schedule saved = BackHandler.LoadStatus().GetSchedule("Nightly Docs");
                Assert.Equal(new[] { "/data/docs" }, saved.HardCopyPathCollection);
                Assert.Equal("Scheduled Tasks: 1", Parts.Get<Label>(tasks, "labelHeader").Text);

                TaskButton button = Parts.Get<Panel>(tasks, "panelButtonHolder").Controls.Cast<TaskButton>().Single(b => b.TaskName == "Nightly Docs");
                string[] shown = null;
                // This step reads the backup list of the reopened dialog before pressing Cancel,
                // so the test can check that the saved location came back.
                using (new Answers(new Action<Form>(f =>
                {
                    shown = Parts.Get<ListBox>(Parts.Get<InformationList>(f, "_list"), "listBoxBackup").Items.Cast<string>().ToArray();
                    Answers.Click(Parts.Get<Button>(f, "buttonCancel"));
                })))
                {
                    // OnClick is invoked directly, the way a click on the task button raises it.
                    Parts.Call(button, "OnClick", EventArgs.Empty);
                }

                Assert.Equal(new[] { "/backup" }, shown);
                using (var answers = new Answers("Yes"))
                {
                    // Mark Complete asks with the DeleteTask text. Answering Yes empties the saved
                    // task list and resets the header to zero.
                    Parts.Get<ToolStripMenuItem>(tasks, "markCompleteMenuItem").PerformClick();
                    Assert.Contains(Resources.DeleteTask, answers.Shown[0]);
                }

                Assert.Empty(BackHandler.LoadStatus().ScheduledList);
                Assert.Equal("Scheduled Tasks: 0", Parts.Get<Label>(tasks, "labelHeader").Text);
            }
        }

        [Fact]
        public void ATaskWithNoBackupLocationAsksBeforeClosingAndIsNotSaved()
        {
            Parts.FreshData();
            using (var form = new MainForm(new string[0]))
            using (var answers = new Answers(Fill("Half", false), "OK"))
            {
                Parts.Get<ToolStripMenuItem>(form, "newTaskMenuItem").PerformClick();
                Assert.Contains(Resources.SettingsCancel, answers.Shown[1]);
            }

            Assert.Null(BackHandler.LoadStatus().GetSchedule("Half"));
        }
    }
}
