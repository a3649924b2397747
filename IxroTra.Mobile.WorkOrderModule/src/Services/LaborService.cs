/*
 * Loads, sorts, enriches and saves a work order's labor entries, passing storage calls through the
 * labor, work order, billing code, phase and pay type repositories that the container injects.
 * Each public method links the caller's cancellation token with the service's own Token, so either
 * one can stop the repository calls. A cancellation is caught inside the method and turns into an
 * empty list, a null labor or a silent return. The read methods fill display-only fields such as
 * billing code, phase and pay type details from lookup lists. The write methods set sync flags and
 * a UTC modified time before saving, so the entry is queued for sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.WorkOrderModule.Services
{
    /// <summary>
    /// Properties marked with Dependency are set by the Unity container after construction, so they
    /// are only usable once the service has been resolved from the container.
    /// </summary>
    public class LaborService : BaseService, ILaborService
    {
        /// <summary>
        /// Labor PayTypes to be displayed in app
        /// </summary>
        protected Dictionary<string, string> PayTypesForDisplay => new Dictionary<string, string>
        {
            { "R", "R" },
            { "O", "O" },
            { "D", "D" },
            { "SR", "SR" },
            { "ER", "R" },
            { "EO", "O" },
            { "ED", "D" },
            { "H", "H" },
            { "S", "S" },
            { "V", "V" }
        };

        #region Singleton dependencies

        /// <summary>
        /// Building block that delegate work to the repository
        /// </summary>
        [Dependency]
        public ILaborRepository LaborRepository { get; set; }

        /// <summary>
        /// Building block that delegate work to the repository
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        /// Building block that delegate work to the Billing code repository
        /// </summary>
        [Dependency]
        public IBillingCodeRepository BillingCodeRepository { get; set; }

        /// <summary>
        /// Building block that delegate work to the Phase repository
        /// </summary>
        [Dependency]
        public IPhaseRepository PhaseRepository { get; set; }

        /// <summary>
        /// Building block that delegate work to the PayType repository
        /// </summary>
        [Dependency]
        public IPayTypeRepository PayTypeRepository { get; set; }
        #endregion
        /// <summary>
        /// Returns every labor of the work order, ordered by work date through SortLabors; a
        /// cancellation gives an empty list rather than an exception.
        /// </summary>
        public async Task<List<Labor>> GetLaborsAsync(Guid workOrderId, SortOption sortBy, bool isDescendingSort = false, CancellationToken cancellationToken = default)
        {
            // The linked source is cancelled when either the caller's token or the service's Token
            // is cancelled, and it is disposed when the method returns.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var labors = await LaborRepository.GetAllLaborsAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);

                    if (labors == null)
                    {
                        return new List<Labor>();
                    }

                    return SortLabors(labors, sortBy, isDescendingSort);

                }
                catch (OperationCanceledException)
                {
                    // A cancelled load looks the same to callers as a work order with no labor.
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Returns one technician's labor for a single day; when no date is given, that day is the
        /// most recent work date among the technician's entries.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTechnicianByDateAsync(Guid workOrderId, string technicianCode, DateTime? selectedDate, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var labors = await LaborRepository.GetLaborsForTechnicianAsync(workOrderId, technicianCode, linkedCts.Token).ConfigureAwait(false);

                    if (labors == null || labors.Count == 0)
                    {
                        return new List<Labor>();
                    }

                    DateTime? filterDate = selectedDate;
                    // DateTime.MinValue counts as "no date". For example, if the technician has
                    // entries on two days and no date is passed, Max picks the later day and only
                    // that day's entries are returned.
                    if (filterDate == null || filterDate == DateTime.MinValue)
                        filterDate = labors.Max(l => l.WorkDate?.Date);

                    // Filter the list based on the selected date and sort it
                    var filteredLaborList = labors
                        .Where(l => l.WorkDate?.Date == filterDate?.Date)
                        .OrderBy(l => l.Billed || l.UpdatedToPayroll)
                        .ThenByDescending(l => l.DateTimeIn)
                        .ThenBy(l => l.DateTimeOut)
                        .ToList();
                    // The billing codes are loaded after filtering, so an empty result never
                    // reaches this lookup.
                    var billingCodeList = await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(AppSettingService.CurrentCompanyCode, linkedCts.Token);

                    // Only entries that have a billing code get a description; an entry whose code
                    // has no matching RateCode gets null from Find.
                    foreach (var labor in filteredLaborList.Where(l => !string.IsNullOrEmpty(l.LaborBillingCode)))
                    {
                        labor.BillingCodeDescription = billingCodeList.Find(bc => bc.RateCode == labor.LaborBillingCode)?.RateDescription;
                    }

                    // Ordering: entries that are neither billed nor updated to payroll come first,
                    // because false sorts before true; within each group the newest clock-in comes
                    // first, and ties go to the earliest clock-out.
                    return filteredLaborList;
                }
                catch (OperationCanceledException)
                {
                    return new List<Labor>();
                }
            }
        }

        public async Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var labors = await LaborRepository.GetLaborsForTechnicianAsync(workOrderId, technicianCode, linkedCts.Token).ConfigureAwait(false);

                    if (labors == null || labors.Count == 0)
                    {
                        return new List<Labor>();
                    }

                    // Unlike the date-filtered variant, this returns every entry for the
                    // technician, with no billing description filled in, newest clock-in first.
                    return labors
                        .OrderByDescending(l => l.DateTimeIn)
                        .ThenBy(l => l.DateTimeOut)
                        .ToList();
                }
                catch (OperationCanceledException)
                {
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Every SortOption currently takes the default branch, so sortBy has no effect on the
        /// order.
        /// </summary>
        private List<Labor> SortLabors(List<Labor> labors, SortOption sortBy, bool isDescendingSort)
        {
            List<Labor> sortedLabors;
            switch (sortBy)
            {
                default:
                    // Only the work date follows isDescendingSort; within one day the latest
                    // DateTimeIn always comes first. Entries with no WorkDate sort as the lowest
                    // value, so they come first ascending and last descending.
                    sortedLabors = isDescendingSort
                        ? labors.OrderByDescending(l => l.WorkDate?.Date).ThenByDescending(l => l.DateTimeIn).ToList()
                        : labors.OrderBy(l => l.WorkDate?.Date).ThenByDescending(l => l.DateTimeIn).ToList();
                    break;
            }

            return sortedLabors;
        }

        /// <summary>
        /// Reads one labor by id and adds its billing code description, looked up with the labor's
        /// own company code; the labor is returned as read, or null on cancellation.
        /// </summary>
        public async Task<Labor> GetLaborAsync(Guid itemIdentifier, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var labor = await LaborRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);

                    // The null-conditional check also covers a missing record, which is returned
                    // as null without a lookup.
                    if (!string.IsNullOrEmpty(labor?.LaborBillingCode))
                    {
                        labor.BillingCodeDescription = await BillingCodeRepository.GetBillingCodeDescription(labor.LaborBillingCode, labor.CompanyCode, linkedCts.Token);
                    }
                    return labor;
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in fetching labor for WorkOrder {itemIdentifier} - {ex.Message}");
                    return null;
                }
            }
        }

        /// <summary>
        /// Saves changes to an existing labor; a null labor is ignored.
        /// </summary>
        public async Task UpdateLabor(Labor labor, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (labor != null)
                    {
                        // Marking for sending and stamping the UTC time before the update lets the
                        // change be picked up for sync.
                        labor.MarkForSending();
                        labor.LastModified = DateTime.UtcNow;
                        await LaborRepository.Update(labor, linkedCts.Token).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException op)
                {
                    Logger.Log("Error in updating labor " + op.Message);
                }
            }

        }

        /// <summary>
        /// Deletes a labor in one of two ways, depending on whether the stored copy has been
        /// synced.
        /// </summary>
        public async Task DeleteLabor(Labor labor, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var existingLabor = await LaborRepository.Read(labor.Id, token);
                    // A stored entry that was never synced exists only on the device, so it is
                    // removed outright.
                    if (existingLabor != null && !existingLabor.IsSynced)
                    {
                        await LaborRepository.Delete(labor, linkedCts.Token);
                    }
                    else
                    {
                        // Otherwise, including when no stored copy is found, the entry is
                        // soft-deleted: it is flagged and kept so the deletion itself can be sent.
                        if (labor != null)
                        {
                            labor.MarkForDeletion();
                            labor.IsDeleted = true;
                            labor.LastModified = DateTime.UtcNow;
                            await LaborRepository.Update(labor, linkedCts.Token).ConfigureAwait(false);
                        }
                    }

                }
                catch (OperationCanceledException op)
                {
                    Logger.Log("Error in deleting labor " + op.Message);
                }
            }

        }

        /// <summary>
        /// Adds a new labor to the given work order; a null labor is ignored and nothing is read.
        /// </summary>
        public async Task CreateLabor(Guid workOrderId, Labor labor, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (labor != null)
                    {
                        // The work order is read first because CreateLaborForWorkOrder copies its
                        // fields onto the labor.
                        var workOrder = await WorkOrderRepository.Read(workOrderId, token);
                        await CreateLaborForWorkOrder(workOrder, labor, linkedCts.Token);
                    }

                }
                catch (OperationCanceledException op)
                {
                    Logger.Log("Error in creating labor " + op.Message);
                }
            }

        }

        /// <summary>
        /// Copies the work order's id, job or site name, job flag, price type and job code onto the
        /// labor, marks it as updated and queued for sending, and then creates it.
        /// </summary>
        private async Task CreateLaborForWorkOrder(WorkOrder workOrder, Labor labor, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                labor.WorkOrderId = workOrder.Id;
                // A job work order shows the job description as the location; any other work order
                // shows the site name.
                labor.JobSite = workOrder.JobWorkOrder
                     ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
                labor.IsJob = workOrder.JobWorkOrder;
                labor.PriceType = workOrder.PriceType;
                labor.JobCode = workOrder.JobCode;

                labor.UpdatedLabor = true;
                labor.MarkForSending();
                // Adding to the work order's Labors collection keeps the in-memory work order in
                // step with the stored labor.
                workOrder.Labors.Add(labor);
                await LaborRepository.Create(labor, linkedCts.Token).ConfigureAwait(false);
            }

        }
        /// <summary>
        /// Returns a technician's labor for a pay period, limited to the displayable pay types and
        /// filled with pay type, phase and billing code details; the order is whatever the
        /// repository returns.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var labors = await LaborRepository.GetLaborsForTimekeepingPeriod(payPeriod, technicianCode, token);

                    // The three lookup lists are loaded once and then only read inside the
                    // parallel loop.
                    var payTypes = await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(AppSettingService.CurrentCompanyCode, token);
                    var phasesList = await PhaseRepository.ReadAll(token);
                    var billingCodeList = await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(AppSettingService.CurrentCompanyCode, linkedCts.Token);

                    labors = labors.Where(l => PayTypesForDisplay.ContainsKey(l.PayType)).ToList();

                    // Each iteration writes only to its own labor, so the entries can be filled in
                    // parallel without locking.
                    Parallel.ForEach(labors, labor =>
                    {
                        // The display code replaces the stored one before the lookup, so an "ER"
                        // entry is matched to the "R" pay type record.
                        labor.PayType = PayTypesForDisplay[labor.PayType];
                        labor.LaborPayType = payTypes.FirstOrDefault(pt => pt.PayTypeCode == labor.PayType);
                        // A phase matches only on phase, cost type and job code together; with no
                        // match the labor keeps its existing description.
                        labor.PhaseDescription = phasesList.FirstOrDefault(p =>
                                       p.PhaseCode == labor.PhaseCode &&
                                       p.CostTypeCode == labor.CostTypeCode &&
                                       p.JobCode == labor.JobCode)?.Description ?? labor.PhaseDescription;

                        // A missing billing code gives an empty string here, not null.
                        labor.BillingCodeDescription = billingCodeList.Find(bc => bc.RateCode == labor.LaborBillingCode)
                            ?.RateDescription ?? string.Empty;
                    });
                    return labors;
                }
                catch (OperationCanceledException op)
                {
                    Logger.Log("Error in fetching Timekeeping labors by payperiod " + op.Message);
                    return new List<Labor>();
                }
            }

        }

        /// <summary>
        /// Works like GetLaborsForTimekeepingPeriod but for a single payroll date, and sorts the
        /// result.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var laborsForPayrollDate = await LaborRepository.GetLaborsForPayrollDate(payrollDate, technicianCode, token);

                    var payTypes = await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(AppSettingService.CurrentCompanyCode, token);
                    var phasesList = await PhaseRepository.ReadAll(token);
                    var billingCodeList = await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(AppSettingService.CurrentCompanyCode, linkedCts.Token);

                    laborsForPayrollDate = laborsForPayrollDate.Where(l => PayTypesForDisplay.ContainsKey(l.PayType)).ToList();
                    Parallel.ForEach(laborsForPayrollDate, labor =>
                    {
                        labor.PayType = PayTypesForDisplay[labor.PayType];
                        labor.LaborPayType = payTypes.FirstOrDefault(pt => pt.PayTypeCode == labor.PayType);
                        labor.PhaseDescription = phasesList.FirstOrDefault(p =>
                                        p.PhaseCode == labor.PhaseCode &&
                                        p.CostTypeCode == labor.CostTypeCode &&
                                        p.JobCode == labor.JobCode)?.Description ?? labor.PhaseDescription;

                        labor.BillingCodeDescription = billingCodeList.Find(bc => bc.RateCode == labor.LaborBillingCode)
                            ?.RateDescription ?? string.Empty;
                    });
                    // Ordered by earliest clock-in, then earliest clock-out, so the day reads in
                    // time order.
                    return laborsForPayrollDate
                            .OrderBy(l => l.DateTimeIn)
                            .ThenBy(l => l.DateTimeOut)
                            .ToList();
                }
                catch (OperationCanceledException op)
                {
                    Logger.Log("Error in fetching Timekeeping labors by payroll date " + op.Message);
                    return new List<Labor>();
                }
            }

        }

        /// <summary>
        /// Returns the work order's company equipment entries, which are stored as Labor records;
        /// the repository result is passed through unchanged.
        /// </summary>
        public async Task<List<Labor>> GetCompanyEquipmentsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await LaborRepository.GetWorkOrderCompanyEquipments(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    return new List<Labor>();
                }
            }
        }
    }
}
