using IxroTra.Commons.Enums;
using IxroTra.Models;
using IxroTra.Strings;
using Microsoft.Maui.Graphics;

namespace IxroTra.Commons.Models;

/// <summary>
/// One record that is waiting to be pushed or whose push failed, as the currently-syncing list
/// shows it: the record itself, its parent, the texts of its row and what the push will do.
/// </summary>
public class SyncingEntity
{
    public OfflineModelBase Entity { get; }
    public string EntityId { get; }
    public object ParentId { get; }
    public string ParentIdString => ParentId?.ToString();
    public SyncableEntityType EntityType { get; }
    public bool IsSynced { get; }

    public string Title { get; }
    public string SubTitle { get; }
    public string WorkOrderInfo { get; }
    public DateTimeOffset? ServerLastModified { get; }

    /// <summary>
    /// Deleted records are pushed as deletes; a record the server never stamped is a create.
    /// </summary>
    public SyncAction Action { get; }
    public string ActionText { get; }
    public bool IsErrored { get; }
    public string ErrorMessage { get; }
    public string TagText { get; }
    public Color TagColor { get; }
    public string DiscardButtonText { get; }

    /// <param name="title">first line of the row</param>
    /// <param name="uniqueId">second line, for example a date or a description</param>
    /// <param name="subTitle">the parent work order or site the record belongs to</param>
    public SyncingEntity(OfflineModelBase entity, object id, object parentId, string title, string uniqueId, string subTitle,
        bool isSynced, SyncableEntityType syncableEntityType, DateTimeOffset? serverLastModified = null, string errorMessageButtonText = null)
    {
        Entity = entity;
        EntityId = id?.ToString();
        ParentId = parentId;
        Title = title;
        SubTitle = uniqueId;
        WorkOrderInfo = subTitle;
        IsSynced = isSynced;
        EntityType = syncableEntityType;
        ServerLastModified = serverLastModified;

        if (entity != null && (entity.IsDeleted || entity.IsSoftDelete))
            Action = SyncAction.Delete;
        else if (!serverLastModified.HasValue || serverLastModified.Value == DateTimeOffset.MinValue)
            Action = SyncAction.Create;
        else
            Action = SyncAction.Edit;

        ActionText = Action switch
        {
            SyncAction.Delete => IxroTraLocalization.DeletingRecord,
            SyncAction.Edit => IxroTraLocalization.UpdatingRecord,
            _ => IxroTraLocalization.WaitingToSync
        };

        IsErrored = entity != null && entity.SyncErrorCode != 0;
        ErrorMessage = IsErrored ? IxroTraLocalization.SyncErrorMessage + entity.SyncErrorMessage : string.Empty;
        TagText = IsErrored ? IxroTraLocalization.Failed : IxroTraLocalization.Pending;
        TagColor = IsErrored ? Colors.Red : Colors.Orange;
        DiscardButtonText = string.IsNullOrEmpty(errorMessageButtonText) ? IxroTraLocalization.Discard_AllCaps : errorMessageButtonText;
    }
}
