/*
 * Issue data parts a sync can name, with None as 0.
 */
namespace IxroTra.Commons.Enums;

public enum IssueSyncKey
{
    None = 0,
    IssueList = 1,
    CoreData = 2,
    RelatedRecords = 3,
    Comments = 4
}
