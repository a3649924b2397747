namespace IxroTra.Strings.XamlMarkupExtension
{
    /// <summary>
    /// Resolves keys against the IxroTraLocalization table; the name must match the embedded
    /// resource.
    /// </summary>
    public class IxroTraLocalizationExtension : BaseResourceFileExtension<IxroTraLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.IxroTraLocalization"; }
    }
}
