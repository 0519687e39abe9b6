/*
 * Collects the settings for one scheduled backup: task name, start date and time, repeat type,
 * weekdays and an overwrite option. It also hosts an InformationList docked on the right, which
 * holds the file and backup collections. Callers read the choices through the public properties
 * once the dialog closes. One dirty flag is shared by all the handlers: time and date edits set
 * it, OK recomputes it from the collections, Cancel clears it, and FormClosing asks for
 * confirmation while it is set. The Backup Now link looks up the stored schedule with the current
 * task name and opens a status window for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Backup.Properties;
using Backup.State;

namespace Backup.Controls
{
    /// <summary>
    /// Modal setup dialog whose properties expose the user's choices to the code that opened it.
    /// </summary>
    internal class BackupSetup : Form
    {
        /// <summary>
        /// Changed only by the CalendarRepeatSelected setter and by ButtonOk_Click, so checking a
        /// radio button alone does not update it until OK is pressed.
        /// </summary>
        private CalendarRepeat _calendarRepeat;
        /// <summary>
        /// Assigned in the constructor; ButtonOk_Click, BackupNow and UpdateCollections use it
        /// without a null check.
        /// </summary>
        private InformationList _list;
        /// <summary>
        /// While true, FormClosing shows a confirmation prompt before the form may close.
        /// </summary>
        private bool _isDirty;

        private IContainer components;
        private GroupBox groupBoxRepeatDay;
        private CheckBox checkBoxWed;
        private CheckBox checkBoxTuesday;
        private CheckBox checkBoxMonday;
        private CheckBox checkBoxSunday;
        private CheckBox checkBoxSaturday;
        private CheckBox checkBoxFriday;
        private CheckBox checkBoxThursday;
        private GroupBox groupBoxScheduleType;
        private Panel panelTop;
        private Label labelStartTimeTitle;
        private DateTimePicker datePickerTime;
        private Label labelSingleDateTitle;
        private MonthCalendar monthCalendarSingle;
        private TextBox textBoxTaskTitle;
        private Label labelTaskNameTitle;
        private CheckBox checkBoxOverwrite;
        private Button buttonOk;
        private Button buttonCancel;
        private RadioButton radioBiWeekly;
        private RadioButton radioMonthly;
        private RadioButton radioWeekly;
        private RadioButton radioDaily;
        private ErrorProvider errorProviderMain;
        private Panel panelMainHolder;
        private Label labelCurrentSchedule;
        private LinkLabel linkBackupNow;
        private Panel panelBottom;

        /// <summary>
        /// Read-only view of the flag; MarkDirty is the only outside way to change it.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        /// <summary>
        /// Gets / sets a state message about the schedule.
        /// </summary>
        public string CurrentSchedule
        {
            // Both directions trim; a null value makes the setter throw on Trim.
            get
            {
                return labelCurrentSchedule.Text.Trim();
            }
            set
            {
                // Refresh repaints the label at once, so the text shows even during a long
                // operation on the UI thread.
                labelCurrentSchedule.Text = value.Trim();
                labelCurrentSchedule.Refresh();
            }
        }

        /// <summary>
        /// Gets the schedule collection.
        /// </summary>
        public List<string> ScheduledCollection
        {
            get
            {
                // The constructor always assigns the list, so the null branch is reached only if
                // that assignment is removed.
                if(_list != null)
                {
                    return _list.FileCollection;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the backup collection.
        /// </summary>
        public List<string> BackupCollection
        {
            get
            {
                if(_list != null)
                {
                    return _list.BackupCollection;
                }
                return null;
            }
        }

        /// <summary>
        /// Represents which day's of the week are selected.
        /// </summary>
        [Browsable(false)]
        public DayOfWeek[] DaysSelected
        {
            get
            {
                // Built fresh from the check boxes on each read, including while Daily has
                // disabled the group; disabled boxes keep their checked state, so the default
                // Monday is still returned.
                return GetDaySelections();
            }
        }

        /// <summary>
        /// Gets / sets the selected repeat type.
        /// </summary>
        [Browsable(false)]
        public CalendarRepeat CalendarRepeatSelected
        {
            get
            {
                return _calendarRepeat;
            }
            set
            {
                _calendarRepeat = value;
                // Setting Checked raises CheckedChanged, which runs Radio_CheckChanged and enables
                // or disables the weekday group. A value outside the four cases is stored but
                // leaves the radio buttons unchanged.
                switch(_calendarRepeat)
                {
                    case CalendarRepeat.Daily:
                        radioDaily.Checked = true;
                        break;
                    case CalendarRepeat.Weekly:
                        radioWeekly.Checked = true;
                        break;
                    case CalendarRepeat.BIWeekly:
                        radioBiWeekly.Checked = true;
                        break;
                    case CalendarRepeat.Monthly:
                        radioMonthly.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Get start date.
        /// </summary>
        [Browsable(false)]
        public DateTime StartDate
        {
            get
            {
                DateTime d;
                // This getter has side effects. When today is selected and the picked time is not
                // later than now, it moves the picker to 5 minutes from now. For example, at
                // 14:00 a picked 11:58 becomes 14:05. The change raises ValueChanged, so reading
                // StartDate can mark the form dirty.
                if(monthCalendarSingle.SelectionStart == DateTime.Today)
                {
                    DateTime dtm = datePickerTime.Value;
                    // Only the time of day is compared, because the picker's date part is ignored
                    // when the result is built below.
                    if(dtm.TimeOfDay <= DateTime.Now.TimeOfDay)
                    {
                        datePickerTime.Value = DateTime.Now.AddMinutes(5);
                    }
                }
                // Takes the day from the calendar and the time from the picker and drops
                // milliseconds; a picker at 09:30:15.700 gives the selected day at 09:30:15 local
                // time.
                return d = new DateTime(monthCalendarSingle.SelectionStart.Year,
                                        monthCalendarSingle.SelectionStart.Month,
                                        monthCalendarSingle.SelectionStart.Day,
                                        datePickerTime.Value.Hour,
                                        datePickerTime.Value.Minute,
                                        datePickerTime.Value.Second,
                                        DateTimeKind.Local);
            }
        }

        /// <summary>
        /// This is default to true. Overwrites previous backup files.
        /// </summary>
        [Description("Option to overwrite files on backups")]
        [Browsable(true)]
        public bool OverwriteExistingFiles
        {
            get
            {
                return checkBoxOverwrite.Checked;
            }
            set
            {
                checkBoxOverwrite.Checked = value;
            }
        }

        /// <summary>
        /// Identifies the Task Schedule Task name.
        /// </summary>
        [Description("Set a task item name")]
        [Category(@"Task Settings")]
        [Browsable(true)]
        public string TaskName
        {
            get
            {
                return textBoxTaskTitle.Text.Trim();
            }
            set
            {
                // A null value throws on Trim.
                textBoxTaskTitle.Text = value.Trim();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupSetup"/> class.
        /// </summary>
        public BackupSetup()
        {
            // Must run first, because the lines below use the controls and the form size it
            // creates.
            InitializeComponent();

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Nothing has set Parent yet at this point in construction, so the CenterScreen branch
            // is the one taken.
            if(Parent == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }

            _list = new InformationList();
            _list.AutoScroll = false;
            // Receives the form size from before the width is doubled below.
            _list.ConvertToVertical(this.Size);
            _list.Dock = DockStyle.Right;
            // Doubling the width makes room for the list docked on the right; a 330-pixel-wide
            // form becomes 660.
            Width = Width * 2;
            Controls.Add(_list as Control);
            // These two calls set the final z-order, which WinForms uses when it lays out docked
            // controls; the list ends up in front.
            panelMainHolder.BringToFront();
            _list.BringToFront();
        }

        /// <summary>
        /// Handle on load event.
        /// </summary>
        private void BackupSetup_Load(object sender, EventArgs e)
        {
            // Needed because radioDaily is checked in InitializeComponent before its
            // CheckedChanged handler is attached, so that handler never ran for the initial state.
            groupBoxRepeatDay.Enabled = ! radioDaily.Checked;
            datePickerTime.Refresh();
            // Uses the same rule as the Validating handler: the link is active only when the
            // trimmed title is not empty.
            linkBackupNow.Enabled = ! String.IsNullOrEmpty(textBoxTaskTitle.Text.Trim());
        }

        /// <summary>
        /// Handles form closing event.
        /// </summary>
        private void BackupSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the flag is set; choosing Cancel in the message box keeps the
            // dialog open even after OK or Cancel has set DialogResult.
            if(_isDirty)
            {
                DialogResult result = MessageBox.Show(Resources.SettingsCancel,
                                                      Application.ProductName,
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button1);

                if(result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gets an array representation of the Days Selected.
        /// </summary>
        /// <returns></returns>
        private DayOfWeek[] GetDaySelections()
        {
            List<DayOfWeek> result = new List<DayOfWeek>();

            // The cast assumes the group holds only check boxes, and it holds exactly the seven
            // day boxes.
            foreach(CheckBox check in groupBoxRepeatDay.Controls)
            {
                if(check.Checked)
                {
                    // Matches on the displayed text, which carries no '&' mnemonic. A box whose
                    // text matches none of the cases falls to default and is silently skipped.
                    switch(check.Text)
                    {
                        case @"Monday":
                            result.Add(DayOfWeek.Monday);
                            break;
                        case @"Tuesday":
                            result.Add(DayOfWeek.Tuesday);
                            break;
                        case @"Wednesday":
                            result.Add(DayOfWeek.Wednesday);
                            break;
                        case @"Thursday":
                            result.Add(DayOfWeek.Thursday);
                            break;
                        case @"Friday":
                            result.Add(DayOfWeek.Friday);
                            break;
                        case @"Saturday":
                            result.Add(DayOfWeek.Saturday);
                            break;
                        case @"Sunday":
                            result.Add(DayOfWeek.Sunday);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Order follows the Controls collection, where Sunday was added first and Monday last;
            // with Monday and Friday checked the result is [Friday, Monday].
            return result.ToArray();
        }

        /// <summary>
        /// Handles validating event.
        /// </summary>
        private void TextBoxTaskTitle_Validating(object sender, CancelEventArgs e)
        {
            // The form's AutoValidate mode, EnableAllowFocusChange, lets focus leave the box even
            // when e.Cancel is set, so an empty title shows the error icon without trapping the
            // user.
            string text = textBoxTaskTitle.Text.Trim();

            linkBackupNow.Enabled = ! String.IsNullOrEmpty(textBoxTaskTitle.Text.Trim());

            if(String.IsNullOrEmpty(text))
            {
                errorProviderMain.SetError(textBoxTaskTitle,
                                           Resources.TaskNameMissing);
                e.Cancel = true;
            }
            else
            {
                // An empty string clears the error icon set by the branch above.
                errorProviderMain.SetError(textBoxTaskTitle, String.Empty);
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Handles cancel button event.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Click runs before FormClosing, so clearing the flag here lets Cancel close without
            // the prompt. The result is set here, not on the button, for the reason given in
            // ButtonOk_Click.
            _isDirty = false;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handle on click event.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // With an empty title neither the dirty flag nor the repeat type is updated, but
            // DialogResult is still set to OK below.
            if(! String.IsNullOrEmpty(textBoxTaskTitle.Text.Trim()))
            {
                // When either collection is empty the flag is set, so FormClosing asks for
                // confirmation before the dialog is accepted.
                if(_list.FileCollection.Count <= 0 ||
                   _list.BackupCollection.Count <= 0)
                {
                    _isDirty = true;
                }
                else
                {
                    _isDirty= false;
                }

                // The radios share one group box, so at most one is checked; if none is,
                // _calendarRepeat keeps its earlier value.
                if(radioDaily.Checked)
                {
                    _calendarRepeat = CalendarRepeat.Daily;
                }
                else
                {
                    if(radioWeekly.Checked)
                    {
                        _calendarRepeat = CalendarRepeat.Weekly;
                    }
                    else
                    {
                        if(radioMonthly.Checked)
                        {
                            _calendarRepeat = CalendarRepeat.Monthly;
                        }
                        else
                        {
                            if(radioBiWeekly.Checked)
                            {
                                _calendarRepeat = CalendarRepeat.BIWeekly;
                            }
                        }
                    }
                }
            }

            // Set here rather than on the button, so FormClosing sees the dirty flag set above:
            // under Mono a button's DialogResult closes the form before its Click handlers run.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles selection event.
        /// </summary>
        private void MonthCalendarSingle_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Reselecting today leaves the dirty flag as other fields set it. The label keeps its
            // last "Selected Date" text and only goes back to black.
            if(e.Start != DateTime.Today)
            {
                // Any start date other than today counts as a change.
                _isDirty = true;
                labelSingleDateTitle.Text = String.Format("Selected Date: {0}",
                                                          e.Start.ToShortDateString());
                labelSingleDateTitle.ForeColor = Color.Blue;
            }
            else
            {
                labelSingleDateTitle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Set collections.
        /// </summary>
        protected internal void UpdateCollections()
        {
            // backup collections
            _list.AddItems(_list.BackupCollection.ToArray(), ItemType.Backup);
            // scheduled collections
            _list.AddItems(_list.FileCollection.ToArray(), ItemType.Scheduled);
        }

        /// <summary>
        /// Internal to the application only. Mark the form as dirty or stale.
        /// </summary>
        internal void MarkDirty(Boolean dirty)
        {
            // Sets the flag read by IsDirty and FormClosing; passing true makes the next close ask
            // for confirmation.
            _isDirty = dirty;
        }

        /// <summary>
        /// Handle Backup Now event.
        /// </summary>
        private void BackupNow()
        {
            // Does nothing unless both collections have items and a task name is set.
            if((_list.FileCollection.Count > 0 &&
                _list.BackupCollection.Count > 0) &&
               ! String.IsNullOrEmpty(TaskName.Trim()))
            {
                // Load all settings and update on user Ok changes.
                StatusNotification saveConfig = BackHandler.LoadStatus();

                // Identifies the Schedule Item
                Schedule messageNew = saveConfig.GetSchedule(TaskName.Trim());
                // When no stored schedule has this name, no window is shown.
                if(messageNew != null)
                {
                    BackupNowStatusForm formStatus = new BackupNowStatusForm(messageNew);
                    formStatus.StartPosition = FormStartPosition.CenterScreen;
                    // Shown without blocking and owned by this form, so the setup dialog stays
                    // usable while it is open.
                    formStatus.Show(this);
                }
            }
        }

        /// <summary>
        /// Sets time –to be used to add hours for log backup
        /// </summary>
        internal protected void SetTime(DateTime addHours)
        {
            // Raises ValueChanged when the value changes, which marks the form dirty; StartDate
            // later uses only the time part.
            datePickerTime.Value = addHours;
        }

        /// <summary>
        /// Handles backup link button event.
        /// </summary>
        private void LinkBackupNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            if(!String.IsNullOrEmpty(textBoxTaskTitle.Text.Trim()))
            {
                BackupNow();
                
            }
            // Toggled on every click, whether or not a backup was started.
            e.Link.Visited = ! e.Link.Visited;
        }

        /// <summary>
        /// Handles paint event.
        /// </summary>
        private void CheckBoxOverwrite_Paint(object sender, PaintEventArgs e)
        {
            // Height is the form's height, not the check box's. The pen draws a one-pixel black
            // frame around the check box's client area on each repaint.
            if(Height > 0)
            {
                using(Pen pen = new Pen(Color.Black, 1f))
                {
                    e.Graphics.DrawRectangle(pen, checkBoxOverwrite.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Enables / Disables the Group Box Control 'Repeat Sc&hedule'.
        /// </summary>
        private void Radio_CheckChanged(object sender, EventArgs e)
        {
            // All four radios share this handler, so one change runs it twice, once for the button
            // being cleared and once for the one being checked; both runs give the same result.
            if(radioDaily.Checked)
            {
                groupBoxRepeatDay.Enabled = false;
            }
            else
            {
                groupBoxRepeatDay.Enabled = true;
            }
        }

        /// <summary>
        /// Handles date picker value changed event.
        /// </summary>
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Also fires for changes made in code, such as the StartDate getter moving the time
            // forward or a call to SetTime.
            _isDirty = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns errorProviderMain, so disposing it releases the error provider.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each event handler is attached after its control's initial values are
        /// set, so the defaults do not trigger handlers. AcceptButton and CancelButton map Enter
        /// and Esc to the OK and Cancel clicks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BackupSetup));
            groupBoxRepeatDay = new GroupBox();
            checkBoxSunday = new CheckBox();
            checkBoxSaturday = new CheckBox();
            checkBoxFriday = new CheckBox();
            checkBoxThursday = new CheckBox();
            checkBoxWed = new CheckBox();
            checkBoxTuesday = new CheckBox();
            checkBoxMonday = new CheckBox();
            groupBoxScheduleType = new GroupBox();
            radioBiWeekly = new RadioButton();
            radioMonthly = new RadioButton();
            radioWeekly = new RadioButton();
            radioDaily = new RadioButton();
            panelTop = new Panel();
            textBoxTaskTitle = new TextBox();
            labelTaskNameTitle = new Label();
            labelStartTimeTitle = new Label();
            datePickerTime = new DateTimePicker();
            labelSingleDateTitle = new Label();
            monthCalendarSingle = new MonthCalendar();
            checkBoxOverwrite = new CheckBox();
            buttonOk = new Button();
            buttonCancel = new Button();
            errorProviderMain = new ErrorProvider(components);
            panelMainHolder = new Panel();
            labelCurrentSchedule = new Label();
            linkBackupNow = new LinkLabel();
            panelBottom = new Panel();
            groupBoxRepeatDay.SuspendLayout();
            groupBoxScheduleType.SuspendLayout();
            panelTop.SuspendLayout();
            ((ISupportInitialize)errorProviderMain).BeginInit();
            panelMainHolder.SuspendLayout();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxRepeatDay
            // 
            groupBoxRepeatDay.Controls.Add(checkBoxSunday);
            groupBoxRepeatDay.Controls.Add(checkBoxSaturday);
            groupBoxRepeatDay.Controls.Add(checkBoxFriday);
            groupBoxRepeatDay.Controls.Add(checkBoxThursday);
            groupBoxRepeatDay.Controls.Add(checkBoxWed);
            groupBoxRepeatDay.Controls.Add(checkBoxTuesday);
            groupBoxRepeatDay.Controls.Add(checkBoxMonday);
            groupBoxRepeatDay.Dock = DockStyle.Top;
            groupBoxRepeatDay.Location = new Point(0, 378);
            groupBoxRepeatDay.Name = "groupBoxRepeatDay";
            groupBoxRepeatDay.Padding = new Padding(8);
            groupBoxRepeatDay.Size = new Size(302, 108);
            groupBoxRepeatDay.TabIndex = 2;
            groupBoxRepeatDay.TabStop = false;
            groupBoxRepeatDay.Text = "Repeat Sc&hedule";
            // 
            // checkBoxSunday
            // 
            checkBoxSunday.AutoSize = true;
            checkBoxSunday.Font = new Font("Tahoma", 9.25f);
            checkBoxSunday.ForeColor = Color.MidnightBlue;
            checkBoxSunday.Location = new Point(219, 26);
            checkBoxSunday.Name = "checkBoxSunday";
            checkBoxSunday.Size = new Size(69, 20);
            checkBoxSunday.TabIndex = 6;
            checkBoxSunday.Text = "Sunday";
            checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaturday
            // 
            checkBoxSaturday.AutoSize = true;
            checkBoxSaturday.Font = new Font("Tahoma", 9.25f);
            checkBoxSaturday.ForeColor = Color.MidnightBlue;
            checkBoxSaturday.Location = new Point(121, 78);
            checkBoxSaturday.Name = "checkBoxSaturday";
            checkBoxSaturday.Size = new Size(78, 20);
            checkBoxSaturday.TabIndex = 5;
            checkBoxSaturday.Text = "Saturday";
            checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // checkBoxFriday
            // 
            checkBoxFriday.AutoSize = true;
            checkBoxFriday.Font = new Font("Tahoma", 9.25f);
            checkBoxFriday.ForeColor = Color.MidnightBlue;
            checkBoxFriday.Location = new Point(121, 52);
            checkBoxFriday.Name = "checkBoxFriday";
            checkBoxFriday.Size = new Size(62, 20);
            checkBoxFriday.TabIndex = 4;
            checkBoxFriday.Text = "Friday";
            checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // checkBoxThursday
            // 
            checkBoxThursday.AutoSize = true;
            checkBoxThursday.Font = new Font("Tahoma", 9.25f);
            checkBoxThursday.ForeColor = Color.MidnightBlue;
            checkBoxThursday.Location = new Point(121, 26);
            checkBoxThursday.Name = "checkBoxThursday";
            checkBoxThursday.Size = new Size(80, 20);
            checkBoxThursday.TabIndex = 3;
            checkBoxThursday.Text = "Thursday";
            checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // checkBoxWed
            // 
            checkBoxWed.AutoSize = true;
            checkBoxWed.Font = new Font("Tahoma", 9.25f);
            checkBoxWed.ForeColor = Color.MidnightBlue;
            checkBoxWed.Location = new Point(22, 78);
            checkBoxWed.Name = "checkBoxWed";
            checkBoxWed.Size = new Size(93, 20);
            checkBoxWed.TabIndex = 2;
            checkBoxWed.Text = "Wednesday";
            checkBoxWed.UseVisualStyleBackColor = true;
            // 
            // checkBoxTuesday
            // 
            checkBoxTuesday.AutoSize = true;
            checkBoxTuesday.Font = new Font("Tahoma", 9.25f);
            checkBoxTuesday.ForeColor = Color.MidnightBlue;
            checkBoxTuesday.Location = new Point(22, 52);
            checkBoxTuesday.Name = "checkBoxTuesday";
            checkBoxTuesday.Size = new Size(75, 20);
            checkBoxTuesday.TabIndex = 1;
            checkBoxTuesday.Text = "Tuesday";
            checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonday
            // 
            checkBoxMonday.AutoSize = true;
            checkBoxMonday.Checked = true;
            checkBoxMonday.CheckState = CheckState.Checked;
            checkBoxMonday.Font = new Font("Tahoma", 9.25f);
            checkBoxMonday.ForeColor = Color.MidnightBlue;
            checkBoxMonday.Location = new Point(22, 26);
            checkBoxMonday.Name = "checkBoxMonday";
            checkBoxMonday.Size = new Size(71, 20);
            checkBoxMonday.TabIndex = 0;
            checkBoxMonday.Text = "Monday";
            checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // groupBoxScheduleType
            // 
            groupBoxScheduleType.Controls.Add(radioBiWeekly);
            groupBoxScheduleType.Controls.Add(radioMonthly);
            groupBoxScheduleType.Controls.Add(radioWeekly);
            groupBoxScheduleType.Controls.Add(radioDaily);
            groupBoxScheduleType.Dock = DockStyle.Top;
            groupBoxScheduleType.Location = new Point(0, 290);
            groupBoxScheduleType.Name = "groupBoxScheduleType";
            groupBoxScheduleType.Size = new Size(302, 88);
            groupBoxScheduleType.TabIndex = 1;
            groupBoxScheduleType.TabStop = false;
            groupBoxScheduleType.Text = "Schedule Task Type";
            // 
            // radioBiWeekly
            // 
            radioBiWeekly.AutoSize = true;
            radioBiWeekly.ForeColor = Color.MidnightBlue;
            radioBiWeekly.Location = new Point(191, 21);
            radioBiWeekly.Name = "radioBiWeekly";
            radioBiWeekly.Size = new Size(82, 20);
            radioBiWeekly.TabIndex = 2;
            radioBiWeekly.Tag = "2";
            radioBiWeekly.Text = "&Bi-Weekly";
            radioBiWeekly.UseVisualStyleBackColor = true;
            radioBiWeekly.CheckedChanged += new EventHandler(Radio_CheckChanged);
            // 
            // radioMonthly
            // 
            radioMonthly.AutoSize = true;
            radioMonthly.ForeColor = Color.MidnightBlue;
            radioMonthly.Location = new Point(191, 60);
            radioMonthly.Name = "radioMonthly";
            radioMonthly.Size = new Size(70, 20);
            radioMonthly.TabIndex = 3;
            radioMonthly.Tag = "3";
            radioMonthly.Text = "&Monthly";
            radioMonthly.UseVisualStyleBackColor = true;
            radioMonthly.CheckedChanged += new EventHandler(Radio_CheckChanged);
            // 
            // radioWeekly
            // 
            radioWeekly.AutoSize = true;
            radioWeekly.ForeColor = Color.MidnightBlue;
            radioWeekly.Location = new Point(22, 60);
            radioWeekly.Name = "radioWeekly";
            radioWeekly.Size = new Size(67, 20);
            radioWeekly.TabIndex = 1;
            radioWeekly.Tag = "1";
            radioWeekly.Text = "&Weekly";
            radioWeekly.UseVisualStyleBackColor = true;
            radioWeekly.CheckedChanged += new EventHandler(Radio_CheckChanged);
            // 
            // radioDaily
            // 
            radioDaily.AutoSize = true;
            radioDaily.Checked = true;
            radioDaily.ForeColor = Color.MidnightBlue;
            radioDaily.Location = new Point(22, 21);
            radioDaily.Name = "radioDaily";
            radioDaily.Size = new Size(53, 20);
            radioDaily.TabIndex = 0;
            radioDaily.TabStop = true;
            radioDaily.Tag = "0";
            radioDaily.Text = "Dai&ly";
            radioDaily.UseVisualStyleBackColor = true;
            radioDaily.CheckedChanged += new EventHandler(Radio_CheckChanged);
            // 
            // panelTop
            // 
            panelTop.BorderStyle = BorderStyle.FixedSingle;
            panelTop.Controls.Add(textBoxTaskTitle);
            panelTop.Controls.Add(labelTaskNameTitle);
            panelTop.Controls.Add(labelStartTimeTitle);
            panelTop.Controls.Add(datePickerTime);
            panelTop.Controls.Add(labelSingleDateTitle);
            panelTop.Controls.Add(monthCalendarSingle);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Margin = new Padding(0);
            panelTop.Name = "panelTop";
            panelTop.Padding = new Padding(3);
            panelTop.Size = new Size(302, 290);
            panelTop.TabIndex = 0;
            // 
            // textBoxTaskTitle
            // 
            textBoxTaskTitle.Font = new Font("Tahoma", 9.25f, FontStyle.Italic);
            textBoxTaskTitle.ForeColor = Color.DimGray;
            textBoxTaskTitle.Location = new Point(6, 29);
            textBoxTaskTitle.Name = "textBoxTaskTitle";
            textBoxTaskTitle.Size = new Size(281, 22);
            textBoxTaskTitle.TabIndex = 1;
            textBoxTaskTitle.Validating += new CancelEventHandler(TextBoxTaskTitle_Validating);
            // 
            // labelTaskNameTitle
            // 
            labelTaskNameTitle.AutoSize = true;
            labelTaskNameTitle.Font = new Font("Tahoma", 9.25f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            labelTaskNameTitle.Location = new Point(7, 10);
            labelTaskNameTitle.Name = "labelTaskNameTitle";
            labelTaskNameTitle.Size = new Size(64, 16);
            labelTaskNameTitle.TabIndex = 0;
            labelTaskNameTitle.Text = "&Task Title";
            // 
            // labelStartTimeTitle
            // 
            labelStartTimeTitle.AutoSize = true;
            labelStartTimeTitle.Font = new Font("Tahoma", 9.25f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            labelStartTimeTitle.Location = new Point(7, 259);
            labelStartTimeTitle.Name = "labelStartTimeTitle";
            labelStartTimeTitle.Size = new Size(92, 16);
            labelStartTimeTitle.TabIndex = 5;
            labelStartTimeTitle.Text = "&Set Start Time";
            // 
            // datePickerTime
            // 
            datePickerTime.Font = new Font("Tahoma", 9.25f);
            datePickerTime.Format = DateTimePickerFormat.Time;
            datePickerTime.Location = new Point(134, 256);
            datePickerTime.Name = "datePickerTime";
            datePickerTime.ShowUpDown = true;
            datePickerTime.Size = new Size(103, 22);
            datePickerTime.TabIndex = 6;
            datePickerTime.ValueChanged += new EventHandler(DatePicker_ValueChanged);
            // 
            // labelSingleDateTitle
            // 
            labelSingleDateTitle.AutoSize = true;
            labelSingleDateTitle.Font = new Font("Tahoma", 9.25f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            labelSingleDateTitle.ForeColor = Color.Black;
            labelSingleDateTitle.Location = new Point(7, 61);
            labelSingleDateTitle.Name = "labelSingleDateTitle";
            labelSingleDateTitle.Size = new Size(105, 16);
            labelSingleDateTitle.TabIndex = 3;
            labelSingleDateTitle.Text = "Select Start &Date";
            // 
            // monthCalendarSingle
            // 
            monthCalendarSingle.Location = new Point(10, 79);
            monthCalendarSingle.Margin = new Padding(2);
            monthCalendarSingle.MinDate = new DateTime(2009, 7, 30, 0, 0, 0, 0);
            monthCalendarSingle.Name = "monthCalendarSingle";
            monthCalendarSingle.TabIndex = 4;
            monthCalendarSingle.DateSelected += new DateRangeEventHandler(MonthCalendarSingle_DateSelected);
            // 
            // checkBoxOverwrite
            // 
            checkBoxOverwrite.AutoSize = true;
            checkBoxOverwrite.Dock = DockStyle.Top;
            checkBoxOverwrite.ForeColor = Color.MidnightBlue;
            checkBoxOverwrite.Location = new Point(0, 486);
            checkBoxOverwrite.Margin = new Padding(3, 3, 7, 3);
            checkBoxOverwrite.Name = "checkBoxOverwrite";
            checkBoxOverwrite.Padding = new Padding(3, 0, 0, 0);
            checkBoxOverwrite.Size = new Size(302, 20);
            checkBoxOverwrite.TabIndex = 3;
            checkBoxOverwrite.Text = "&Overwrite Previous Backup File(s)";
            checkBoxOverwrite.UseVisualStyleBackColor = true;
            checkBoxOverwrite.Paint += new PaintEventHandler(CheckBoxOverwrite_Paint);
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOk.Location = new Point(190, 7);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(42, 27);
            buttonOk.TabIndex = 5;
            buttonOk.Text = "Ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new EventHandler(ButtonOk_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(238, 7);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(62, 27);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // errorProviderMain
            // 
            errorProviderMain.ContainerControl = this;
            // 
            // panelMainHolder
            // 
            panelMainHolder.BorderStyle = BorderStyle.FixedSingle;
            panelMainHolder.Controls.Add(labelCurrentSchedule);
            panelMainHolder.Controls.Add(checkBoxOverwrite);
            panelMainHolder.Controls.Add(groupBoxRepeatDay);
            panelMainHolder.Controls.Add(groupBoxScheduleType);
            panelMainHolder.Controls.Add(panelTop);
            panelMainHolder.Dock = DockStyle.Fill;
            panelMainHolder.Location = new Point(5, 5);
            panelMainHolder.Margin = new Padding(0);
            panelMainHolder.Name = "panelMainHolder";
            panelMainHolder.Size = new Size(304, 598);
            panelMainHolder.TabIndex = 0;
            // 
            // labelCurrentSchedule
            // 
            labelCurrentSchedule.BackColor = Color.White;
            labelCurrentSchedule.BorderStyle = BorderStyle.FixedSingle;
            labelCurrentSchedule.Dock = DockStyle.Top;
            labelCurrentSchedule.Font = new Font("Segoe UI", 9f);
            labelCurrentSchedule.ForeColor = Color.Black;
            labelCurrentSchedule.Location = new Point(0, 506);
            labelCurrentSchedule.Name = "labelCurrentSchedule";
            labelCurrentSchedule.Size = new Size(302, 87);
            labelCurrentSchedule.TabIndex = 4;
            labelCurrentSchedule.Text = "[Type]";
            // 
            // linkBackupNow
            // 
            linkBackupNow.AutoSize = true;
            linkBackupNow.Location = new Point(2, 12);
            linkBackupNow.Name = "linkBackupNow";
            linkBackupNow.Size = new Size(77, 16);
            linkBackupNow.TabIndex = 2;
            linkBackupNow.TabStop = true;
            linkBackupNow.Text = "Backup Now";
            linkBackupNow.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkBackupNow_LinkClicked);
            // 
            // panelBottom
            // 
            panelBottom.BorderStyle = BorderStyle.FixedSingle;
            panelBottom.Controls.Add(linkBackupNow);
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(5, 603);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(304, 42);
            panelBottom.TabIndex = 1;
            // 
            // BackupSetup
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            BackColor = Color.WhiteSmoke;
            CancelButton = buttonCancel;
            ClientSize = new Size(314, 650);
            Controls.Add(panelMainHolder);
            Controls.Add(panelBottom);
            Font = new Font("Tahoma", 9.25f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BackupSetup";
            Padding = new Padding(5);
            Text = "Schedule Task - Setup a new task.";
            Load += new EventHandler(BackupSetup_Load);
            FormClosing += new FormClosingEventHandler(BackupSetup_FormClosing);
            groupBoxRepeatDay.ResumeLayout(false);
            groupBoxRepeatDay.PerformLayout();
            groupBoxScheduleType.ResumeLayout(false);
            groupBoxScheduleType.PerformLayout();
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((ISupportInitialize)errorProviderMain).EndInit();
            panelMainHolder.ResumeLayout(false);
            panelMainHolder.PerformLayout();
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            ResumeLayout(false);
        }
    }
}
