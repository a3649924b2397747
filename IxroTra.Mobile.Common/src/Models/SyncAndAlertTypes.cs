/*
 * Shared types for sync bookkeeping and alerts: the entity kind, action and outcome of a sync,
 * alert button roles, media error codes, and a read-only authentication result.
 */
namespace IxroTra.Mobile.Common.Models
{
    using System;

    using IxroTra.Mobile.Common.Services;
    using IxroTra.Mobile.Common.Enums;

    public enum AlertButtonType
    {
        Primary,
        Secondary,
        Cancel
    }

    /// <summary>
    /// Every member is get-only, so holders of this interface can read a login outcome but cannot
    /// alter it through it.
    /// </summary>
    public interface IAuthResult
    {
        Guid LoginId { get; }
        string UserName { get; }
        bool Success { get; }
        string Error { get; }
        AuthenticationToken AuthenticationToken { get; }
    }
    public enum MediaErrorCode
    {
        None,
        ExceededSize,
        Other
    }
    public enum SyncAction
    {
        Create,
        Edit,
        Delete
    }
    public enum SyncResult
    {
        Loading,
        Completed,
        Failed,
        Hidden
    }
    public enum SyncableEntityType
    {
        Unknown,
        WorkOrder,
        Note,
        Rfi,
        Project,
        Document,
        Labor,
        Signature,
        Material,
        PurchaseOrder,
        OtherCharges,
        SiteEquipment,
        CustomItem,
        Task
    }
}
