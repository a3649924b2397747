/*
 * Turns a Site into the display strings for one row of a site list. It fills in fallbacks where
 * customer or address data is missing.
 */
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.ViewModels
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
            // The customer name falls back to the customer code, and then to the localized
            // no-customer label.
            CustomerName = !string.IsNullOrEmpty(site.CustomerName) ? site.CustomerName : !string.IsNullOrEmpty(site.CustomerCode) ? site.CustomerCode : WorkOrderLocalization.WorkOrder_NoCustomer;
            PhoneNumber = site.Phone;
            // For example, "5 Elm Rd" with "Austin, TX" becomes "5 Elm Rd, Austin, TX". An empty
            // city and state adds nothing to the address.
            Address = site.Address + (!string.IsNullOrEmpty(site.CityAndState) ? ", " + site.CityAndState : site.CityAndState);
        }
    }
}
