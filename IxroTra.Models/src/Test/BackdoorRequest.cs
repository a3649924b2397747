/*
 * Describes one data change: its DataChangeType, a string payload with its type name, and the
 * target entity table.
 */
namespace IxroTra.Models.Test
{
    public class BackdoorRequest
    {
        public DataChangeType ChangeType { get; set; }
        public string DataPayloadType { get; set; }
        public string DataPayload { get; set; }
        public string EntityTableName { get; set; }
    }
}
