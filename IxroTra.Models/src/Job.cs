/*
 * Describes a job site keyed by JobCode, with address, coordinates, wage and tax codes. It is a
 * plain class without change notification. Two unmapped properties build display strings from the
 * address parts, skipping empty parts so no stray separators appear. Both mappers return null for
 * a null input, so a work order without a job maps cleanly either way, and each copies all sixteen
 * stored fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("Job")]
    public class Job
    {
        /// <summary>
        /// The string JobCode is the primary key of the local Job table.
        /// </summary>
        [Key]
        public string JobCode { get; set; }
        public string JobDescription { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string SiteCode { get; set; }
        /// <summary>
        /// Latitude and Longitude are decimals, so they read 0 when never set rather than null.
        /// </summary>
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public decimal WageRateLevel { get; set; }
        public string WorkStateTaxCode { get; set; }
        public string WorkCountyTaxCode { get; set; }
        public string WorkLocalTaxCode { get; set; }
        public string WorkCompCode { get; set; }
        public string PhaseMask { get; set; }

        /// <summary>
        /// Computed on each read and not stored as a column. The parts are joined with ", " only
        /// when both are non-empty: "12 Main St" and "Suite 4" give "12 Main St, Suite 4", only
        /// Address2 gives "Suite 4", and neither gives "".
        /// </summary>
        [NotMapped]
        public string Address
        {
            get
            {
                string fullAddress = !string.IsNullOrEmpty(Address1) ? Address1 : string.Empty;
                // Checking the text built so far rather than Address1 gives the same result, since
                // that text is non-empty only when Address1 was.
                fullAddress = !string.IsNullOrEmpty(fullAddress) && !string.IsNullOrEmpty(Address2) ? fullAddress + ", " : fullAddress;
                fullAddress = !string.IsNullOrEmpty(Address2) ? fullAddress + Address2 : fullAddress;

                return fullAddress;
            }
        }

        /// <summary>
        /// Not stored. City and State are joined by ", ", and ZipCode follows after a space when
        /// anything precedes it: "Austin", "TX", "78701" gives "Austin, TX 78701". Only State and
        /// ZipCode give "TX 78701", and only ZipCode gives "78701".
        /// </summary>
        [NotMapped]
        public string CityAndState
        {
            get
            {
                string cityState = !string.IsNullOrEmpty(City) ? City : string.Empty;
                cityState = !string.IsNullOrEmpty(cityState) && !string.IsNullOrEmpty(State) ? cityState + ", " : cityState;
                cityState = !string.IsNullOrEmpty(State) ? cityState + State : cityState;
                // The space goes in only when text already exists and a zip follows, so a zip
                // alone has no leading space.
                cityState = !string.IsNullOrEmpty(cityState) && !string.IsNullOrEmpty(ZipCode) ? cityState + " " : cityState;
                cityState = !string.IsNullOrEmpty(ZipCode) ? cityState + ZipCode : cityState;

                return cityState;
            }
        }

        public static Job MapFromDto(EvveRelDTO.Job jobDto)
        {
            // If there is no Job on the Dto, return null. In some cases we first need to check if a work order has a Job
            // before we map the job info
            if (jobDto == null)
                return null;

            return new Job
            {
                JobCode = jobDto.JobCode,
                JobDescription = jobDto.JobDescription,
                Address1 = jobDto.Address1,
                Address2 = jobDto.Address2,
                City = jobDto.City,
                State = jobDto.State,
                ZipCode = jobDto.ZipCode,
                SiteCode = jobDto.SiteCode,
                Latitude = jobDto.Latitude,
                Longitude = jobDto.Longitude,
                WageRateLevel = jobDto.WageRateLevel,
                WorkStateTaxCode = jobDto.WorkStateTaxCode,
                WorkCountyTaxCode = jobDto.WorkCountyTaxCode,
                WorkLocalTaxCode = jobDto.WorkLocalTaxCode,
                WorkCompCode = jobDto.WorkCompCode,
                PhaseMask = jobDto.PhaseMask
            };
        }

        /// <summary>
        /// Mirrors MapFromDto: a null job gives a null DTO, so a missing job survives a round trip
        /// as null.
        /// </summary>
        public static EvveRelDTO.Job MapToDto(Job job)
        {
            if (job == null)
                return null;

            return new EvveRelDTO.Job
            {
                JobCode = job.JobCode,
                JobDescription = job.JobDescription,
                Address1 = job.Address1,
                Address2 = job.Address2,
                City = job.City,
                State = job.State,
                ZipCode = job.ZipCode,
                SiteCode = job.SiteCode,
                Latitude = job.Latitude,
                Longitude = job.Longitude,
                WageRateLevel = job.WageRateLevel,
                WorkStateTaxCode = job.WorkStateTaxCode,
                WorkCountyTaxCode = job.WorkCountyTaxCode,
                WorkLocalTaxCode = job.WorkLocalTaxCode,
                WorkCompCode = job.WorkCompCode,
                PhaseMask = job.PhaseMask
            };
        }
    }
}
