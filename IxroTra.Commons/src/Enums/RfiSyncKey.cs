/*
 * Rfi data parts a sync can name, numbered 1 to 6 after None.
 */
namespace IxroTra.Commons.Enums;

public enum RfiSyncKey
{
    None = 0,
    Rfis = 1,
    CoreData = 2,
    Responses = 3,
    Attachments = 4,
    Comments = 5,
    RelatedRecords = 6
}
