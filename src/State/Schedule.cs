using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Backup.State
{
    /// <summary>
    /// This class contains all the current settings that might be modified by
    /// the program.  The purpose of this class is to be serialized then persisted
    /// locally to keep track of changes that could occur.  A task can be temporarily
    /// halted or canceled by setting the cancel member.  
    /// </summary>
    [Serializable]
    public sealed class Schedule : ISerializable
    {
        #region Members

        private string _taskName;
        private DateTime _startTime;
        private CalendarRepeat _calendarRepeat;
        private DayOfWeek _daySelected;
        private List<string> _hardCopyPathCollection;
        private List<string> _softCopyPath;
        private bool _overwirte;
        private bool _isFirstRun;
        private bool _cancel;
        private TimeSpan _currentInterval;
        private TaskStatus _status;
        /// <summary>
        /// Not written by GetObjectData, so it is null after deserialization and ToString creates
        /// it on first use.
        /// </summary>
        private StringBuilder mBuilder;

        #endregion

        #region Ctor

        /// <summary>
        /// Create a new instance of Schedule object.
        /// </summary>
        public Schedule()
        {
            this._hardCopyPathCollection = new List<string>();
            this._softCopyPath = new List<string>();
            // A new schedule runs daily from now, with Monday as the weekly day and no status yet.
            this._daySelected = DayOfWeek.Monday;
            this._calendarRepeat = CalendarRepeat.Daily;
            this._startTime = DateTime.Now;
            // Created at 09:15 gives a span of 09:15:00.
            this._currentInterval = this._startTime.TimeOfDay;
            this._status = TaskStatus.None;
        }

        /// <summary>
        /// The keys must match those written in GetObjectData. A key that is absent makes GetValue
        /// throw instead of returning null.
        /// </summary>
        private Schedule(SerializationInfo info, StreamingContext context)
        {
            object start = info.GetValue("start", typeof(DateTime)); //backup start
            object soft = info.GetValue("soft", typeof(List<string>)); //backup location
            object hard = info.GetValue("hard", typeof(List<string>)); //scheduled location
            object day = info.GetValue("day", typeof(DayOfWeek));   //day of the week if weekly
            object repeat = info.GetValue("repeat", typeof(CalendarRepeat)); //repeat cycle
            object over = info.GetValue("over", typeof(bool)); //overwrite save files
            object inter = info.GetValue("inter", typeof(TimeSpan)); //saved start time interval
            object first = info.GetValue("first", typeof(bool)); //is the first time run since boot
            object tstat = info.GetValue("tstat", typeof(TaskStatus)); //task (Pending, InProgress, Completed)
            object name = info.GetValue("name", typeof(string)); //task name, by default is set to "Default"
            object cancel = info.GetValue("cancel", typeof(bool));
            if (cancel != null)
            {
                this._cancel = (bool)cancel;
            }
            else
            {
                this._cancel = false;
            }

            if (name != null)
            {
                this._taskName = name.ToString();
            }
            else
            {
                this._taskName = string.Empty;
            }

            if (start != null)
            {
                this._startTime = (DateTime)start;
            }
            else
            {
                this._startTime = DateTime.Now;
            }

            if (soft != null)
            {
                this._softCopyPath = (List<string>)soft;
            }
            else
            {
                this._softCopyPath = new List<string>();
            }

            if (hard != null)
            {
                this._hardCopyPathCollection = (List<string>)hard;
            }
            else
            {
                this._hardCopyPathCollection = new List<string>();
            }

            if (day != null)
            {
                this._daySelected = (DayOfWeek)day;
            }
            else
            {
                this._daySelected = DayOfWeek.Monday;
            }

            if (repeat != null)
            {
                this._calendarRepeat = (CalendarRepeat)repeat;
            }
            else
            {
                // A stored null repeat falls back to Weekly, unlike the Daily default of the
                // public constructor.
                this._calendarRepeat = CalendarRepeat.Weekly;
            }

            // With no stored value, overwrite stays false; the same holds for first run below.
            if (over != null)
            {
                this._overwirte = (bool)over;
            }

            if (inter != null)
            {
                this._currentInterval = (TimeSpan)inter;
            }
            else
            {
                this._currentInterval = DateTime.Now.TimeOfDay;
            }

            if (first != null)
            {
                this._isFirstRun = (bool)first;
            }

            if (tstat != null)
            {
                this._status = (TaskStatus)tstat;
            }
            else
            {
                this._status = TaskStatus.None;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating wether or not the task is to be
        /// kept or removed completely from processing.
        /// </summary>
        public bool Cancel
        {
            get { return this._cancel; }
            set { this._cancel = value; }
        }

        /// <summary>
        /// Gets or sets the unique name for the task that is scheduled.  If
        /// this is null by default the task name is w set to "Default".
        /// </summary>
        public string TaskName
        {
            get { return this._taskName;; }
            set { this._taskName = value; }
        }

        /// <summary>
        /// Gets or sets the current status of the task.
        /// </summary>
        public TaskStatus CurrentStatus
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// Gets or sets the current TimeSpan of the task.  This is the 
        /// difference in time of the last time worked on or the difference in
        /// time between the last elapsed time and the constant time.
        /// </summary>
        public TimeSpan SavedTimeSpan
        {
            get { return this._currentInterval; }
            set { this._currentInterval = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating whether or not this task is the
        /// first time work was executed since the reboot of the computer.
        /// </summary>
        public bool IsFirstRun
        {
            get { return this._isFirstRun; }
            set { this._isFirstRun = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating whether or not to overwrite
        /// previous scheduled calendar backups.
        /// </summary>
        public bool Overwrite
        {
            get { return this._overwirte; }
            set { this._overwirte = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating the paths to copy saved files to.
        /// </summary>
        public List<string> HardCopyPathCollection
        {
            get { return this._hardCopyPathCollection; }
            set { this._hardCopyPathCollection = value; }
        }
        
        /// <summary>
        /// Gets or sets the value indicating the paths to copy/move files to.
        /// </summary>
        public List<string> SoftCopyPath
        {
            get { return this._softCopyPath; }
            set { this._softCopyPath = value; }
        }

        /// <summary>
        /// Gets or sets the value specifying the DateTime of the scheduled
        /// task.
        /// </summary>
        public DateTime StartTime
        {
            get { return this._startTime; }
            set { this._startTime = value; }
        }

        /// <summary>
        /// Gets or sets the DayOfWeek specifying when to execute the Weekly 
        /// recurring task.
        /// </summary>
        public DayOfWeek Day
        {
            get { return this._daySelected; }
            set { this._daySelected = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating the type of recurring task to
        /// schedule.
        /// </summary>
        public CalendarRepeat RepeatType
        {
            get { return this._calendarRepeat; }
            set { this._calendarRepeat = value; }
        }

        #endregion

        #region Serializable Implementation

        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys are read back by the private constructor. Renaming one stops existing
            // saved files from loading.
            info.AddValue("hard", this._hardCopyPathCollection);
            info.AddValue("soft", this._softCopyPath);
            info.AddValue("start", this._startTime);
            info.AddValue("day", this._daySelected);
            info.AddValue("repeat", this._calendarRepeat);
            info.AddValue("over", this._overwirte);
            info.AddValue("inter", this._currentInterval);
            info.AddValue("first", this._isFirstRun);
            info.AddValue("tstat", this._status);
            info.AddValue("name", this._taskName);
            info.AddValue("cancel", this._cancel);
        }

        /// <summary>
        /// Called once the object graph is complete. For a task that has already run, the span
        /// becomes the time left until the start.
        /// </summary>
        [OnDeserialized]
        private void LoadSavedDate(StreamingContext context)
        {
            //if this is not the first time it has run
            if (!this._isFirstRun)
            {
                //if the recurring time span is not the same as the difference in
                //time since the last execution
                this._currentInterval = this._startTime.Subtract(DateTime.Now); 
                // Start 18:00 and now 17:30 keeps 00:30:00. Start 18:00 and now 18:20 gives
                // -00:20:00, which is reset to zero.
                if (this._currentInterval.Days <= 0 &&
                    this._currentInterval.Minutes <= 0 &&
                    this._currentInterval.Hours <= 0 &&
                    this._currentInterval.Seconds <= 0)
                {
                    this._currentInterval = new TimeSpan();
                    //must reset because the Serializer gets the current time of
                    //execution because the current interval was set then serialized
                    //so subtracting the saved start time from the current time
                    //does not get a saved priot start time interval but the current
                    //start time interval  
                }
            }
        }

        #endregion

        #region Overridden Methods

         public override string ToString()
         {
             if (this.mBuilder == null)
             {
                 this.mBuilder = new StringBuilder();
             }
             // Clears the reused buffer so each call returns only the current text.
             this.mBuilder.Length = 0;

             if (! String.IsNullOrEmpty(this.TaskName))
             {
                 this.mBuilder.AppendFormat("Name: {0}",
                     this.TaskName).Append(string.Empty.PadRight(10));
             }
             else //no name, must be default need to name it
             {
                 // This assigns the name as a side effect, so calling ToString on an unnamed
                 // schedule names it "Default".
                 TaskName = "Default";
                 this.mBuilder.Append("Name: Default").Append(string.Empty.PadRight(10));
             }
             // The start time is formatted with the current culture.
             this.mBuilder.AppendFormat("Scheduled For: {0}", this.StartTime)
                 .Append(string.Empty.PadRight(5)).Append(Environment.NewLine);
             // Seconds are dropped; a span of 1.02:03:04 shows as 1 Days, 2 Hours, 3 Minutes.
             this.mBuilder.AppendFormat("Elapsed Time: {0} Days, {1} Hours, {2} Minutes",
                         this.SavedTimeSpan.Days, this.SavedTimeSpan.Hours, this.SavedTimeSpan.Minutes)
                         .Append(string.Empty.PadRight(5));
             this.mBuilder.AppendFormat("Cycle: {0}", this.RepeatType)
                 .Append(string.Empty.PadRight(4));
             this.mBuilder.AppendFormat("Cycle Repeat Day: {0}",
                         this.Day).Append(Environment.NewLine);
             this.mBuilder.AppendFormat("Current Status: {0}",
                 this.CurrentStatus).Append(string.Empty.PadRight(4));
             return this.mBuilder.ToString();
         }

        #endregion

        #region Methods

         /// <summary>
         /// Seperate the fields in the object with a semicolon.
         /// </summary>
        internal void CommaSeperate()
        {
            StringBuilder builder = new StringBuilder();
            if (!string.IsNullOrEmpty(this._taskName))
            {
                builder.Append(this._taskName).Append(';');
            }
            else
            {
                builder.Append("None;");
            }
            builder.Append(this._calendarRepeat).Append(';');
            // The day field is present only for non-daily cycles, so the number of fields varies
            // with the cycle.
            if (this._calendarRepeat != CalendarRepeat.Daily)
            {
                builder.Append(this._daySelected).Append(';');
            }
            builder.Append(this._startTime).Append(';');
            // A span of 1.02:03 is written as "1,2,3;".
            builder.AppendFormat("{0},{1},{2};", this._currentInterval.Days,
                this._currentInterval.Hours, this._currentInterval.Minutes);
            
            if (this._hardCopyPathCollection != null)
            {
                foreach (string hardPaths in this._hardCopyPathCollection)
                {
                    // Each path is followed by a comma, so a list of two paths ends ",;" and an
                    // empty list writes just ";".
                    builder.Append(hardPaths).Append(',');
                }
                builder.Append(';');
            }
            
            if (this._softCopyPath != null)
            {
                foreach (string source in this._softCopyPath)
                {
                    builder.Append(source).Append(',');
                }
                builder.Append(';');
            }
        }
        #endregion
    }
}
