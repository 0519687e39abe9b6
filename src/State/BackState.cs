namespace Backup.State
{
  /// <summary>
  /// Specifies whether the task has been fired.
  /// </summary>
  public enum TaskStatus
  {
    /// <summary>
    /// Task has not yet run.
    /// </summary>
    Pending,
    /// <summary>
    /// Task has completed but encountered warnings.
    /// </summary>
    Warning,
    /// <summary>
    /// Task has completed.
    /// </summary>
    Complete,
    /// <summary>
    /// Schedule non associated state.
    /// </summary>
    None
  }

  /// <summary>
  /// Specifies a schedule type.
  /// </summary>
  public enum ScheduleType
  {
    /// <summary>
    /// None is an unsupported option for this release.
    /// </summary>
    None,
    /// <summary>
    /// The schedule will run sequential backup as specified in settings.
    /// </summary>
    Default,
    /// <summary>
    /// The metadata only targets status commands.
    /// </summary>
    Status
  }

  /// <summary>
  /// Specifies the repeat timeframe of a calendar item.
  /// </summary>
  public enum CalendarRepeat
  {
    /// <summary>
    /// Schedule service will run each day.
    /// </summary>
    Daily,
    /// <summary>
    /// Schedule service will run each week.
    /// </summary>
    Weekly,
    /// <summary>
    /// Schedule service will run each other week.
    /// </summary>
    BIWeekly,
    /// <summary>
    /// Schedule services will run each month.
    /// </summary>
    Monthly,
  }
}
