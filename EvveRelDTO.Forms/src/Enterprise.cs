/*
 * An int Id exposed as a property, while Name and Region are public fields.
 */
namespace EvveRelDTO
{
    public class Enterprise
    {
        public int Id { get; set; }
        public string Name;
        public string Region;
    }
}
