/*
 * Data carrier for one service location. CustomerCode ties it to a Customer, and SiteCode is what
 * equipment, contacts, contracts and jobs point at.
 */
namespace EvveRelDTO
{
    /// <summary>
    /// Customer site (service location) of a work order, keyed by SiteCode.
    /// </summary>
    public class Site : BaseDto
    {
        public string SiteCode { get; set; }
        public string CompanyCode { get; set; }
        public string CustomerCode { get; set; }
        public string SiteName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Among the demo sites, only Building A sets a note and turns DisplaySiteAlertNote on. The
        /// others keep null and false.
        /// </summary>
        public string AlertNote { get; set; }
        public bool DisplaySiteAlertNote { get; set; }
    }
}
