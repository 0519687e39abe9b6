namespace Backup
{
  /// <summary>
  /// Specifies the message code written to the log for a backup operation.
  /// </summary>
  enum BackupOperationLogCode
  {
    /// <summary>
    /// The backup copied the items and wrote its report.
    /// </summary>
    CommitItemCalled,
    /// <summary>
    /// The backup was asked for from the window but found nothing to copy.
    /// </summary>
    UIBackupCalled,
    /// <summary>
    /// The backup stopped on an error.
    /// </summary>
    ExceptionOccurred,
    /// <summary>
    /// The backup was cancelled.
    /// </summary>
    BackupOperationCancelled,
  }
}
