/*
 * Maps customer records between the sync DTOs in EvveRelDTO and an offline store model that raises
 * a change notice whenever a property changes. Each setter compares the old and new value, stores
 * the new one only when they differ, and then passes the matching Formats entry to
 * OnPropertyChanged. Records come in through two MapFromDto overloads: a plain customer, or a
 * customer with cost centers. They go out through MapToDto. IsDeleted, LastModified and the
 * notification method come from OfflineModelBase, which is not part of this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using SQLite;
using IxroTra.Mobile.Common.Models;
using Formats = PropertyChangedEventArgsCache;
using dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// Table name for the offline SQLite store; CostCenters and IsSoftDelete are marked Ignore so
    /// they are never written as columns.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("Customer")]
    public class Customer : OfflineModelBase
    {
        /// <summary>
        /// Backing fields for the properties below. Only the setters write them, so every change
        /// passes through the equality check and raises at most one notice.
        /// </summary>
        private string _CustomerCode;
        private string _CompanyCode;
        private string _CustomerName;
        private string _Address1;
        private string _Address2;
        private string _City;
        private string _State;
        private string _ZipCode;
        private string _Phone;
        /// <summary>
        /// Starts false. Both MapFromDto overloads copy it from the DTO, and MapToDto does not send
        /// it back.
        /// </summary>
        private bool _AllCostCenterFlag;
        private string _CustomerEmail;
        /// <summary>
        /// Starts false and is set only by the cost center overload of MapFromDto, which derives it
        /// from the deleted flag.
        /// </summary>
        private bool _IsActive;
        /// <summary>
        /// Null until assigned. Code reading it must allow for null, because neither the store nor
        /// the plain MapFromDto fills it.
        /// </summary>
        private List<CustomerCostCenter> _CostCenters;
        /// <summary>
        /// Starts true and is not stored in the database, so every new instance, including those
        /// built by MapFromDto, reports soft delete until a caller sets it otherwise.
        /// </summary>
        private bool _IsSoftDelete = true;

        /// <summary>
        /// Key marks CustomerCode alone as the record's key for the table named above.
        /// </summary>
        [Key]
        public string CustomerCode
        {
            get { return _CustomerCode; }
            set
            {
                // Ordinal comparison means a change in case alone still counts as a change and
                // raises PropertyChanged; null to null is treated as equal and raises nothing.
                if (string.Equals(_CustomerCode, value,
                    StringComparison.Ordinal))
                    return;

                _CustomerCode = value;
                // The notice is raised after the field is stored, so a listener reading
                // CustomerCode in its handler sees the new value.
                OnPropertyChanged(Formats.CustomerCode);
            }
        }

        public string CompanyCode
        {
            get { return _CompanyCode; }
            set
            {
                // Uses the same ordinal rule as CustomerCode, so "abc" to "ABC" raises a notice.
                if (string.Equals(_CompanyCode, value, StringComparison.Ordinal))
                    return;

                _CompanyCode = value;
                OnPropertyChanged(Formats.CompanyCode);
            }
        }

        public string CustomerName
        {
            get { return _CustomerName; }
            set
            {
                if (string.Equals(_CustomerName, value, StringComparison.Ordinal))
                    return;

                _CustomerName = value;
                OnPropertyChanged(Formats.CustomerName);
            }
        }

        public string Address1
        {
            get { return _Address1; }
            set
            {
                if (string.Equals(_Address1, value, StringComparison.Ordinal))
                    return;

                _Address1 = value;
                OnPropertyChanged(Formats.Address1);
            }
        }

        public string Address2
        {
            get { return _Address2; }
            set
            {
                if (string.Equals(_Address2, value, StringComparison.Ordinal))
                    return;

                _Address2 = value;
                OnPropertyChanged(Formats.Address2);
            }
        }

        public string City
        {
            get { return _City; }
            set
            {
                if (string.Equals(_City, value, StringComparison.Ordinal))
                    return;

                _City = value;
                OnPropertyChanged(Formats.City);
            }
        }

        public string State
        {
            get { return _State; }
            set
            {
                if (string.Equals(_State, value, StringComparison.Ordinal))
                    return;

                _State = value;
                OnPropertyChanged(Formats.State);
            }
        }

        public string ZipCode
        {
            get { return _ZipCode; }
            set
            {
                if (string.Equals(_ZipCode, value, StringComparison.Ordinal))
                    return;

                _ZipCode = value;
                OnPropertyChanged(Formats.ZipCode);
            }
        }

        public string Phone
        {
            get { return _Phone; }
            set
            {
                if (string.Equals(_Phone, value, StringComparison.Ordinal))
                    return;

                _Phone = value;
                OnPropertyChanged(Formats.Phone);
            }
        }

        public bool AllCostCenterFlag
        {
            get { return _AllCostCenterFlag; }
            set
            {
                // Plain value comparison, so assigning the flag it already holds raises nothing.
                if (_AllCostCenterFlag == value)
                    return;

                _AllCostCenterFlag = value;
                OnPropertyChanged(Formats.AllCostCenterFlag);
            }
        }

        public string CustomerEmail
        {
            get { return _CustomerEmail; }
            set
            {
                if (string.Equals(_CustomerEmail, value, StringComparison.Ordinal))
                    return;

                _CustomerEmail = value;
                OnPropertyChanged(Formats.CustomerEmail);
            }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                if (_IsActive == value)
                    return;

                _IsActive = value;
                OnPropertyChanged(Formats.IsActive);
            }
        }

        /// <summary>
        /// Because this is never a column, a Customer read back from the store has CostCenters null
        /// until a caller assigns a list.
        /// </summary>
        [Ignore]
        public List<CustomerCostCenter> CostCenters
        {
            get { return _CostCenters; }
            set
            {
                // Compares by reference, so assigning a new list with the same items still raises
                // PropertyChanged, while changing items inside the current list raises nothing.
                if (Equals(_CostCenters, value))
                    return;

                _CostCenters = value;
                OnPropertyChanged(Formats.CostCenters);
            }
        }

        /// <summary>
        /// Overrides the base member and is also kept out of the table. An instance read back from
        /// the store therefore gets the field's starting value of true, not the value it had before
        /// saving.
        /// </summary>
        [Ignore]
        public override bool IsSoftDelete
        {
            get { return _IsSoftDelete; }
            set
            {
                if (_IsSoftDelete == value)
                    return;

                _IsSoftDelete = value;
                OnPropertyChanged(Formats.IsSoftDelete);
            }
        }

        /// <summary>
        /// Leaves IsActive false and CostCenters null, because this DTO carries neither; callers
        /// needing cost centers use the CustomerCostCenter overload.
        /// </summary>
        public static Customer MapFromDto(dto.Customer customerDto)
        {
            // The object initializer runs each setter in the order written, so each non-default
            // value raises a notice. Nothing can be listening yet on a new instance.
            var result = new Customer
            {
                CompanyCode = customerDto.CompanyCode,
                CustomerCode = customerDto.CustomerCode,
                CustomerName = customerDto.CustomerName,
                Address1 = customerDto.Address1,
                Address2 = customerDto.Address2,
                City = customerDto.City,
                State = customerDto.State,
                ZipCode = customerDto.ZipCode,
                Phone = customerDto.Phone,
                AllCostCenterFlag = customerDto.AllCostCenterFlag,
                IsDeleted = customerDto.Deleted,
                CustomerEmail = customerDto.CustomerEmail
            };

            return result;
        }

        /// <summary>
        /// A null CostCenters on the DTO stays null here rather than becoming an empty list.
        /// IsActive is derived from the deleted flag, so Deleted = true gives IsActive = false.
        /// </summary>
        public static Customer MapFromDto(dto.CustomerCostCenter customerCostCenterDto)
        {
            // Each cost center DTO is mapped with the parent's CustomerCode passed in, so a DTO
            // with three cost centers gives a list of three, all mapped with this customer's code.
            var result = new Customer
            {
                CompanyCode = customerCostCenterDto.CompanyCode,
                CustomerCode = customerCostCenterDto.CustomerCode,
                CustomerName = customerCostCenterDto.CustomerName,
                Address1 = customerCostCenterDto.Address1,
                Address2 = customerCostCenterDto.Address2,
                City = customerCostCenterDto.City,
                State = customerCostCenterDto.State,
                ZipCode = customerCostCenterDto.ZipCode,
                Phone = customerCostCenterDto.Phone,
                CustomerEmail = customerCostCenterDto.CustomerEmail,
                AllCostCenterFlag = customerCostCenterDto.AllCostCenterFlag,
                IsDeleted = customerCostCenterDto.Deleted,
                CostCenters = customerCostCenterDto.CostCenters?.Select(cc => CustomerCostCenter.MapFromDto(cc, customerCostCenterDto.CustomerCode)).ToList(),
                IsActive = !customerCostCenterDto.Deleted
            };
            return result;
        }

        /// <summary>
        /// AllCostCenterFlag, IsActive and CostCenters are not copied to the DTO, so a round trip
        /// through MapFromDto and MapToDto loses them.
        /// </summary>
        public static dto.Customer MapToDto(Customer customer)
        {
            // The customer is dereferenced directly, so a null argument throws. IsDeleted goes out
            // as Deleted.
            var result = new dto.Customer
            {
                CompanyCode = customer.CompanyCode,
                CustomerCode = customer.CustomerCode,
                CustomerName = customer.CustomerName,
                Address1 = customer.Address1,
                Address2 = customer.Address2,
                City = customer.City,
                State = customer.State,
                ZipCode = customer.ZipCode,
                Phone = customer.Phone,
                Deleted = customer.IsDeleted,
                CustomerEmail = customer.CustomerEmail
            };

            return result;
        }
    }
}
