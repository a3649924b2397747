/*
 * Links a cost center code to a technician code. It is a plain class with no change notification,
 * key attribute or base class, built by MapFromDto from two raw strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace IxroTra.Models
{
    [Table(nameof(TechnicianCostCenter))]
    public class TechnicianCostCenter
    {
        public string CostCenterCode { get; set; }
        public string TechnicianCode { get; set; }

        public static TechnicianCostCenter MapFromDto(string costCenterCode, string technicianCode)
            => new TechnicianCostCenter
            {
                CostCenterCode = costCenterCode,
                TechnicianCode = technicianCode
            };
    }
}
