/*
 * A dispatch status with a single-char code, a status flag string, a description and a Selectable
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
