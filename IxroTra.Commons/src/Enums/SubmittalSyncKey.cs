/*
 * Submittal data parts a sync can name, numbered 1 to 5 after None.
 */
namespace IxroTra.Commons.Enums;

public enum SubmittalSyncKey
{
    None = 0,
    Submittals = 1,
    CoreData = 2,
    Attachments = 3,
    Comments = 4,
    RelatedRecords = 5
}
