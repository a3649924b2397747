/*
 * Outcome of a push; NotAttempted is 0, and so is the default value.
 */
namespace IxroTra.Commons.Enums;

public enum PushResultType
{
    NotAttempted = 0,
    Succeeded = 1,
    Failed = 2
}
