/*
 * Holds a company's markup table for one markup code: a markup type, an optional start and end
 * date, and ten numbered maximum cost levels with ten numbered markup values.
 */
namespace EvveRelDTO
{
    public class MaterialMarkup
    {
        public string CompanyCode { get; set; }

        public string MarkupCode { get; set; }

        public string MarkupType { get; set; }

        /// <summary>
        /// Both dates are nullable, so either bound of the date range may be absent.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The levels and values are fixed, separate properties numbered 1 to 10, not a collection,
        /// so changing the number of tiers means adding or removing properties in both groups.
        /// </summary>
        public decimal MaximumCostLevel1 { get; set; }

        public decimal MaximumCostLevel2 { get; set; }

        public decimal MaximumCostLevel3 { get; set; }

        public decimal MaximumCostLevel4 { get; set; }

        public decimal MaximumCostLevel5 { get; set; }

        public decimal MaximumCostLevel6 { get; set; }

        public decimal MaximumCostLevel7 { get; set; }

        public decimal MaximumCostLevel8 { get; set; }

        public decimal MaximumCostLevel9 { get; set; }

        public decimal MaximumCostLevel10 { get; set; }

        public decimal MarkupValue1 { get; set; }

        public decimal MarkupValue2 { get; set; }

        public decimal MarkupValue3 { get; set; }

        public decimal MarkupValue4 { get; set; }

        public decimal MarkupValue5 { get; set; }

        public decimal MarkupValue6 { get; set; }

        public decimal MarkupValue7 { get; set; }

        public decimal MarkupValue8 { get; set; }

        public decimal MarkupValue9 { get; set; }

        public decimal MarkupValue10 { get; set; }
    }
}
