/*
 * Directs the base lookup to the NotesAutomationIds table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class NotesAutomationIdsExtension : BaseResourceFileExtension<NotesAutomationIdsExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.NotesAutomationIds";
    }
}
