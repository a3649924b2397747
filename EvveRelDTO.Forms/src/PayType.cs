/*
 * A pay type code and description, with flags for whether it is selectable for work order and
 * non-work-order time.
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
