using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Backup.State;

namespace Backup.Controls {
    partial class BackupTimeSettings : UserControl {
        /// <summary>
        /// Settings changed event that is raised on a property change.
        /// </summary>
        [Category("Time Settings")]
        [Description( "Settings changed event that is raised on a property change" )]
        public event EventHandler SettingsChanged;

        /// <summary>
        /// Sets the current backup schedule value.
        /// </summary>
        /// <value>The current backup schedule.</value>
        [Browsable( false )]
        public String CurrentSchedule {
            set {
                labelCurrentSchedule.Text = value;
                labelCurrentSchedule.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the day for backup schedules.
        /// </summary>
        /// <value>The day.</value>
        [Browsable( false )]
        public String Day {
            get { return comboBoxScheduleDay.Text; }
            set {
                // Null throws on Trim, and a name not in the list leaves the selection unchanged.
                // A new index raises SettingsChanged through ComboBox_SelectedIndexChanged.
                if ( comboBoxScheduleDay.Items.Contains( value.Trim() ) ) {
                    comboBoxScheduleDay.SelectedIndex = comboBoxScheduleDay.Items.IndexOf( value.Trim() );
                    comboBoxScheduleDay.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets the start date including time.
        /// </summary>
        /// <value>The start date.</value>
        public DateTime StartDate {
            get {
                // Only a selection of today is checked against the current time of day.
                if ( !monthCalendarSelected.SelectionStart.Equals( DateTime.Today ) ) {
                    // The date comes from the calendar and the time of day from the picker, both
                    // as local time.
                    return new DateTime(
                        monthCalendarSelected.SelectionStart.Year,
                        monthCalendarSelected.SelectionStart.Month,
                        monthCalendarSelected.SelectionStart.Day,
                        datePickerTime.Value.Hour,
                        datePickerTime.Value.Minute,
                        datePickerTime.Value.Second,
                        DateTimeKind.Local
                    );
                }
                else {
                    // Reading this property on today's date can move the picker to five minutes
                    // from now, which raises SettingsChanged through DatePicker_ValueChanged.
                    // Example: at 14:00:30 a picker set to 11:58:00 becomes 14:05:30.
                    if ( datePickerTime.Value.TimeOfDay <= DateTime.Now.TimeOfDay ) {
                        datePickerTime.Value = DateTime.Now.AddMinutes( 5 );
                    }
                    return new DateTime(
                        monthCalendarSelected.SelectionStart.Year,
                        monthCalendarSelected.SelectionStart.Month,
                        monthCalendarSelected.SelectionStart.Day,
                        datePickerTime.Value.Hour,
                        datePickerTime.Value.Minute,
                        datePickerTime.Value.Second,
                        DateTimeKind.Local
                    );
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the calendar.
        /// </summary>
        /// <value>The type of the calendar.</value>
        public String CalendarType {
            // The items follow CalendarRepeat's order, so an item stands for the repeat name at
            // its index: "Bi-Weekly" is BIWeekly. With nothing selected the name is empty.
            get { return Enum.GetName( typeof( CalendarRepeat ), comboBoxScheduleType.SelectedIndex ) ?? String.Empty; }
            set {
                // Null throws on Trim, a name that is no repeat name clears the selection, and a
                // change of selection raises SettingsChanged through ComboBox_SelectedIndexChanged.
                comboBoxScheduleType.SelectedIndex = Array.IndexOf( Enum.GetNames( typeof( CalendarRepeat ) ), value.Trim() );
                comboBoxScheduleType.Refresh();
            }
        }

        [Browsable( true ), Description( "Option to overwrite files on backups" )]
        public bool OverwriteExistingFiles {
            // The box is three-state, so Checked is also true in the indeterminate state.
            get { return checkBoxOverwrite.Checked; }
            set { checkBoxOverwrite.Checked = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupTimeSettings"/> class.
        /// </summary>
        public BackupTimeSettings() {
            InitializeComponent();
            // double buffer paint events
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            SetStyle( ControlStyles.ResizeRedraw, true );
            SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            SetStyle( ControlStyles.UserPaint, true );
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
        }

        private void BackupTimeSettings_Load( object sender, EventArgs e ) {
            comboBoxScheduleType.Focus();
            if ( comboBoxScheduleType.Items.Count > 0 ) {
                comboBoxScheduleDay.Enabled = !comboBoxScheduleType.Text.Equals( comboBoxScheduleType.Items[0] );
            }
        }

        private void ComboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( comboBoxScheduleType.Items.Count > 0 ) {
                // Items[0] is "Daily", which needs no weekday, so the day list is off only for it.
                // Both combo boxes share this handler.
                comboBoxScheduleDay.Enabled = !comboBoxScheduleType.Text.Equals( comboBoxScheduleType.Items[0] );
                if ( SettingsChanged != null )
                    SettingsChanged( this, e );
            }
        }

        private void MonthCalendarSelected_DateSelected( object sender, DateRangeEventArgs e ) {
            labelCalendarTitle.Text = String.Format( "Selected Date: {0}", e.Start.ToShortDateString() );
            labelCalendarTitle.ForeColor = Color.Blue;

            if ( SettingsChanged != null )
                SettingsChanged( this, e );
        }

		protected internal void SetTime(DateTime addHours) {
			// A changed value already raises SettingsChanged through DatePicker_ValueChanged, so
			// the host hears it twice. An unchanged value still raises it once.
			datePickerTime.Value = addHours;
			if (SettingsChanged != null)
				SettingsChanged(this, EventArgs.Empty);
        }

        private void DatePicker_ValueChanged( object sender, EventArgs e ) {
            if ( SettingsChanged != null )
                SettingsChanged( this, e );
        }

    }
}
