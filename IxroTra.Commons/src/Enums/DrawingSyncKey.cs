/*
 * Enumerates drawing data kinds with fixed int values; None is 0.
 */
namespace IxroTra.Commons.Enums;

public enum DrawingSyncKey
{
    None = 0,
    Drawings = 1,
    CoreData = 2,
    Versions = 3,
    VersionsAll = 4,
    Disciplines = 5,
    Sets = 6,
    Revisions = 7,
    Blobs = 8
}
