/*
 * A type code and description with a price visibility flag.
 */
namespace EvveRelDTO
{
    public class Type
    {
        public string TypeCode { get; set; }
        public string Description { get; set; }
        public bool PriceVisibility { get; set; }
    }
}
