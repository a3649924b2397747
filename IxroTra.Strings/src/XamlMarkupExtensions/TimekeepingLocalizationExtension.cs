/*
 * Directs the base resource lookup to the TimekeepingLocalization table in this assembly.
 */
namespace IxroTra.Strings.XamlMarkupExtensions
{
    public class TimekeepingLocalizationExtension : BaseResourceFileExtension<TimekeepingLocalizationExtension>
    {
        protected override string ResourceId => "IxroTra.Strings.TimekeepingLocalization";
    }
}
