/*
 * Data carrier for one job. DemoJobPhases builds the demo job, links it to a site through SiteCode
 * and keys the job's phase list by JobCode.
 */
namespace EvveRelDTO
{
    /// <summary>
    /// Job of a job work order, with address, location and tax and wage codes.
    /// </summary>
    public class Job
    {
        public string JobCode { get; set; }
        public string JobDescription { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string SiteCode { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public decimal WageRateLevel { get; set; }
        public string WorkStateTaxCode { get; set; }
        public string WorkCountyTaxCode { get; set; }
        public string WorkLocalTaxCode { get; set; }
        public string WorkCompCode { get; set; }
        /// <summary>
        /// The demo job's mask "##-###" has the same shape as its phase codes, such as "01-100".
        /// </summary>
        public string PhaseMask { get; set; }
    }
}
