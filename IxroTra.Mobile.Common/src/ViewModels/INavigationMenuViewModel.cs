/*
 * Declares settable company name and selected menu strings plus a Destroy method.
 */
namespace IxroTra.Mobile.Common.ViewModels
{
    public interface INavigationMenuViewModel
    {
        string CompanyName { get; set; }
        string SelectedMenu { get; set; }
        void Destroy();
    }
}
