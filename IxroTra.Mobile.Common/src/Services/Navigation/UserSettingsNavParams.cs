namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// Keys used when choosing the home page from user settings.
    /// </summary>
    public struct UserSettingsNavParams
    {
        public const string HomePageProject = "HomePageProject";
        public const string HomePageModule = "HomePageModule";
        public const string HomePageIsProjectHomePage = "HomePageIsProjectHomePage";
    }
}
