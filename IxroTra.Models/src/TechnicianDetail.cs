/*
 * Holds a technician's warehouse and billing settings on top of the inherited technician fields,
 * and builds one from a transfer object. Each setter stores its value and raises a change
 * notification only when the value actually differs, and the mapper fills these fields through
 * those setters.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    [Table("TechnicianDetail")]
    public class TechnicianDetail : Technician
    {
        private string _warehouseCode;
        private bool _allWareHouseFlag;
        private string _defaultLaborBillCode;
        public string WarehouseCode
        {
            get { return _warehouseCode; }
            set
            {
                // Ordinal comparison makes a change in letter case count as a change, while null
                // replaced by null counts as unchanged and raises nothing.
                if (string.Equals(_warehouseCode, value, StringComparison.Ordinal))
                    return;
                _warehouseCode = value;
                OnPropertyChanged(nameof(WarehouseCode));
            }
        }

        public bool AllWareHouseFlag
        {
            get { return _allWareHouseFlag; }
            set
            {
                if (_allWareHouseFlag == value)
                    return;
                _allWareHouseFlag = value;
                OnPropertyChanged(nameof(AllWareHouseFlag));
            }
        }

        public string DefaultLaborBillCode
        {
            get { return _defaultLaborBillCode; }
            set
            {
                if (string.Equals(_defaultLaborBillCode, value, StringComparison.Ordinal))
                    return;
                _defaultLaborBillCode = value;
                OnPropertyChanged(nameof(DefaultLaborBillCode));
            }
        }

        public static TechnicianDetail MapFromDto(Dto.TechnicianDetail technicianDetailDto)
        {
            // A null transfer object maps to null rather than throwing.
            if (technicianDetailDto == null) return null;
            // Setters run inside this initializer, so a non-null code or a true flag raises a
            // notification before the caller receives the object; only Phone is coalesced to
            // empty, so the other strings may stay null.
            return new TechnicianDetail
            {
                CompanyCode = technicianDetailDto.CompanyCode,
                TechnicianCode = technicianDetailDto.TechnicianCode,
                TechnicianName = technicianDetailDto.TechnicianName,
                Phone = technicianDetailDto.Phone ?? string.Empty,
                TechnicianStatus = technicianDetailDto.TechnicianStatus,
                WarehouseCode = technicianDetailDto.WarehouseCode,
                AllWareHouseFlag = technicianDetailDto.AllWarehouseFlag,
                DefaultLaborBillCode = technicianDetailDto.DefaultLaborBillCode
            };
        }
    }
}
