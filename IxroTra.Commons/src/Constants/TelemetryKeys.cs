/*
 * Names for telemetry: a nested set of module names, then the property and event names attached to
 * tracked events, such as device, enterprise, item details, attachment totals, database versions
 * and push results. Every value comes from nameof, so what gets recorded is the identifier text
 * exactly as written.
 */
namespace IxroTra.Commons.Constants
{
	public static class TelemetryKeys
	{
		/// <summary>
		/// Module names are nested under Modules, so callers write
		/// TelemetryKeys.Modules.WorkOrderModule, and only the last identifier becomes the value.
		/// </summary>
		public class Modules
		{
			public const string Common = nameof(Common);

			public const string WorkOrderModule = nameof(WorkOrderModule);

			public const string Navigation = nameof(Navigation);

			public const string DocsImagesModule = nameof(DocsImagesModule);

			public const string NotesModule = nameof(NotesModule);

			public const string MaterialModule = nameof(MaterialModule);

			public const string PurchaseOrderModule = nameof(PurchaseOrderModule);

			public const string OtherChargesModule = nameof(OtherChargesModule);

			public const string HistoryModule = nameof(HistoryModule);

			public const string TaskModule = nameof(TaskModule);

			public const string CustomItemModule = nameof(CustomItemModule);
		}

		public const string DeviceType = nameof(DeviceType);
		public const string DataCenter = nameof(DataCenter);
		/// <summary>
		/// The recorded key keeps this identifier's spelling, since nameof copies it; renaming the
		/// field would record new telemetry under a different key from the old.
		/// </summary>
		public const string CurrentEnterpiseId = nameof(CurrentEnterpiseId);
		public const string CurrentEnterpriseRegion = nameof(CurrentEnterpriseRegion);
		public const string ResumedState = nameof(ResumedState);
		public const string ClientId = nameof(ClientId);
		public const string Enterprise = nameof(Enterprise);
		public const string BusinessUnitId = nameof(BusinessUnitId);
		public const string ProjectId = nameof(ProjectId);
		public const string DateDue = nameof(DateDue);
		public const string ItemClientId = nameof(ItemClientId);
		public const string AttachmentCount = nameof(AttachmentCount);
		/// <summary>
		/// A byte total rather than a count, unlike AttachmentCount above.
		/// </summary>
		public const string TotalAttachmentSizeInBytes = nameof(TotalAttachmentSizeInBytes);
		public const string PreviousDatabaseVersion = nameof(PreviousDatabaseVersion);
		public const string NewDatabaseVersion = nameof(NewDatabaseVersion);
		public const string HamburgerMenu = nameof(HamburgerMenu);
		public const string NavigationFooter = nameof(NavigationFooter);
		/// <summary>
		/// Opened and Closed are separate keys rather than one state value.
		/// </summary>
		public const string Opened = nameof(Opened);
		public const string Closed = nameof(Closed);
		public const string ResponsibleParty = nameof(ResponsibleParty);
		public const string AssignedTo = nameof(AssignedTo);
		public const string Title = nameof(Title);
		public const string Description = nameof(Description);
		public const string PushError = nameof(PushError);
		public const string PushSuccess = nameof(PushSuccess);
	}
}
