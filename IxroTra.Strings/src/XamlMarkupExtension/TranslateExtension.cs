namespace IxroTra.Strings.XamlMarkupExtension
{
    /// <summary>
    /// General-purpose translation extension ({Translate Key}); reads the app-wide
    /// IxroTraLocalization table.
    /// </summary>
    public class TranslateExtension : BaseResourceFileExtension<TranslateExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.IxroTraLocalization"; }
    }
}
