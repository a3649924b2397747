/*
 * Copies one Site into plain strings for display, filling a missing customer name and joining
 * address parts once at construction.
 */
using IxroTra.Models;
using static IxroTra.Strings.WorkOrderLocalization;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class CreateNewWOLandingItemCellViewModel
    {
        public string SiteCode { get; set; }
        public string SiteName { get; set; }
        public string CustomerName { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }

        public CreateNewWOLandingItemCellViewModel(Site site)
        {
            SiteCode = site.SiteCode;
            SiteName = site.SiteName;
            // Falls back from customer name to customer code, then to the localized no-customer
            // text, so the value is never empty.
            CustomerName = !string.IsNullOrEmpty(site.CustomerName) ? site.CustomerName :
                        (!string.IsNullOrEmpty(site.CustomerCode) ? site.CustomerCode : WorkOrder_NoCustomer);
            PhoneNumber = site.Phone;

            // The separator is added only when CityAndState has text, e.g. "12 Main St" and
            // "Austin, TX" give "12 Main St, Austin, TX"; otherwise just the address remains.
            Address = site.Address + (!string.IsNullOrEmpty(site.CityAndState) ? ", " + site.CityAndState : site.CityAndState);
        }
    }
}
