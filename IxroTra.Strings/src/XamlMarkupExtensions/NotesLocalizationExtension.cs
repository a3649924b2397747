/*
 * Directs the base lookup to the NotesLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{    
    public class NotesLocalizationExtension : BaseResourceFileExtension<NotesLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.NotesLocalization";
    }
}
