/*
 * One contact at a site: numeric contact and phone Ids, name, phone number, email, status, and
 * whether it is the primary contact.
 */
namespace EvveRelDTO
{
    public class SiteContacts
    {
        public string CompanyCode { get; set; }
        public int ContactId { get; set; }
        public string ContactName { get; set; }
        public int PhoneId { get; set; }
        public string PhoneNumber { get; set; }
        public string SiteCode { get; set; }
        public bool PrimaryContact { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
    }
}
