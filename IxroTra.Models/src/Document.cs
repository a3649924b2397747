/*
 * Records a file attached to a work order, stored locally with change-notifying setters that skip
 * equal values. MapFromDto and MapToDto move the metadata to and from the server DTO without file
 * content. DocumentUpload extends the record for sending: its MapToDto reads the file at a given
 * path from disk and embeds it as a Base64 string.
 */
using System;
using EvveRelDTO;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("Document")]
    public class Document : OfflineModelBase
    {
        private Guid id;
        /// <summary>
        /// Primary key of the local Document table.
        /// </summary>
        [Key]
        public Guid Id
        {
            get => id;
            set
            {
                if (id == value)
                    return;
                id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        private string filename;
        public string Filename
        {
            get => filename;
            set
            {
                if (string.Equals(filename, value, StringComparison.Ordinal))
                    return;
                filename = value;
                NotifyPropertyChanged(nameof(Filename));
            }
        }

        private string description;
        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                    return;
                description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        private DateTime creationDateTime;
        public DateTime CreationDateTime
        {
            get => creationDateTime;
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so the same instant
                // labelled local and then UTC raises no notification.
                if (DateTime.Equals(creationDateTime, value))
                    return;
                creationDateTime = value;
                NotifyPropertyChanged(nameof(CreationDateTime));
            }
        }

        private Guid workOrderId;
        public Guid WorkOrderId
        {
            get => workOrderId;
            set
            {
                if (workOrderId == value)
                    return;
                workOrderId = value;
                NotifyPropertyChanged(nameof(WorkOrderId));
            }
        }

        private WorkOrder workOrder;
        [ForeignKey("WorkOrderId")]
        public WorkOrder WorkOrder
        {
            get => workOrder;
            set
            {
                if (Equals(workOrder, value))
                    return;
                workOrder = value;
                NotifyPropertyChanged(nameof(WorkOrder));
            }
        }

        /// <summary>
        /// Defaults to true. MapFromDto overrides it through its isSynced argument.
        /// </summary>
        private bool isSynced = true;
        public bool IsSynced
        {
            get => isSynced;
            set
            {
                if (isSynced == value)
                    return;
                isSynced = value;
                NotifyPropertyChanged(nameof(IsSynced));
            }
        }

        private bool formTemplate;
        /// <summary>
        /// True when the document is the file of a form template.
        /// </summary>
        public bool FormTemplate
        {
            get => formTemplate;
            set
            {
                if (formTemplate == value)
                    return;
                formTemplate = value;
                NotifyPropertyChanged(nameof(FormTemplate));
            }
        }

        /// <summary>
        /// Starts false and is not set by MapFromDto, so every document mapped from the server
        /// begins as not downloaded.
        /// </summary>
        private bool isDownloaded = false;
        public bool IsDownloaded
        {
            get => isDownloaded;
            set
            {
                if (isDownloaded == value)
                    return;
                isDownloaded = value;
                NotifyPropertyChanged(nameof(IsDownloaded));
            }
        }

        /// <summary>
        /// isSynced defaults to true, and callers mapping a locally pending document can pass
        /// false. LastModified and ServerLastModified both take the DTO's LastModified.
        /// </summary>
        public static Document MapFromDto(EvveRelDTO.Document documentDto, bool isSynced = true)
            => new Document
            {
                Id = documentDto.Id,
                WorkOrderId = documentDto.WorkOrderId,
                Filename = documentDto.Filename,
                Description = documentDto.Description,
                CreationDateTime = documentDto.CreateDateTime,
                FormTemplate = documentDto.FormTemplate,
                IsSynced = isSynced,
                IsDeleted = documentDto.Deleted,
                SyncErrorCode = documentDto.SyncErrorCode,
                SyncErrorMessage = documentDto.SyncErrorMessage,
                LastModified = documentDto.LastModified,
                ServerLastModified = documentDto.LastModified,
            };

        /// <summary>
        /// Sends metadata only. No file content, sync flags or error fields are included.
        /// </summary>
        public static EvveRelDTO.Document MapToDto(Document document) => new EvveRelDTO.Document
        {
            Id = document.Id,
            WorkOrderId = document.WorkOrderId,
            Filename = document.Filename,
            Description = document.Description,
            CreateDateTime = document.CreationDateTime,
            FormTemplate = document.FormTemplate,
            Deleted = document.IsDeleted,
            LastModified = document.LastModified
        };
    }

    /// <summary>
    /// Document variant for uploads that adds a File string with the same change-notifying setter
    /// pattern.
    /// </summary>
    public class DocumentUpload : Document
    {
        private string file;

        public string File
        {
            get => file;
            set
            {
                if (string.Equals(file, value, StringComparison.Ordinal))
                    return;
                file = value;
                NotifyPropertyChanged(nameof(File));
            }
        }

        /// <summary>
        /// Takes any Document plus a path. A null or empty path gives an empty File; otherwise the
        /// file is read and Base64-encoded, which throws if the path does not exist.
        /// </summary>
        public static EvveRelDTO.DocumentUpload MapToDto(Document document, string filePath) => new EvveRelDTO.DocumentUpload
        {
            Id = document.Id,
            WorkOrderId = document.WorkOrderId,
            Filename = document.Filename,
            Description = document.Description,
            CreateDateTime = document.CreationDateTime,
            FormTemplate = document.FormTemplate,
            Deleted = document.IsDeleted,
            File = string.IsNullOrEmpty(filePath)?string.Empty:ImageToBase64(filePath),
            LastModified = document.LastModified
        };

        /// <summary>
        /// Opens the file with FileMode.Open, which throws if it is missing, and sizes the buffer
        /// to the stream length. The stream is disposed when the using block ends.
        /// </summary>
        public static string ImageToBase64(string _imagePath)
        {
            using (FileStream fs = new FileStream(_imagePath, FileMode.Open))
            {
                byte[] filebytes = new byte[fs.Length];
                int length = (Int32)fs.Length;
                int count;  
                int sum = 0;
                // Read may return fewer bytes than requested, so the loop continues from offset
                // sum. For a 10,000-byte file, a first read of 4,096 leaves length at 5,904 for
                // the next pass. A zero return ends the loop early.
                while (length > 0)
                {
                    count = fs.Read(filebytes, sum, length);
                    if (count == 0)
                        break;
                    sum += count;
                    length -= count;
                }
                // The output is 4 × ceil(n / 3) characters, so 10,000 bytes encode to 13,336.
                return Convert.ToBase64String(filebytes);
            }
        }
    }
}
