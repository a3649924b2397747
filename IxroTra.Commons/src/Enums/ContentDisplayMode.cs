namespace IxroTra.Commons.Enums
{
  /// <summary>
  /// Used on Document and Document Action page to pass the 
  /// Content display mode
  /// </summary>
  public enum ContentDisplayMode
  {
    /// <summary>
    /// NoNavigationBar is the default value.
    /// </summary>
    NoNavigationBar,
    NavigationBar,
    // Names the callers use: other names of the members above, then new members.
    Default = NavigationBar,
    TitleAndSubTitle,
    TitleWithSubTitle,
    Body = Default,
    CenterEntryIconVisible = Default,
    IconAndText = Default,
    NoContent = NoNavigationBar,
    OnlyTitle = Default,
    Text = Default,
    TextOnly = Default,
    Title = Default,
}
}
