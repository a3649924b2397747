namespace IxroTra.Strings.XamlMarkupExtension
{
    /// <summary>
    /// Automation ids of the app's navigation bar; they live in the IxroTraAutomationIds table.
    /// </summary>
    public class IxroTraNavigationBarAutomationIdsExtension : BaseResourceFileExtension<IxroTraNavigationBarAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.IxroTraAutomationIds"; }
    }
}
