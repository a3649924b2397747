/*
 * Holds one stock item for one warehouse as plain auto-properties with no change notices.
 * MapFromDto takes the warehouse from the caller rather than from the DTO. MapToDto copies every
 * field back out, WarehouseCode included.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// A stock item of one warehouse, keyed by item code and warehouse code.
    /// </summary>
    [Table(nameof(Item))]
    public class Item : ISyncableModel
    {
        public string ItemCode { get; set; }
        /// <summary>
        /// Set from the caller's argument in MapFromDto, so items pulled for one warehouse all
        /// share that code.
        /// </summary>
        public string WarehouseCode { get; set; }
        public string CompanyCode { get; set; }
        public string AlternateItemCode { get; set; }
        public string ItemCategory { get; set; }
        public string ItemDescription { get; set; }
        public string PrimaryVendor { get; set; }
        public string UnitOfMeasure { get; set; }
        public string VendorPartNumber { get; set; }

        /// <summary>
        /// The warehouse is the one the items were pulled for, so a DTO without a warehouse code
        /// still lands in it.
        /// </summary>
        public static Item MapFromDto(Dto.Item itemDto, string warehouseCode)
            => new Item
            {
                ItemCode = itemDto.ItemCode,
                WarehouseCode = warehouseCode,
                CompanyCode = itemDto.CompanyCode,
                AlternateItemCode = itemDto.AlternateItemCode,
                ItemCategory = itemDto.ItemCategory,
                ItemDescription = itemDto.ItemDescription,
                PrimaryVendor = itemDto.PrimaryVendor,
                UnitOfMeasure = itemDto.UnitOfMeasure,
                VendorPartNumber = itemDto.VendorPartNumber
            };

        /// <summary>
        /// Copies all nine properties one to one. A WarehouseCode supplied by MapFromDto therefore
        /// goes out even when the incoming DTO had none. A null item throws.
        /// </summary>
        public static Dto.Item MapToDto(Item item)
            => new Dto.Item
            {
                ItemCode = item.ItemCode,
                WarehouseCode = item.WarehouseCode,
                CompanyCode = item.CompanyCode,
                AlternateItemCode = item.AlternateItemCode,
                ItemCategory = item.ItemCategory,
                ItemDescription = item.ItemDescription,
                PrimaryVendor = item.PrimaryVendor,
                UnitOfMeasure = item.UnitOfMeasure,
                VendorPartNumber = item.VendorPartNumber
            };
    }
}
