/*
 * Path segments and relative paths the client uses to address resources on the mobile back end;
 * most are single lower-camel-case segments. One entry is a complete relative path with its own
 * query, and two constants share the same segment.
 */
namespace IxroTra.Commons.Constants
{
    public static class MobileBackend
    {
        public const string Api = "api";
        public const string WorkItems = "workitems";
        public const string Enterprises = "enterprises";
        public const string Projects = "projects";
        public const string BusinessUnits = "businessUnits";
        public const string Companies = "companies";
        public const string Contacts = "contacts";
        public const string Responses = "responses";
        public const string Attachments = "attachments";
        public const string Comments = "comments";
        public const string DocTypes = "documentTypes";
        public const string SpecSections = "specSections";
        public const string StatusCodes = "statusCodes";
        /// <summary>
        /// A full relative path with an OData $select query that limits each enterprise to its Id
        /// and Name; unlike the others it already carries a query string, so any segment appended
        /// after it would land inside the query.
        /// </summary>
        public const string DetailedEnterprises = "Platform/EnterpriseMgmt/1.0/odata/Enterprises?$select=Id,Name";
        public const string Version = "version";
        /// <summary>
        /// The value is the bare word items rather than warehouseItems.
        /// </summary>
        public const string Warehouses = "warehouses";
        public const string WarehouseItems = "items";
        public const string ActivityLogs = "activityLogs";
        public const string Organizations = "organizations";
        public const string CustomResourceStrings = "customresourcestrings";
        public const string RelatedRecords = "relatedrecords";
        public const string Technicians = "technicians";
        public const string Profile = "profile";
        public const string PayType = "payTypes";
		public const string Vendors = "vendors";
		/// <summary>
		/// Types and SiteEquipmentType both hold "types", so only the surrounding path tells the
		/// two apart.
		/// </summary>
		public const string Types = "types";
		public const string OtherChargeItems = "otherChargeItems";
		public const string SiteEquipmentType = "types";
		public const string CompanyEquipmentItems = "companyEquipmentItems";
		public const string TaskItems = "taskItems";
		public const string CustomItemOptions = "customItemOptions";
		public const string CustomItemTemplates = "customItemTemplates";
		public const string SiteContacts = "siteContacts";
		public const string MaterialMarkups = "materialMarkups";
		public const string Forms = "forms";
		public const string Payments = "payments";
		public const string AccountStatus = "accountStatus";
		public const string MakePayment = "makePayment";
		public const string SiteEquipmentMakeModel = "makeModel";
		public const string SiteServiceContracts = "serviceContracts";
		public const string PaymentStatus = "paymentStatus";
		public const string PaymentLink = "paymentLink";
	}
}
