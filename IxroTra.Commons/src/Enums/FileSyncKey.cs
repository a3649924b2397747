/*
 * Outcome of a file sync: None (0), Completed or Failed.
 */
namespace IxroTra.Commons.Enums;

public enum FileSyncKey
{
    None = 0,
    Completed = 1,
    Failed = 2
}
