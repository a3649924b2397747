/*
 * Adds an array of cost center codes to the inherited Customer members.
 */
namespace EvveRelDTO
{
    public class CustomerCostCenter : Customer
    {
        public string[] CostCenters { get; set; }
    }
}
