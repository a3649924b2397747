/*
 * Holds a customer's sign-off for a work order as a row of the Signature table and converts it
 * into the EvveRelDTO.Signature shape. Every property setter returns early when the new value
 * equals the stored one, and otherwise stores it and calls OnPropertyChanged with the property's
 * name. MapToDto reads the stored values and splits the email string into an array through
 * ConvertStringToStringArray. It hands each note and detail line to that class's own MapToDto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace IxroTra.Models
{
    [Table("Signature")]
    public class Signature : OfflineModelBase
    {
        /// <summary>
        /// Id is the table's primary key and reaches the DTO in its string form, the 36-character
        /// hyphenated text that Guid.ToString gives by default.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public Guid WorkOrderId
        {
            get => _workOrderId;
            set
            {
                if (_workOrderId == value) return;
                _workOrderId = value;
                OnPropertyChanged(nameof(WorkOrderId));
            }
        }

        public string CustomerName
        {
            get => _customerName;
            set
            {
                if (_customerName == value) return;
                _customerName = value;
                OnPropertyChanged(nameof(CustomerName));
            }
        }

        public string WorkSummary
        {
            get => _workSummary;
            set
            {
                if (_workSummary == value) return;
                _workSummary = value;
                OnPropertyChanged(nameof(WorkSummary));
            }
        }

        public string CustomerEmails
        {
            get => _customerEmails;
            set
            {
                if (_customerEmails == value) return;
                _customerEmails = value;
                OnPropertyChanged(nameof(CustomerEmails));
            }
        }

        public List<SignatureNote> Notes
        {
            get => _notes;
            set
            {
                // Lists compare by reference here, so assigning a different list with the same
                // items still raises the change, while adding to or removing from the current list
                // raises nothing.
                if (_notes == value) return;
                _notes = value;
                OnPropertyChanged(nameof(Notes));
            }
        }

        public List<SignatureDetail> SignatureDetails
        {
            get => _signatureDetails;
            set
            {
                if (_signatureDetails == value) return;
                _signatureDetails = value;
                OnPropertyChanged(nameof(SignatureDetails));
            }
        }

        public DateTime SignatureDateTime
        {
            get => _signatureDateTime;
            set
            {
                if (_signatureDateTime == value) return;
                _signatureDateTime = value;
                OnPropertyChanged(nameof(SignatureDateTime));
            }
        }

        public double TaxAmount
        {
            get => _taxAmount;
            set
            {
                // Doubles compare exactly, so a value that differs only in its last bit still
                // counts as a change.
                if (_taxAmount == value) return;
                _taxAmount = value;
                OnPropertyChanged(nameof(TaxAmount));
            }
        }

        public string Base64Signature
        {
            get => _base64Signature;
            set
            {
                if (_base64Signature == value) return;
                _base64Signature = value;
                OnPropertyChanged(nameof(Base64Signature));
            }
        }

        public bool PricingVisibility
        {
            get => _pricingVisibility;
            set
            {
                if (_pricingVisibility == value)
                {
                    return;
                }

                _pricingVisibility = value;
                OnPropertyChanged(nameof(PricingVisibility));
            }
        }

        public bool ShowPONotes
        {
            get => _showPONotes;
            set
            {
                if (_showPONotes == value) return;
                _showPONotes = value;
                OnPropertyChanged(nameof(ShowPONotes));
            }
        }

        private Guid _id;
        private Guid _workOrderId;
        private string _customerName;
        private string _workSummary;
        private string _customerEmails;
        private List<SignatureNote> _notes;
        private List<SignatureDetail> _signatureDetails;
        private DateTime _signatureDateTime;
        private double _taxAmount;
        private string _base64Signature;
        private bool _pricingVisibility;
        private bool _showPONotes;

        /// <summary>
        /// Throws NullReferenceException if signature is null. A null Notes or SignatureDetails
        /// list stays null in the DTO, and an empty one becomes an empty list.
        /// </summary>
        public static EvveRelDTO.Signature MapToDto(Signature signature)
        {
            // Convert.ToDecimal throws OverflowException when TaxAmount is NaN, infinity or
            // outside the decimal range.
            var result = new EvveRelDTO.Signature
            {
                SignatureId = signature.Id.ToString(),
                CustomerName = signature.CustomerName,
                CustomerEmails = ConvertStringToStringArray(signature.CustomerEmails),
                Base64Signature = signature.Base64Signature,
                TaxAmount = Convert.ToDecimal(signature.TaxAmount),
                SignatureDateTime = signature.SignatureDateTime,
                Notes = signature.Notes?.Select(SignatureNote.MapToDto).ToList(),
                PricingVisibility = signature.PricingVisibility,
                ShowPONotes = signature.ShowPONotes,
                WorkSummary = signature.WorkSummary,
                SignatureDetails = signature.SignatureDetails?.Select(SignatureDetail.MapToDto).ToList()
            };

            return result;
        }

        private static string[] ConvertStringToStringArray(string emails)
        {
            // Null, empty or all-whitespace input yields null rather than an empty array.
            if (string.IsNullOrWhiteSpace(emails))
                return null;

            var emailsList = new List<string>(emails.Replace(" ", "").Split(';'));
            emailsList.RemoveAll(s => string.IsNullOrWhiteSpace(s));

            string[] emailsArray = emailsList.ToArray();

            return emailsArray;
        }
    }
}
