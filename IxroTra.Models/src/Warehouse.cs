/*
 * Stores warehouse records and maps them from transfer objects, marking whether each record came
 * from a lookup.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    public class Warehouse : ISyncableModel
    {
        [Key]
        public string WarehouseCode { get; set; }
        public string CompanyCode { get; set; }
        public string Description { get; set; }
        public bool IsLookup { get; set; }

        /// <summary>
        /// Not persisted, and the mapper never sets it, so mapped warehouses start with false.
        /// </summary>
        [NotMapped]
        public bool IsNonStock { get; set; }

        /// <summary>
        /// Callers that omit isLookup get false; the DTO must not be null, since its members are
        /// read directly.
        /// </summary>
        public static Warehouse MapFromDto(Dto.Warehouse warehouseDto, bool isLookup = false)
        {
            return new Warehouse
            {
                WarehouseCode = warehouseDto.WarehouseCode,
                CompanyCode = warehouseDto.CompanyCode,
                Description = warehouseDto.Description,
                IsLookup = isLookup
            };
        }
    }
}
