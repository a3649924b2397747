/*
 * Parts of a navigation grid item a sync can name; None is 0.
 */
namespace IxroTra.Commons.Enums;

public enum NavigationGridItemsSyncKey
{
    None = 0,
    RootData = 1,
    Contents = 2,
    Comments = 3,
    ActivityLogs = 4
}
