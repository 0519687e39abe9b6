/*
 * Shows the saved backup tasks as a docked stack of TaskButton controls and lets the user add,
 * edit or remove them. Status is read through BackHandler.LoadStatus into _notification, which
 * every handler shares. LoadStatusItems rebuilds one button per Schedule in its ScheduledList,
 * while LoadDefaultTask keeps a single reused button for the schedule returned by
 * BackHandler.LoadSchedule. Adding and editing both open a BackupSetup dialog; on OK,
 * BackupSetupDialog turns it into a Schedule, replaces or appends it by task name and saves, and
 * the caller then reloads the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Backup.State;

namespace Backup.Controls
{
    /// <summary>
    /// This class allows for a list of the tasks that are needed to be completed.
    /// It also gives the user a choice for creating a new task for handling backups.
    /// It is a GUI element of the backup system.
    /// </summary>
    internal partial class ScheduleButtonList : System.Windows.Forms.UserControl
    {
        #region Members
        /// <summary>
        /// In-memory status shared by every handler. It is loaded lazily from
        /// BackHandler.LoadStatus and replaced whenever LoadStatusItems(true) runs, so edits made
        /// here must be saved before such a reload.
        /// </summary>
        private StatusNotification _notification;
        private List<string> _hardCopyCollection;
        private List<string> _softCopyCollection;
        /// <summary>
        /// Format provider passed to every string.Format call here, together with the S, V, L and E
        /// format specifiers.
        /// </summary>
        private ScheduleFormatter _scheduleFormatter;
        /// <summary>
        /// Guards LoadDefaultTask so that it only fills and inserts the default button when the
        /// flag is false. Callers reset it to false right before they want the button put back.
        /// </summary>
        private bool _defaultTaskLoaded;
        /// <summary>
        /// Created once and reused across reloads. The dispose loops in LoadStatusItems skip it, so
        /// the same instance can be re-added after Controls.Clear.
        /// </summary>
        private TaskButton _defaultButton;
        #endregion

        #region Ctor

        /// <summary>
        /// The control styles make painting double-buffered and user-drawn, and they repaint the
        /// control on resize.
        /// </summary>
        public ScheduleButtonList()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this._hardCopyCollection = new List<string>();
            this._softCopyCollection = new List<string>();
            this._scheduleFormatter = new ScheduleFormatter();
            this._defaultButton = new TaskButton();
        }

        #endregion

        #region Events

        private void LinkComplete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both entry points share one removal path.
            this.MarkCompleteMenuItem_Click(this, e);
        }

        /// <summary>
        /// Opens the edit dialog for the first checked button whose name is not the Default
        /// resource, compared case-insensitively. If nothing qualifies, it does nothing.
        /// </summary>
        private void LinkEditTask_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.panelButtonHolder.Controls.Count > 0)
            {
                foreach (TaskButton taskBttn in this.panelButtonHolder.Controls)
                {
                    if (taskBttn.Checked && ! taskBttn.TaskName.Equals(
                        Backup.Properties.Resources.Default, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Reuses the button click path, which also requires the button to be
                        // checked and then looks its schedule up by name.
                        this.TaskButton_Click(taskBttn, new EventArgs());
                        break;
                    }
                }
            }
        }

        private void LinkAddNewTask_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is disposed when the using block ends, whatever the result.
            using (BackupSetup setupDialog = new BackupSetup())
            {
                setupDialog.StartPosition = FormStartPosition.CenterScreen;
                // An empty CurrentSchedule marks a new task. The edit path passes the schedule's
                // ToString text instead.
                setupDialog.CurrentSchedule = string.Empty;
                setupDialog.ShowInTaskbar = false;
                DialogResult result = setupDialog.ShowDialog();
                // The task is saved only when OK was pressed, both path collections are non-empty
                // and a name was entered. Any other outcome discards the dialog's input silently.
                if (result == DialogResult.OK)
                {
                    if (setupDialog.BackupCollection.Count > 0)
                    {
                        if (setupDialog.ScheduledCollection.Count > 0)
                        {
                            if (! String.IsNullOrEmpty(setupDialog.TaskName))
                            {
                                this.BackupSetupDialog(setupDialog);
                                // Passing true reloads status from disk, so the list shows what
                                // was just saved.
                                this.LoadStatusItems(true);
                            }
                        }
                    }
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the Schedule of the first checked, non-Default button from the status, saves the
        /// status and reloads the list. The user must confirm first, and No is the default button
        /// of the prompt.
        /// </summary>
        void MarkCompleteMenuItem_Click(object sender, EventArgs e)
        {
            Schedule schedule = null;
            bool operationPossible = false;
            foreach (TaskButton taskBttn in this.panelButtonHolder.Controls)
            {
                if (taskBttn.Checked && ! taskBttn.TaskName.Equals(
                    Backup.Properties.Resources.Default, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (_notification != null)
                    {
                        // The lookup uses the trimmed button name, matching the trimmed names that
                        // BackupSetupDialog stores.
                        schedule = _notification.GetSchedule(
                            taskBttn.TaskName.Trim());
                    }
                    operationPossible = true;
                    break;
                }
            }
            if (operationPossible)
            {
                DialogResult confirm = MessageBox.Show(Backup.Properties.Resources.DeleteTask,
                           Application.ProductName, MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (confirm == DialogResult.Yes)
                {
                    // The Contains check avoids a Remove call when no schedule matched. Saving and
                    // reloading still happen in that case.
                    if (_notification.ScheduledList.Contains(schedule))
                    {
                        _notification.ScheduledList.Remove(schedule);
                    }
                    BackHandler.SaveStatus(_notification);
                    this.LoadStatusItems(true);
                }
            }
        }

        private void EditTaskContextMenuItem_Click(object sender, EventArgs e)
        {
            //simulate link clicked for edit band invoke

            this.LinkEditTask_LinkClicked(this, new LinkLabelLinkClickedEventArgs(
                this.linkEditTask.Links[0]));
        }

        private void AddNewContextMenuItem_Click(object sender, EventArgs e)
        {
            //simulate link clicked for add new and invoke

            this.LinkAddNewTask_LinkClicked(this, new LinkLabelLinkClickedEventArgs(
                this.linkAddNewTask.Links[0]));
        }

        /// <summary>
        /// Add New stays enabled at all times. Mark Complete and Edit are enabled only while a
        /// non-Default task is checked, using the same test as the handlers they invoke.
        /// </summary>
        private void ContextMenuTaskButtons_Opening(object sender, 
            CancelEventArgs e)
        {
           bool taskCurrent = this.HasCheckedTask();
           this.markCompleteMenuItem.Enabled = taskCurrent;
           this.editTaskContextMenuItem.Enabled = taskCurrent;
        }

        /// <summary>
        /// Ignores null senders and any type other than exactly TaskButton. An unchecked button
        /// opens nothing.
        /// </summary>
        private void TaskButton_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (sender.GetType() == typeof(TaskButton))
            {
                TaskButton taskButton = (TaskButton)sender;
                if (taskButton.Checked)
                {
                    // The task name is the one the button was made for, spaces and all.
                    string taskName = taskButton.TaskName.Trim();
                    if (_notification != null)
                    {
                        Schedule schedule = _notification.GetSchedule(
                            taskName);
                        if (schedule != null)
                        {
                            // Fills a fresh dialog from the stored Schedule. Hard-copy paths go to
                            // ScheduledCollection and soft-copy paths go to BackupCollection, the
                            // reverse of the mapping BackupSetupDialog uses when it saves.
                            BackupSetup setup = new BackupSetup();
                            setup.TaskName = taskName;
                            setup.SetTime(schedule.StartTime);
                            foreach (string sched
                                in schedule.HardCopyPathCollection)
                            {
                                setup.ScheduledCollection.Add(
                                    sched.Trim());
                            }
                            foreach (string backup
                                in schedule.SoftCopyPath)
                            {
                                setup.BackupCollection.Add(
                                    backup.Trim());
                            }
                            // A non-empty CurrentSchedule tells the dialog that this is an
                            // existing task.
                            setup.CurrentSchedule = schedule.ToString();
                            setup.CalendarRepeatSelected 
                                = schedule.RepeatType;
                            setup.OverwriteExistingFiles 
                                = schedule.Overwrite;
                            // Runs after both collections are filled. MarkDirty(false) then comes
                            // last, after every field has been set.
                            setup.UpdateCollections();
                            setup.MarkDirty(false);

                            //show dialog
                            if (setup.ShowDialog() == DialogResult.OK)
                            {
                                // The name is unchanged unless the user edits it, so saving
                                // replaces the entry in place. For example, editing "Nightly"
                                // overwrites ScheduledList's "Nightly" slot rather than appending
                                // a second task.
                                this.BackupSetupDialog(setup);
                                this.LoadStatusItems(true);
                            }
                            // The dialog is disposed only after a Schedule was found, since only
                            // then was it created.
                            setup.Dispose();
                        }

                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A helper function to determine if any of the TaskButtons in the button
        /// list is in a checked state.
        /// </summary>
        private bool HasCheckedTask()
        {
            // Returns true on the first checked button not named Default. An empty panel or a
            // panel with only the Default button gives false.
            bool operationPossible = false;
            foreach (TaskButton taskBttn in this.panelButtonHolder.Controls)
            {
                if (taskBttn.Checked && !taskBttn.TaskName.Equals(
                    Backup.Properties.Resources.Default, StringComparison.CurrentCultureIgnoreCase))
                {
                    operationPossible = true;
                    break;
                }
            }
            return operationPossible;
        }

        /// <summary>
        /// Loads the saved modified status items to the task list.
        /// </summary>
        protected internal void LoadStatusItems(bool check)
        {
            // When true, this discards the in-memory status and re-reads it from disk. It also
            // clears the default flag, so the default button is re-inserted.
            if (check)
            {
                _notification = BackHandler.LoadStatus();
                _defaultTaskLoaded = false;
            }

            // LoadStatusItems() ends by resetting the flag and calling LoadDefaultTask again, so
            // the default button survives its Controls.Clear.
            this.LoadDefaultTask();
            this.LoadStatusItems();
        }

        /// <summary>
        /// The default task is the only task that remains pinned to the top of
        /// the pending ScheduleButtonList.
        /// </summary>
        private void LoadDefaultTask()
        {
            // The default schedule is read from disk on every call, even when the flag then skips
            // using it. A null result leaves the panel untouched.
            var schedule = BackHandler.LoadSchedule();
            //If schedule is not empty and the first time the default task has
            //been loaded, insert it to the list.
            if (schedule != null && ! _defaultTaskLoaded)
            {
                _defaultButton.Dock = DockStyle.Top;
                // The button text comes from the formatter's S format of the Schedule.
                _defaultButton.Text = string.Format(_scheduleFormatter, "{0:S}", schedule);
                _defaultButton.TaskName = schedule.TaskName;
                _defaultButton.TaskStatus = TaskStatus.Pending; //default should always remain pending
                // The Contains check stops the reused instance from being added twice when it is
                // still in the panel.
                if (!panelButtonHolder.Controls.Contains(_defaultButton))
                {
                    panelButtonHolder.Controls.Add(_defaultButton);
                }
                _defaultButton.BringToFront();
                _defaultTaskLoaded = true;
            }
        }

        /// <summary>
        /// Rebuilds the panel from _notification, creating an empty status, logging a message and
        /// saving it when none exists yet. If there are scheduled items, the old non-default
        /// buttons are disposed and one new button is made per Schedule. Otherwise, only the pinned
        /// default button is kept.
        /// </summary>
        private void LoadStatusItems()
        {
            //must have status to load there's nothing to load
            if (this._notification == null)
            {
                _notification = BackHandler.LoadStatus();
            }
            //first time status
            if (_notification == null)
            {
                _notification = new StatusNotification();
                LogHandler.WriteMessageToFile(string.Format(_scheduleFormatter,
                    "{0:L}", Properties.Resources.StatusNotifyFirstRunMessage), 600);
                BackHandler.SaveStatus(_notification);
            }
            try
            {
                if (_notification != null)
                {
                    // Messages are pushed only when the control sits directly on a MainForm. Under
                    // any other parent form, or with no parent form, parent stays null.
                    MainForm parent = null;
                    //find the main form
                    if (base.ParentForm != null)
                    {
                        if (base.ParentForm.GetType() == typeof(MainForm))
                        {
                            parent = (MainForm)base.ParentForm;
                        }
                    }

                    //if there are scheduled items load them
                    if (_notification.ScheduledList.Count > 0)
                    {
                        // Clearing also removes the default button. The finally block puts it
                        // back. The other buttons are disposed, as new ones replace them.
                        foreach (Control old in new ArrayList(this.panelButtonHolder.Controls))
                        {
                            if (old != _defaultButton)
                            {
                                old.Dispose();
                            }
                        }
                        // Clear removes the controls without disposing them, which is why the
                        // non-default ones were disposed just above.
                        this.panelButtonHolder.Controls.Clear();
                        TaskButton taskButton = null;
                        foreach (Schedule schedule in
                            _notification.ScheduledList)
                        {
                            string buttonText = string.Format(_scheduleFormatter,
                                "{0:S}", schedule);
                            taskButton = new TaskButton(); //get new instance each time
                            taskButton.Dock = DockStyle.Top;
                            taskButton.Text = buttonText;
                            taskButton.TaskName = schedule.TaskName;
                            taskButton.TaskStatus = TaskStatus.Pending;
                            taskButton.ContextMenuStrip = this.contextMenuTaskButtons;
                            // Each new button routes clicks to TaskButton_Click and shares the
                            // control's context menu.
                            taskButton.Click += new EventHandler(this.TaskButton_Click);
                            //add if not already added
                            if (!panelButtonHolder.Controls.Contains(taskButton))
                            {
                                panelButtonHolder.Controls.Add(taskButton);
                            }
                            taskButton.BringToFront();

                            //don't load messages for tray
                            if (parent != null)
                            {
                                // The V format of each schedule is split on ';' and passed to
                                // MainForm.UpdateMessages, one call per schedule.
                                string msgUpdate = string.Format(_scheduleFormatter,
                                    "{0:V}", schedule);
                                parent.UpdateMessages(msgUpdate.Split(';'));
                            }
                        }
                        // The header counts only ScheduledList entries, so the default button is
                        // not counted.
                        labelHeader.Text = string.Format("Scheduled Tasks: {0}",
                            _notification.ScheduledList.Count);
                    }
                    else //Load no tasks scheduled 
                    {
                        this.labelHeader.Text = string.Format("Scheduled Tasks: {0}", 0);
                        // Runs when a task button is present besides the pinned default
                        // button, which is always kept. A copy of the list is walked, as each
                        // disposed button leaves it.
                        if (this.panelButtonHolder.Controls.Count > 1
                            || ! this.panelButtonHolder.Controls.Contains(_defaultButton))
                        {
                            // The loop casts every child to TaskButton, which holds because this
                            // panel is only ever given TaskButton controls.
                            foreach (TaskButton btn in new ArrayList(panelButtonHolder.Controls))
                            {
                                if (! btn.Equals(_defaultButton))
                                {
                                    btn.Dispose();
                                }
                            }
                            // A count of one here means only the default button is left, so the
                            // main form's messages are cleared with null.
                            if (panelButtonHolder.Controls.Count == 1)
                            {
                                //no status has scheduled tasks to notify
                                if (parent != null)
                                {
                                    parent.UpdateMessages(null);
                                }
                            } 
                        }
                    }

                }
            }
            catch (NullReferenceException ex)
            {
                LogHandler.WriteMessageToFile(string.Format(
                    _scheduleFormatter, "{0:E}", ex), 600);
            }
            finally
            {
                // This runs on every path, so the default button is re-inserted even after Clear
                // or an exception.
                this._defaultTaskLoaded = false;
                this.LoadDefaultTask();
            }
        }

        /// <summary>
        /// Builds a new Schedule from the dialog's fields and merges it into _notification by
        /// exact, case-sensitive task name. A match replaces the entry in place; otherwise the
        /// Schedule is appended. The status is then saved. An empty name only shows a message box.
        /// </summary>
        private void BackupSetupDialog(BackupSetup setup)
        {
            if (setup != null)
            {
                if (! String.IsNullOrEmpty(setup.TaskName))
                {
                    Schedule schedule = new Schedule();
                    // Takes the first selected day, so the dialog is expected to return at least
                    // one.
                    schedule.Day = setup.DaysSelected[0];
                    schedule.HardCopyPathCollection = setup.ScheduledCollection;
                    schedule.SoftCopyPath = setup.BackupCollection;
                    schedule.Overwrite = setup.OverwriteExistingFiles;
                    schedule.RepeatType = setup.CalendarRepeatSelected;
                    schedule.TaskName = setup.TaskName.Trim();
                    schedule.StartTime = setup.StartDate;
                    // The saved interval starts as the start time's time of day. For example, a
                    // start of 14:30 stores a span of 14 hours 30 minutes.
                    schedule.SavedTimeSpan = schedule.StartTime.TimeOfDay;
                    schedule.CurrentStatus = TaskStatus.Pending;
                    // A new or edited task starts Pending and counts as a first run.
                    schedule.IsFirstRun = true;
                    
                    try
                    {
                        //save the settings to the local status file
                        if (this._notification == null)
                        {
                            //load if not set already
                            _notification = BackHandler.LoadStatus();
                        }

                        //reload
                        this._notification.Code = 0;
                        // The status-wide execution times are both reset to the new task's start
                        // date.
                        this._notification.Executed = setup.StartDate;
                        this._notification.NextExecution = setup.StartDate;
                        if (this._notification.ScheduledList.Count > 0)
                        {
                            bool task = false;
                            for (int i = 0; i < this._notification.ScheduledList.Count; i++)
                            {
                                // string.Equals here compares ordinally, so "nightly" and
                                // "Nightly" stay separate tasks.
                                if (this._notification.ScheduledList[i].TaskName.Equals(
                                    schedule.TaskName))
                                {
                                    task = true;
                                    //overwrite if possible
                                    this._notification.ScheduledList[i] = schedule;
                                    break;
                                }
                            }
                            if (!task) 
                            { //task not in list so add it
                                this._notification.ScheduledList.Add(schedule);
                            }
                            
                        }
                        else //just add it
                        {
                            this._notification.ScheduledList.Add(schedule);
                        }
                        // Saving happens before the caller reloads the list with
                        // LoadStatusItems(true), which re-reads this file.
                        BackHandler.SaveStatus(this._notification);
                    }
                    catch (NullReferenceException ex)
                    {
                        LogHandler.WriteMessageToFile(string.Format(
                            this._scheduleFormatter, "{0:E}", ex), 600);
                    }
                    finally
                    {
                        // Re-inserts the default button even if saving threw a
                        // NullReferenceException.
                        this._defaultTaskLoaded = false;
                        this.LoadDefaultTask();
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.TaskNotSetNoName, 
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Allows to add a new schedule without clicking the control from 
        /// another control in the form.
        /// </summary>
        protected internal void AddNewSchedule()
        {
            //simulate link clicked for add new and invoke
            this.LinkAddNewTask_LinkClicked(this, new LinkLabelLinkClickedEventArgs(
                this.linkAddNewTask.Links[0]));
        }

        #endregion

        #region GUI

        /// <summary>
        /// Paints the header label with a diagonal gradient from SlateGray at the top-left to White
        /// at the bottom-right. The trimmed header text is drawn centered over it in black.
        /// </summary>
        private void LabelHeader_Paint(object sender, PaintEventArgs e)
        {
            // A zero-height control skips painting entirely.
            if (this.Height > 0)
            {
                //create gradient brush
                LinearGradientBrush brush =
                    new LinearGradientBrush(this.labelHeader.ClientRectangle,
                    Color.SlateGray, Color.White,
                    LinearGradientMode.ForwardDiagonal);
                //create format for text
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center; //center vertical
                format.Alignment = StringAlignment.Center; //center horizontal
                Brush stringBrush = new SolidBrush(Color.Black);

                e.Graphics.FillRectangle(brush, this.labelHeader.ClientRectangle);
                //center the string and write it to the label
                e.Graphics.DrawString(this.labelHeader.Text.Trim(), this.labelHeader.Font,
                    stringBrush, this.labelHeader.ClientRectangle, format);
                // The format object and both brushes are created on each paint and disposed here,
                // after drawing has finished.
                format.Dispose();
                stringBrush.Dispose();
                brush.Dispose();
            }
        }

        #endregion

    }
}
