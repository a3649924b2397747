/*
 * Stores one pay period's start and end and copies both dates to and from the EvveRelDTO pay
 * period; each setter goes through the base class's SetProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// One payroll period, keyed by its start and end.
    /// </summary>
    [Table(nameof(PayPeriod))]
    public class PayPeriod : OfflineModelBase
    {
        private DateTime _startPayPeriodDateTime;
        private DateTime _endPayPeriodDateTime;

        public DateTime StartPayPeriodDateTime
        {
            get => _startPayPeriodDateTime;
            set => SetProperty(ref _startPayPeriodDateTime, value);
        }

        public DateTime EndPayPeriodDateTime
        {
            get => _endPayPeriodDateTime;
            set => SetProperty(ref _endPayPeriodDateTime, value);
        }

        /// <summary>
        /// Copies only the two dates and sets no base-class fields; a null DTO throws because it is
        /// dereferenced.
        /// </summary>
        public static PayPeriod MapFromDto(Dto.PayPeriod payPeriodDto)
            => new PayPeriod
            {
                StartPayPeriodDateTime = payPeriodDto.StartPayPeriodDateTime,
                EndPayPeriodDateTime = payPeriodDto.EndPayPeriodDateTime
            };

        /// <summary>
        /// Sends only the two dates; neither mapper checks the end against the start.
        /// </summary>
        public static Dto.PayPeriod MapToDto(PayPeriod payPeriod)
            => new Dto.PayPeriod
            {
                StartPayPeriodDateTime = payPeriod.StartPayPeriodDateTime,
                EndPayPeriodDateTime = payPeriod.EndPayPeriodDateTime
            };
    }
}
