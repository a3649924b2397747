using System;
using System.Collections.Generic;

namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// Navigation parameter keys for selection lists
    /// </summary>
    public struct SelectionListNavParams
    {
        /// <summary>
        /// which list type should be displayed
        /// </summary>
        public static readonly string ListType = "ListType";
        /// <summary>
        /// if single select, this is the initted items. if multi-select this is the list of thigns already selected
        /// </summary>
        public static readonly string InitialSelectedItems = "InitialSelectedItems";
        /// <summary>
        /// Indicates if the list is multi-slect
        /// </summary>
        public static readonly string IsMultiSelect = "IsMultiSelect";
        /// <summary>
        /// optional parameter
        /// </summary>
        public static readonly string ListParameter = "ListParameter";
        /// <summary>
        /// The complete set of items that can be selected (overrides all others)
        /// </summary>
        public static readonly string AvailableListItems = "AvailableListItems";
        /// <summary>
        /// Company Code
        /// </summary>
        public static readonly string CompanyCode = "CompanyCode";

        /// <summary>
        /// Work Order Cost Center Code
        /// </summary>
        public static readonly string WOCostCenterCode = "WOCostCenterCode";

        /// <summary>
        /// Parameter for list navigation 
        /// </summary>
        public static readonly string ListNavigationParameters = "ListNavigationParameters";

        /// <summary>
        /// Already selected technicians
        /// </summary>
        public static readonly string ExistingTechs = "ExistingTechs";

        /// <summary>
        /// The Job Code
        /// </summary>
        public static readonly string JobCode = "JobCode";

        /// <summary>
        /// The Maint Cost Type, eg Labor, Parts, etc
        /// </summary>
        public static readonly string CostType = "CostType";

        /// <summary>
        /// The single section string that is selected when we need to drill in to a list of child strings
        /// </summary>
        public static readonly string InitalPrimarySelectedItem = "InitalPrimarySelectedItem";

        /// <summary>
        /// The matching Work Order's Sequence Number for a given Work Order 
        /// </summary>
        public static readonly string WorkOrderId = "WorkOrderId";

        /// <summary>
        /// Work Order Code
        /// </summary>
        public static readonly string WorkOrderCode = "WorkOrderCode";

        /// <summary>
        /// Labor Id
        /// </summary>
        public static readonly string LaborId = "LaborId";

        /// <summary>
        /// Primary List Type
        /// </summary>
        public static readonly string PrimarySelectionListType = "PrimarySelectionListType";

        /// <summary>
        /// Is User Requested
        /// </summary>
        public static readonly string IsUserRequested = "IsUserRequested";

        /// <summary>
        /// SiteId
        /// </summary>
        public static readonly string SiteId = "SiteId";

        /// <summary>
        /// User Defined Number
        /// </summary>
        public static readonly string UserDefinedNumber = "UserDefinedNumber";

        /// <summary>
        /// AlphaValue
        /// </summary>
        public static readonly string AlphaValue = "AlphaValue";

        /// <summary>
        /// AlphaDescription
        /// </summary>
        public static readonly string AlphaDescription = "AlphaDescription";
    }
}
