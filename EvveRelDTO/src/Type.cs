namespace EvveRelDTO
{
    /// <summary>
    /// Work order type with an approval flag.
    /// </summary>
    public class Type
    {
        public string TypeCode { get; set; }
        public string Description { get; set; }
        public bool WOTypeApproved { get; set; }
        /// <summary>
        /// When false, prices are hidden on work orders of this type.
        /// </summary>
        public bool PriceVisibility { get; set; }
    }
}
