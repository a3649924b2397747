/*
 * Holds one note of a work order as a change-tracked row and maps it to and from the server's Note
 * DTO, with NoteId standing for the DTO's Id. Setters pass through SetProperty, so changed values
 * are recorded and announced. MapFromDto builds a synced row whose local and server timestamps
 * match. CreateNewNote builds an empty note on the device and queues it with MarkForSending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// The rich-text note of one category on a work order, keyed by NoteId.
    /// </summary>
    [Table(nameof(Note))]
    public class Note : OfflineModelBase
    {
        private Guid _noteId;
        private Guid _workOrderId;
        private WorkOrder _workOrder;
        private string _noteCategory;
        private string _noteRichText;
        private bool _isSynced = true;

        [Key]
        public Guid NoteId
        {
            get => _noteId;
            set => SetProperty(ref _noteId, value);
        }

        public Guid WorkOrderId
        {
            get => _workOrderId;
            set => SetProperty(ref _workOrderId, value);
        }

        public string NoteCategory
        {
            get => _noteCategory;
            set => SetProperty(ref _noteCategory, value);
        }

        public string NoteRichText
        {
            get => _noteRichText;
            set => SetProperty(ref _noteRichText, value);
        }

        /// <summary>
        /// Navigation resolved through WorkOrderId. Neither mapper sets or reads it, so only the
        /// Guid goes to and from the DTO.
        /// </summary>
        [ForeignKey(nameof(WorkOrderId))]
        public WorkOrder WorkOrder
        {
            get => _workOrder;
            set => SetProperty(ref _workOrder, value);
        }

        /// <summary>
        /// Starts true, so notes mapped from the server count as synced; CreateNewNote sets it false.
        /// </summary>
        public bool IsSynced
        {
            get => _isSynced;
            set => SetProperty(ref _isSynced, value);
        }

        public static Note MapFromDto(Dto.Note noteDto)
            => new Note
            {
                NoteId = noteDto.Id,
                WorkOrderId = noteDto.WorkOrderId,
                NoteCategory = noteDto.NoteCategory,
                NoteRichText = noteDto.NoteRichText,
                IsSynced = true,
                IsDeleted = noteDto.Deleted,
                LastModified = noteDto.LastModified,
                ServerLastModified = noteDto.LastModified,
                SyncErrorCode = noteDto.SyncErrorCode,
                SyncErrorMessage = noteDto.SyncErrorMessage
            };

        /// <summary>
        /// Sends the key, work order, category, text, Deleted flag and LastModified; IsSynced,
        /// ServerLastModified and the sync-error fields stay local.
        /// </summary>
        public static Dto.Note MapToDto(Note note)
            => new Dto.Note
            {
                Id = note.NoteId,
                WorkOrderId = note.WorkOrderId,
                NoteCategory = note.NoteCategory,
                NoteRichText = note.NoteRichText,
                Deleted = note.IsDeleted,
                LastModified = note.LastModified
            };

        /// <summary>
        /// An empty note of the category for a work order made on the device, unsynced and queued
        /// for the next sync.
        /// </summary>
        public static Note CreateNewNote(string noteCategory, Guid workOrderId)
        {
            // NoteRichText starts as string.Empty, not null. The empty string differs from the
            // null field default, so SetProperty records it and the text is sent as empty rather
            // than missing. IsSynced = false differs from the true default and is recorded too.
            var note = new Note
            {
                NoteId = Guid.NewGuid(),
                WorkOrderId = workOrderId,
                NoteCategory = noteCategory,
                NoteRichText = string.Empty,
                LastModified = DateTime.UtcNow,
                IsSynced = false
            };
            note.MarkForSending();
            return note;
        }
    }
}
