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
    Cancel,
    // Names the callers use: other names of the members above, then new members.
    DEFAULT = Primary,
    Default = Primary,
    Accept = Primary,
    Approve = Primary,
    Confirm = Primary,
    Positive = Primary,
    Save = Primary,
    IsPreferred = Primary,
    Normal = Primary,
    CANCEL = Cancel,
    Negative = Cancel,
    NotPreferred = Secondary,
    Destroy = Secondary,
    Destructive = Secondary,
    Discard = Secondary,
    Dynamic = Secondary,
    Neutral = Secondary,
    Other = Secondary,
    System = Secondary,
    OkCancel = Secondary,
    Ok = Primary,
    PositiveButton = Primary,
    PrimaryButton = Primary,
    NagativeButton = Cancel,
    SecondaryButton = Secondary,
}
}
