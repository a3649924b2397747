/*
 * Declares the Prism event-aggregator message types the app publishes and subscribes to:
 * authentication, background sync and post state, file download progress, and sync success or
 * failure for each entity. Each type is an empty subclass of PubSubEvent, either with no payload
 * or with one payload type such as a sync key, a work-order or site payload, or a domain object.
 * Subscribers choose an event by its class and receive its payload. SyncStateChanged is the one
 * value type defined here, and both the background sync event and the background post event carry
 * it.
 */
using Prism.Events;

using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.PubSubEvents;

public class AuthenticationSucceededEvent : PubSubEvent
{
}

/// <summary>
/// Read-only snapshot of sync or post activity; because it is a readonly struct, each publish
/// passes a copy that subscribers cannot change.
/// </summary>
public readonly struct SyncStateChanged
{
    public bool IsBusy { get; }
    public Type? SyncType { get; }

    public bool IsUserRequested { get; }
    /// <summary>
    /// Optional identifier of the item involved; it is typed as object, so subscribers must cast it
    /// to the key type they expect.
    /// </summary>
    public object? Id { get; }

    /// <summary>
    /// Id stays null when the caller passes none.
    /// </summary>
    public SyncStateChanged(bool isBusy, Type? syncType, bool isUserRequested, object? id = null)
    {
        IsBusy = isBusy;
        SyncType = syncType;
        IsUserRequested = isUserRequested;
        Id = id;
    }

    public override string ToString()
    {
        // The text always starts with BackgroundSyncChangedEvent, even when the value travels on
        // BackgroundPostStateChangedEvent, so log lines from both events share this prefix.
        return $"BackgroundSyncChangedEvent: isBusySyncing: {IsBusy} for syncType: {SyncType} (id: {Id}) (userRequested: {IsUserRequested})";
    }
}
/// <summary>
/// Carries SyncStateChanged values for background syncing; BackgroundPostStateChangedEvent below
/// carries the same struct for posting.
/// </summary>
public class BackgroundSyncChangedEvent : PubSubEvent<SyncStateChanged>
{
}

public class BackgroundPostStateChangedEvent : PubSubEvent<SyncStateChanged>
{
}

public class EntityPostResponseEvent : PubSubEvent<EntityPostStateChanged>
{
}

/// <summary>
/// Like every event here without a type argument, this carries no payload, so subscribers react to
/// the signal alone.
/// </summary>
public class LoginRequiredEvent : PubSubEvent { }

public class PaymentPostResponseEvent : PubSubEvent<Payment> { }

public class PostResponseEvent : PubSubEvent<EntityItemIdentifier>
{
}

/// <summary>
/// Failures carry a FailedSyncKey and successes carry a SyncKey, so failure handlers receive a
/// different key type.
/// </summary>
public class EnterpriseSyncFailedEvent : PubSubEvent<FailedSyncKey> { }

public class EnterpriseSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

/// <summary>
/// Carries a SyncKey, the same payload as the success events.
/// </summary>
public class GatewayTimedOutFailedfulEvent : PubSubEvent<SyncKey> { }
public class RfiSyncSuccessfulEvent : PubSubEvent<RfiSyncKey> { }
public class IssueSyncSuccessfulEvent : PubSubEvent<IssueSyncKey> { }
public class DrawingSyncSuccessfulEvent : PubSubEvent<DrawingSyncKey> { }
public class ProjectSyncSuccessfulEvent : PubSubEvent<ProjectSyncKey> { }
public class DailyLogSyncSuccessfulEvent : PubSubEvent<DailyLogSyncKey> { }

public class NavigationGridItemsSyncSuccessfulEvent : PubSubEvent<NavigationGridItemsSyncKey> { }

public class SubmittalSyncSuccessfulEvent : PubSubEvent<SubmittalSyncKey> { }
public class FilePathSuccessfulEvent : PubSubEvent<PathResult> { }

public class FileStreamSuccessfulEvent : PubSubEvent<StreamResult> { }

public class FileDeletedForSpaceEvent : PubSubEvent<Guid> { }
public class FileDownloadStartedEvent : PubSubEvent<Guid> { }
public class FileDownloadCompletedEvent : PubSubEvent<Guid> { }

