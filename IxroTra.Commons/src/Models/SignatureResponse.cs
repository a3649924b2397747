namespace IxroTra.Commons.Models;

/// <summary>
/// The mobile API's answer to a posted signature: the signature it stored and its work order.
/// </summary>
public class SignatureResponse
{
    public Guid Id { get; set; }
    public Guid WorkOrderId { get; set; }
    public string Message { get; set; }
}
