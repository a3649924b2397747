/*
 * Project data parts a sync can name, numbered 1 to 8 after None.
 */
namespace IxroTra.Commons.Enums;

public enum ProjectSyncKey
{
    None = 0,
    CoreData = 1,
    Contacts = 2,
    Settings = 3,
    SpecSections = 4,
    Equipment = 5,
    Drawings = 6,
    Full = 7,
    IssueSettings = 8
}
