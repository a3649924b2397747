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
    }
}
