/*
 * Adapts a site contact or a customer into one bindable contact row. It puts localized placeholder
 * text in place of missing names and emails, and flags whether the device can place calls.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Commons.Models;

public partial class ContactsInformation : ObservableObject
{
	/// <summary>
	/// The toolkit's source generator turns this field into an IsSelected property that raises
	/// change notifications.
	/// </summary>
	[ObservableProperty]
    public bool isSelected;

    public int ContactId { get; set; }

    public string ContactName { get; set; }

    public string PhoneNumber { get; set; }

    public bool IsSignatureSiteContacts { get; set; }

    public bool IsPrimary { get; set; }

    public bool CanCall { get; set; }

    public string Email { get; set; }

    public bool IsUnSelectedLocally { get; set; } = false;

    public ContactsInformation()
	{
	}

	/// <summary>
	/// Primary status is copied only for non-signature contacts, so signature contacts keep
	/// IsPrimary false.
	/// </summary>
	public ContactsInformation(SiteContacts siteContact, bool isSignature)
	{
		ContactId = siteContact.ContactId;
		ContactName = !string.IsNullOrEmpty(siteContact.ContactName) ? siteContact.ContactName : SiteContactsLocalization.EmptyContactNameText;
		PhoneNumber = siteContact.PhoneNumber;
		IsSignatureSiteContacts = isSignature;
		// Calling is enabled only on iOS and Android; on any other platform CanCall is false.
		CanCall = Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS || Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android;
		if (!IsSignatureSiteContacts)
		{
			IsPrimary = siteContact.PrimaryContact;
		}
		// Only an exact empty string gets the placeholder; a null Email stays null, unlike the
		// name check above.
		Email = siteContact.Email != string.Empty ? siteContact.Email : SiteContactsLocalization.EmptyContactEmailText;
	}

	/// <summary>
	/// ContactId and IsPrimary are not set here, so they stay 0 and false.
	/// </summary>
	public ContactsInformation(Customer customer, bool isSignature, string contactName)
	{
		ContactName = !string.IsNullOrEmpty(contactName) ? contactName : SiteContactsLocalization.EmptyContactNameText;
		PhoneNumber = customer.Phone;
		IsSignatureSiteContacts = isSignature;
		CanCall = Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS || Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android;
		Email = customer.CustomerEmail != string.Empty ? customer.CustomerEmail : SiteContactsLocalization.EmptyContactEmailText;
	}
}
