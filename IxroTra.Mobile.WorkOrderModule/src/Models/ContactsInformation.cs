/*
 * Builds a display record for one contact, either from a site contact or from a customer plus a
 * separately supplied name. An empty name or email is replaced with localized placeholder text,
 * but the phone number is copied as is. CanCall is true only when the app runs on iOS or Android.
 */
using Xamarin.Essentials;
using IxroTra.Models;

namespace IxroTra.Mobile.WorkOrderModule.Models
{
    // ReSharper disable once InconsistentNaming
    public class ContactsInformation
    {
        #region Properties

        public string ContactName { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsSignatureSiteContacts { get; set; }
        public bool IsPrimary { get; set; }
        public bool CanCall { get; set; }
        public string Email { get; set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every property at its default: null strings and false flags, so CanCall is false
        /// here.
        /// </summary>
        public ContactsInformation()
        {
        }

        public ContactsInformation(SiteContacts siteContact, bool isSignature)
        {
            ContactName = !string.IsNullOrEmpty(siteContact.ContactName) ? siteContact.ContactName : Strings.SiteContactsLocalization.EmptyContactNameText;
            PhoneNumber = siteContact.PhoneNumber;
            IsSignatureSiteContacts = isSignature;
            // Depends only on the running platform, not on whether PhoneNumber holds a value.
            CanCall = Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.iOS || Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.Android;
            // For a signature contact IsPrimary stays false, whatever PrimaryContact says on the
            // source.
            if (!IsSignatureSiteContacts)
            {
                IsPrimary = siteContact.PrimaryContact;
            }
            Email = !string.IsNullOrEmpty(siteContact.Email) ? siteContact.Email : Strings.SiteContactsLocalization.EmptyContactEmailText;
        }

        public ContactsInformation(Customer customer, bool isSignature, string contactName)
        {
            // The name comes from the contactName argument, not from the customer, and IsPrimary
            // is never set on this path.
            ContactName = !string.IsNullOrEmpty(contactName) ? contactName : Strings.SiteContactsLocalization.EmptyContactNameText;
            PhoneNumber = customer.Phone;
            IsSignatureSiteContacts = isSignature;
            CanCall = Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.iOS || Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.Android;
            Email = !string.IsNullOrEmpty(customer.CustomerEmail) ? customer.CustomerEmail : Strings.SiteContactsLocalization.EmptyContactEmailText;
        }
        #endregion
    }
}
