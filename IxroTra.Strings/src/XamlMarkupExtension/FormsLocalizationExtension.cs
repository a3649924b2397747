/*
 * Markup extension that resolves Text keys from the FormsLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class FormsLocalizationExtension : BaseResourceFileExtension<FormsLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.FormsLocalization"; }
    }
}
