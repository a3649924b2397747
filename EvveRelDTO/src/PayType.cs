/*
 * A company's pay type code and description, with flags for whether it can be chosen for work
 * order time and for non-work-order time.
 */
namespace EvveRelDTO
{
    public class PayType
    {
        public string CompanyCode { get; set; }

        public string PayTypeCode { get; set; }

        public string PayTypeDescription { get; set; }

        public bool WoTimeSelectable { get; set; }

        public bool NonWoTimeSelectable { get; set; }
    }
}
