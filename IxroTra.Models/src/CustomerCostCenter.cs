/*
 * Maps the CustomerCostCenter table, pairing a cost center code with a customer code and exposing
 * the linked Customer through that code.
 */
using IxroTra.Mobile.Common.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("CustomerCostCenter")]
    public class CustomerCostCenter
    {
        public string CostCenterCode { get; set; }
        public string CustomerCode { get; set; }

        [ForeignKey(nameof(CustomerCode))]
        public Customer Customer { get; set; }

        /// <summary>
        /// Sets only the two codes and leaves Customer unset; the arguments are stored without
        /// checks.
        /// </summary>
        public static CustomerCostCenter MapFromDto(string costCenterCode, string customerCode)
        {
            var result = new CustomerCostCenter
            {
                CostCenterCode = costCenterCode,
                CustomerCode = customerCode
            };
            return result;
        }
    }
}
