namespace IxroTra.Commons.Enums;

/// <summary>
/// Values are implicit, starting at 0, so reordering the members changes them.
/// </summary>
public enum PaymentStatus
{
    PAYMENT_INITIATED,
    PAYMENT_COMPLETED,
    PAYMENT_FAILED,
    PAYMENT_EXPIRED,
    // Names the callers use: other names of the members above, then new members.
    PaymentInitiated = PAYMENT_INITIATED,
    PaymentCompleted = PAYMENT_COMPLETED,
    Initiated = PAYMENT_INITIATED,
}
