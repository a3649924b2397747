/*
 * Extends Customer with an array of cost center strings.
 */
namespace EvveRelDTO
{
    public class CustomerCostCenter : Customer
    {
        public string[] CostCenters { get; set; }
    }
}
