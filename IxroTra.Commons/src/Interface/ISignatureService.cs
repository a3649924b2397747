/*
 * Supports signing off a work order by reading its SignatureInformation and purchase orders,
 * checking whether it is a job work order, deleting an other charge and inserting the signed
 * details.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ISignatureService
{
    Task<SignatureInformation> GetSignatureInformation(Guid workOrderId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes the signature as a base64 string together with contact and email text, total taxes,
    /// and flags for pricing and PO note visibility, and returns an int.
    /// </summary>
    Task<int> InserSignatureDetail(List<SignatureNote> notes, List<SignatureDetail> signatureDetail,
        DateTime dateTimeOfConfirmation,
        Guid workOrderId, string contactNameForDisplay, string customerEmailForDisplay, double totalTaxes,
        string base64Signature, bool pricingVisibility, bool showPoNotes,
        CancellationToken cancellationToken = default);
    Task<List<PurchaseOrder>> GetPurchaseOrders(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default);
    Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default);
}
