/*
 * Action a sync carries: Create (0, the default value), Edit or Delete.
 */
namespace IxroTra.Commons.Enums;

public enum SyncAction
{
    Create = 0,
    Edit = 1,
    Delete = 2
}