//WORK ORDERS
public class SyncSuccessfulEvent<T> : PubSubEvent<SyncKey> { }

/// <summary>
/// SyncFailedEvent&lt;T&gt; carries T itself, while SyncSuccessfulEvent&lt;T&gt; above carries a
/// SyncKey whatever T is. Each closed type, such as SyncFailedEvent&lt;X&gt;, is a separate event
/// in the aggregator.
/// </summary>
public class SyncFailedEvent<T> : PubSubEvent<T> { }

public class RetryFailedEvent : PubSubEvent<RetrySyncInformation> { }

/// <summary>
/// Carries the deleted WorkOrder object itself, not a key.
/// </summary>
public class WorkOrderDeletedEvent : PubSubEvent<WorkOrder> { }

public class NotSyncingEvent : PubSubEvent { }

/// <summary>
/// Events for data that belongs to a work order carry WorkOrderSyncPayload, and events for shared
/// reference data carry a SyncKey.
/// </summary>
public class WorkOrderSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class BatchSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncKey> { }

public class LaborSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class TimekeepingSyncSuccessfulEvent : PubSubEvent<PayPeriod> { }

public class ProfileSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
public class StatusSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
public class CustomerSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
public class PayTypeSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
public class PayPeriodSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class NoteSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class MaterialSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class BillingCodeSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class TechnicianSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class DocumentSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class PhaseCostTypeSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class VersionSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class SignatureBillingSyncSuccessfulEvent : PubSubEvent<BillingHeader> { }

public class WarehouseSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
/// <summary>
/// The payload is a plain string, not a SyncKey.
/// </summary>
public class WarehouseItemSyncSuccessfulEvent : PubSubEvent<string> { }

public class PurchaseOrderSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class VendorSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class WorkOrderTypeSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class OtherChargesSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }
public class OtherChargesItemSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

//SiteEvents
public class SiteSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
/// <summary>
/// Events for data that belongs to a site carry SiteSyncPayload.
/// </summary>
public class SiteEquipmentSyncSuccessfulEvent : PubSubEvent<SiteSyncPayload> { }
public class SiteEquipmentTypeSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
public class HistorySyncSuccessfulEvent : PubSubEvent<SiteSyncPayload> { } 

public class ServiceContractSyncSuccessfulEvent : PubSubEvent<SiteSyncPayload> { }

//Eq events
public class CompanyEquipmentSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }
public class CompanyEquipmentItemSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
public class CustomItemSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }
public class CustomItemTemplateSyncSuccessfulEvent : PubSubEvent<SyncKey> { }


//task events
public class TaskSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }
public class TaskItemSyncSuccessfulEvent : PubSubEvent<SyncKey> { }

public class SiteContactsSyncSuccessfulEvent : PubSubEvent<SiteSyncPayload> { }

public class FormsSyncSuccessfulEvent : PubSubEvent<SiteSyncPayload> { }

/// <summary>
/// Carries no percentage value.
/// </summary>
public class InitialSyncPercentageChanged : PubSubEvent { }

public class HamburgerMenuOpened : PubSubEvent { }
public class HamburgerMenuClosed : PubSubEvent { }

public class InitialSyncFailedForAnEntity : PubSubEvent { }
public class AssignmentListChanged : PubSubEvent { }

public class SiteEquipmentMakeSyncSuccessfulEvent : PubSubEvent<SyncKey> { }
/// <summary>
/// Carries the synced StripeConnectAccountStatus object.
/// </summary>
public class StripeConnectAccountStatusSyncSuccessfulEvent : PubSubEvent<StripeConnectAccountStatus> { }

public class PaymentSyncSuccessfulEvent : PubSubEvent<WorkOrderSyncPayload> { }

public class PaymentStatusCheckSuccessfulEvent: PubSubEvent<Payment> { }
/// <summary>
/// Carries an AlertMessage with an optional title and optional message text.
/// </summary>
public class UpgradeRequiredEvent : PubSubEvent<AlertMessage> { }
