/*
 * Links one cost center code to one vendor code; both values are copied exactly as given, with no
 * null or format checks.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    [Table("VendorCostCenter")]
    public class VendorCostCenter
    {
        public string CostCenterCode { get; set; }
        public string VendorCode { get; set; }

        public static VendorCostCenter MapFromDto(string costCenterCode, string vendorCode)
        {
            return new VendorCostCenter
            {
                CostCenterCode = costCenterCode,
                VendorCode = vendorCode,
            };
        }
    }
}
