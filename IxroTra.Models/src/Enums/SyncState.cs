/*
 * Sync results; OK is zero, so a default SyncState reads as OK.
 */
namespace IxroTra.Models.Enums
{
    public enum SyncState { OK, NotAuthorized, NotFound, Error }
}
