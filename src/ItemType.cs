namespace Backup
{
  /// <summary>
  /// Specifies the type of the main node item type.
  /// </summary>
  enum ItemType
  {
    /// <summary>
    /// The node item contains a backup item.
    /// </summary>
    Backup,
    /// <summary>
    /// The node item contains a scheduled item.
    /// </summary>
    Scheduled,
    /// <summary>
    /// The node item has not been defined.
    /// </summary>
    None,
  }
}
