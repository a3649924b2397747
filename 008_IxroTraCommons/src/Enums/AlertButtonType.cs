namespace IxroTra.Commons.Enums
{
  /// <summary>
  /// Specifies whether it's a primary or secondary button 
  /// depending on the incoming string if any
  /// on the alert.
  /// </summary>
  public enum AlertButtonType
  {
    /// <summary>
    /// Primary is the default value.
    /// </summary>
    Primary,
    Secondary,
    Cancel
  }
}
