/*
 * Holds only None (0), so any other cast value has no name.
 */
namespace IxroTra.Commons.Enums;

public enum MetaDataSyncKey
{
    None = 0,
}
