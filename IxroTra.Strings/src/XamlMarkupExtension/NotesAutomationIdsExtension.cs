/*
 * Markup extension that resolves Text keys from the NotesAutomationIds resource table.
 */
namespace IxroTra.Strings.XamlMarkupExtension
{
    public class NotesAutomationIdsExtension : BaseResourceFileExtension<NotesAutomationIdsExtension>
    {
        protected override string ResourceId { get => "IxroTra.Strings.NotesAutomationIds"; }
    }
}
