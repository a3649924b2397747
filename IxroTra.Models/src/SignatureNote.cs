using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    /// <summary>
    /// A categorised rich-text note attached to a signature.
    /// </summary>
    [Table("SignatureNote")]
    public class SignatureNote
    {
        [Key]
        public Guid LocalId { get; set; }

        public string NoteCategory { get; set; }

        public string NoteRichText { get; set; }

        /// <summary>
        /// The signature the note belongs to; null while it is not stored with one.
        /// </summary>
        public Guid? SignatureId { get; set; }

        /// <summary>
        /// Only the category and text are sent. LocalId stays on the device.
        /// </summary>
        public static EvveRelDTO.SignatureNote MapToDto(SignatureNote signatureNote)
        {
            var result = new EvveRelDTO.SignatureNote
            {
                NoteCategory = signatureNote.NoteCategory,
                NoteRichText = signatureNote.NoteRichText
            };

            return result;
        }
    }
}
