/*
 * Display names and codes for server environments, in four groups: region names, deployment stage
 * names, two-letter country codes, and lower-case data-center tokens.
 */
namespace IxroTra.Commons.Constants
{
    public static class Environments
    {
        public const string NorthAmerica = "North America";
        public const string EMEA = "Europe, Middle East, and Africa (EMEA)";

        /// <summary>
        /// Short form of the EMEA region name; it and the full name are different strings and do
        /// not compare equal.
        /// </summary>
        public const string EMEA_Abbv = "EMEA";
        public const string Development = "Development";
        public const string QA = "Quality Assurance";
        public const string Automation = "Automation";
        public const string Staging = "Staging";
        public const string RQA = "Release QA";
        public const string Local = "Mobile localhost/Team develop";
        public const string Performance = "Performance";

        /// <summary>
        /// These match ISO 3166 two-letter country codes.
        /// </summary>
        public const string US = "US";
        public const string CA = "CA";
        public const string GB = "GB";
        public const string IE = "IE";
        public const string ZA = "ZA";
        public const string ZW = "ZW";
        public const string AU = "AU";

        /// <summary>
        /// Lower-case tokens, where the azure- pair mirrors west and east.
        /// </summary>
        public const string West = "west";
        public const string East = "east";
        public const string Azure_West = "azure-west";
        public const string Azure_East = "azure-east";
    }
}
