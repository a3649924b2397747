/*
 * Markup extension that resolves Text keys from the HistoryLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class HistoryLocalizationExtension : BaseResourceFileExtension<HistoryLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.HistoryLocalization"; }
    }
}
