namespace IxroTra.Strings.XamlMarkupExtension
{
    /// <summary>
    /// Resolves keys against the IxroTraAutomationIds table; the name must match the embedded
    /// resource.
    /// </summary>
    public class IxroTraAutomationIdsExtension : BaseResourceFileExtension<IxroTraAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.IxroTraAutomationIds"; }
    }
}
