using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    /// <summary>
    /// Version of the back office the device last synced with, stored in the Version table.
    /// </summary>
    [Table("Version")]
    public class BackendVersion : ISyncableModel
    {
        [Key]
        public string Version { get; set; }
    }
}
