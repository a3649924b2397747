/*
 * Markup extension that resolves Text keys from the NotesLocalization resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class NotesLocalizationExtension : BaseResourceFileExtension<NotesLocalizationExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.NotesLocalization"; }
    }
}
