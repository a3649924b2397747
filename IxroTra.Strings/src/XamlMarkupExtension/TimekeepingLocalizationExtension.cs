/*
 * Markup extension that resolves Text keys from the TimekeepingLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class TimekeepingLocalizationExtension : BaseResourceFileExtension<TimekeepingLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.TimekeepingLocalization"; }
    }
}
