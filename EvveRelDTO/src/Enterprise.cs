/*
 * Names an enterprise by integer Id; Name, Region and Azure are public fields.
 */
namespace EvveRelDTO
{
    public class Enterprise
    {
        public int Id { get; set; }
        public string Name, Region;
        public bool Azure;
    }
}
