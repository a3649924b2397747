/*
 * Reads and sets the current culture used for localization.
 */
using System.Globalization;

namespace IxroTra.Commons.Interface
{
    public interface ILocalize
	{
		CultureInfo GetCurrentCultureInfo();
		void SetLocale(CultureInfo ci);
	}
}
