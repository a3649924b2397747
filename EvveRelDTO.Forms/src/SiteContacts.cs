/*
 * One contact at a site: int contact and phone ids, name, phone number, email, status and a
 * primary-contact flag under a company code.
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
