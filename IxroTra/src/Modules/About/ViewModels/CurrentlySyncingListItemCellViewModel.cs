/*
 * Wraps one SyncingEntity as a list cell: the constructor copies its display fields into plain
 * properties and keeps the entity itself, and Dispose releases that reference.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using IxroTra.Commons.Models;
using System;

namespace IxroTra.Modules.About.ViewModels
{
    public class CurrentlySyncingListItemCellViewModel : ObservableObject, IDisposable
    {

        public string WorkOrderInfo { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public SyncableEntityType EntityType { get; set; }
        public bool IsErrored { get; set; }
        public string ActionText { get; set; }
        public string ErrorMessage { get; set; }
        public string TagText { get; set; }
        public Color TagColor { get; set; }
        /// <summary>
        /// Only the constructor assigns it, and Dispose clears it.
        /// </summary>
        public SyncingEntity SyncingEntity { get; private set; }
        public string DiscardButtonText { get; set; }

        public CurrentlySyncingListItemCellViewModel(SyncingEntity syncingEntity)
        {
            // With a null entity every property keeps its default: null strings and color, false
            // IsErrored, and the enum's default value.
            if (syncingEntity != null)
            {
                // Values are copied once, so later changes to the entity do not reach these
                // properties, and their setters raise no change notification.
                SyncingEntity = syncingEntity;
                WorkOrderInfo = syncingEntity.WorkOrderInfo;
                Title = syncingEntity.Title;
                SubTitle = syncingEntity.SubTitle;
                EntityType = syncingEntity.EntityType;
                IsErrored = syncingEntity.IsErrored;
                ActionText = syncingEntity.ActionText;
                ErrorMessage = syncingEntity.ErrorMessage;
                TagText = syncingEntity.TagText;
                TagColor = syncingEntity.TagColor;
                DiscardButtonText = syncingEntity.DiscardButtonText;
            }
        }

        public void Dispose()
        {
            // Only the entity reference is cleared; the copied display values remain.
            SyncingEntity = null;
        }
    }
}
