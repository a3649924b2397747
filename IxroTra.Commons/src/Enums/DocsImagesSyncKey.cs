namespace IxroTra.Commons.Enums
{
  /// <summary>
  /// Defines sync job keys (aka sync IDs) which can be used across Android Background Worker, UI Sync, and Save Action
  /// </summary>
  public enum DocsImagesSyncKey
  {
    /// <summary>
    /// None comes first, so it is the default value of the enum.
    /// </summary>
    None,
    DocsImages
  }
}
