/*
 * Work order store that combines generic and sync operations with queries by technician, job site,
 * site or job codes and Guids. It also provides the next work order code and the Guids of new
 * orders not yet synced.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface IWorkOrderRepository : IRepository<WorkOrder>, ISyncableModelRepository<WorkOrder>
{
    /// <summary>
    /// This is the only synchronous member: it returns the status string directly, yet it still
    /// accepts a cancellation token.
    /// </summary>
    string GetStatusOfWorkOrder(Guid id, CancellationToken token = default);
    Task<WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default);
    Task<List<WorkOrder>> GetAllworkOrdersForTechnicianAsync(string techinicianCode, CancellationToken token = default);
    Task<Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default);
    Task<string> GetNextWorkOrderCode(CancellationToken token);
    Task<List<Guid>> GetNewWorkOrdersYetToSync(CancellationToken token);
    /// <summary>
    /// Takes the current work order's Guid and a site equipment code alongside the job site id.
    /// </summary>
    Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(string jobSiteId, Guid currentWorkOrderId,
        string siteEquipmentCode, CancellationToken token = default);
    Task<List<WorkOrder>> GetWorkOrdersAssignedToTechnician(string technicianCode, CancellationToken token);
    /// <summary>
    /// History can be fetched either by site or job code strings or by work order Guids, and both
    /// overloads require a token.
    /// </summary>
    Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<string> siteOrJobCodes, CancellationToken token);
    Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<Guid> workOrderIds, CancellationToken token);
    Task<bool> IsWorkOrderAssignedToTechnician(Guid workOrderId, CancellationToken token);
}
