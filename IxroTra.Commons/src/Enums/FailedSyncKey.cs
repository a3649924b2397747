/*
 * Codes for why a sync failed. Offline through SyncDelayNotMet use small values 1 to 6, while
 * BadRequest, Conflict, Gone, PreconditionFailed, RequestEntityTooLarge and GatewayTimedout carry
 * the HTTP status numbers 400, 409, 410, 412, 413 and 504.
 */
namespace IxroTra.Commons.Enums;

public enum FailedSyncKey
{
    None = 0,
    Offline = 1,
    NotFound = 2,
    UnAuthorized = 3,
    Forbidden = 4,    
    ErrorOccured = 5,
    SyncDelayNotMet = 6,
    BadRequest =  400,
    Conflict = 409,
    Gone = 410,
    PreconditionFailed = 412,
    GatewayTimedout = 504,
    UpgradeRequired = 526,
    RequestEntityTooLarge = 413,
    // Names the callers use: other names of the members above, then new members.
    RestApiFailed = 527,
    /// <summary>
    /// An alias has its target's value, so a switch with cases for both Offline and NoInternet will
    /// not compile.
    /// </summary>
    NoInternet = Offline,
    Network = Offline,
    TimeOut = GatewayTimedout,
    ServerError = ErrorOccured,
    AuthenticationFailed = UnAuthorized,
    IsAlreadyPresent = 528,
    RecordClassification = 529,
    StripeConnectAccountStatus = 530,
}
