using System;
using System.Collections.Generic;

namespace Backup.State
{
    /// <summary>
    /// The list of named scheduled tasks, saved and loaded as a whole by BackHandler.
    /// </summary>
    [Serializable]
    public sealed class StatusNotification
    {
        #region Members

        private List<Schedule> _scheduledList = new List<Schedule>();
        private int _code;
        private DateTime _executed;
        private DateTime _nextExecution;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the named tasks, in the order they were added.
        /// </summary>
        public List<Schedule> ScheduledList
        {
            get { return this._scheduledList; }
        }

        /// <summary>
        /// Gets or sets the status code of the last save.
        /// </summary>
        public int Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        /// <summary>
        /// Gets or sets the start of the last task saved.
        /// </summary>
        public DateTime Executed
        {
            get { return this._executed; }
            set { this._executed = value; }
        }

        /// <summary>
        /// Gets or sets the next start.
        /// </summary>
        public DateTime NextExecution
        {
            get { return this._nextExecution; }
            set { this._nextExecution = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Finds a task by its name; null when no task has that name.
        /// </summary>
        public Schedule GetSchedule(string taskName)
        {
            return this._scheduledList.Find(schedule => schedule.TaskName == taskName);
        }

        #endregion
    }
}
