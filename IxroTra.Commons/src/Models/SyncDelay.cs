/*
 * Default per-entity sync delays in seconds, all settable. They range from zero for signature
 * billing up to 86,400 seconds, one day, for entities such as profiles, pay periods, warehouses
 * and vendors.
 */
namespace IxroTra.Commons.Models;

public class SyncDelay
{
	public int EnterpriseSyncDelaySeconds { get; set; } = 300; //5 mins
	public int WorkOrderSyncDelaySeconds { get; set; } = 60; //1 min
	public int CustomerSyncDelaySeconds { get; set; } = 60; //1 min
	public int WorkOrderDetailSyncDelaySeconds { get; set; } = 30; //half min
	public int LaborSyncDelaySeconds { get; set; } = 30; //half min
	/// <summary>
	/// 60 * 60 * 24 is 86,400 seconds, and every day-long default below uses the same product.
	/// </summary>
	public int ProfileSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int NoteSyncDelaySeconds { get; set; } = 60; //1 minute
	public int DocumentSyncDelaySeconds { get; set; } = 60; //1 minute
	/// <summary>
	/// Pay types, billing codes, technicians and site contacts all share this 600-second default.
	/// </summary>
	public int PayTypeSyncDelaySeconds { get; set; } = 600; //10 minutes
	public int PayPeriodSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int BillingCodeSyncDelaySeconds { get; set; } = 600; //10 minutes
	public int TimekeepingSyncDelaySeconds { get; set; } = 30; //30 seconds
	public int TechnicianSyncDelaySeconds { get; set; } = 600;//10 minutes
	public int PhaseSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int VersionSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day

	public int WarehouseSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int WarehouseItemsSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day

	/// <summary>
	/// Zero is the only default in this class that is not positive.
	/// </summary>
	public int SignatureBillingSyncDelaySeconds { get; set; } = 0; //no delay
	public int MaterialSyncDelaySeconds { get; set; } = 30; //30 seconds
	public int PurchaseOrderSyncDelaySeconds { get; set; } = 30;//30 seconds
	public int VendorSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int SiteSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int WorkOrderTypeSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int OtherChargesSyncDelaySeconds { get; set; } = 60; //1 minute
	public int OtherChargeItemSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int SiteEquipmentSyncDelaySeconds { get; set; } = 30; //30 seconds
	public int SiteEquipmentTypeSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	/// <summary>
	/// History waits 120 seconds while child history waits 60, so child history defaults to half
	/// the delay.
	/// </summary>
	public int HistorySyncDelaySeconds { get; set; } = 120; //2 minutes
	public int ChildHistorySyncDelaySeconds { get; set; } = 60; //1 minute
	public int CompanyEquipmentSyncDelaySeconds { get; set; } = 30; // 1/2 minute
	public int CompanyEquipmentItemSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int TaskSyncDelaySeconds { get; set; } = 120; // 2 minutes
	public int TaskItemSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	/// <summary>
	/// 120 seconds, two minutes, matching the task and history defaults.
	/// </summary>
	public int CustomItemSyncDelaySeconds { get; set; } = 120;
	/// <summary>
	/// 86,400 seconds, one day, matching the other template and item defaults.
	/// </summary>
	public int CustomItemTemplateSyncDelaySeconds { get; set; } = 60 * 60 * 24;
	public int SiteContactsSyncDelaySeconds { get; set; } = 600; //10 minutes
	public int FormsSyncDelaySeconds { get; set; } = 300; // 5 minutes
	public int MaterialMarkupSyncDelaySeconds { get; set; } = 60 * 60 * 24; //1 day
	public int PaymentsSyncDelaySeconds { get; set; } = 60; //1 minute
}
