/*
 * Holds a single string constant whose value equals its member name.
 */
namespace IxroTra.Mobile.Common.Services.Navigation
{
    public struct FilterNavParams
    {
        public const string SelectedDateType = "SelectedDateType";
    }
}
