/*
 * Declares WorkOrder storage on IRepository and ISyncableModelRepository, with reads by
 * technician, job site and history, next-code generation, a default phase lookup and a sync query
 * that returns Guids. Every member except GetStatusOfWorkOrder returns a Task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.ClientSdk;
using System.Collections;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    public interface IWorkOrderRepository : IRepository<WorkOrder>, ISyncableModelRepository<WorkOrder>
	{
        /// <summary>
        /// The one synchronous member: it returns a string directly, so callers wait for it to
        /// finish even though it takes a token.
        /// </summary>
        string GetStatusOfWorkOrder(Guid id, CancellationToken token = default(CancellationToken));

        Task<IxroTra.Models.WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<List<WorkOrder>> GetAllworkOrdersForTechnicianAsync(string techinicianCode, CancellationToken token = default(CancellationToken));
        Task<Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<string> GetNextWorkOrderCode(CancellationToken token);
        Task<List<Guid>> GetNewWorkOrdersYetToSync(CancellationToken token);
        /// <summary>
        /// Takes the current work order id alongside the job site id and equipment code.
        /// </summary>
        Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(string jobSiteId, Guid currentWorkOrderId, string siteEquipmentCode, CancellationToken token = default(CancellationToken));
        Task<List<WorkOrder>> GetWorkOrdersAssignedToTechnician(string technicianCode, CancellationToken token);
        /// <summary>
        /// Two overloads share this name, one keyed by site or job code strings and one by work
        /// order Guids; both need an explicit token.
        /// </summary>
        Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<string> siteOrJobCodes, CancellationToken token);
        Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<Guid> workOrderIds, CancellationToken token);
        /// <summary>
        /// Answers for one work order id with a bool and needs an explicit token.
        /// </summary>
        Task<bool> IsWorkOrderAssignedToTechnician(Guid workOrderId, CancellationToken token);
    }
}
