/*
 * A company's work order status; DispatchStatusCode is a single char, and Selectable is a boolean
 * flag.
 */
namespace EvveRelDTO
{
    public class Status
    {
        public string CompanyCode { get; set; }
        public char DispatchStatusCode { get; set; }
        public string StatusFlag { get; set; }
        public string StatusDescription { get; set; }
        public bool Selectable { get; set; }
    }
}
