/*
 * Reads, creates, updates and deletes labor records through repositories, and fills in billing
 * code, phase and pay type descriptions for display. Each public method links the caller's token
 * with the base service's Token, so cancelling either one stops the work. Cancellation is caught
 * and becomes an empty list, a null result or a logged no-op, so callers do not see the exception.
 * Writes call MarkForSending or MarkForDeletion and stamp LastModified in UTC before saving.
 * Timekeeping reads keep only labors whose pay type is a key of PayTypesForDisplay and swap each
 * code for its display code before matching pay types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// The repository parameters are stored in settable properties, while syncManager, the settings
    /// service and the logger go to BaseService; _appSettingService supplies the current company
    /// code and _logger records cancellations in several methods.
    /// </summary>
    public class LaborService(ILaborRepository laborRepository,
                              IWorkOrderRepository workOrderRepository,
                              IBillingCodeRepository billingCodeRepository,
                              IPhaseRepository phaseRepository,
                              IPayTypeRepository payTypeRepository,
                              ISyncManager syncManager, IAppSettingService _appSettingService,Interface.Logger.ILogger _logger) : BaseService(syncManager, _appSettingService,_logger), ILaborService
    {

        /// <summary>
        /// A new dictionary is built on every access. It maps stored pay type codes to display
        /// codes: "ER", "EO" and "ED" fold into "R", "O" and "D", and the other keys map to
        /// themselves. Labors whose code is not a key are dropped by the timekeeping queries.
        /// </summary>
        protected Dictionary<string, string> PayTypesForDisplay => new Dictionary<string, string>
                                                            {
                                                                {"R", "R" },
                                                                {"O", "O" },
                                                                {"D", "D" },
                                                                {"SR", "SR" },
                                                                {"ER", "R" },
                                                                {"EO", "O" },
                                                                {"ED", "D" },
                                                                {"H", "H" },
                                                                {"S", "S" },
                                                                {"V", "V" }
                                                            };

        /// <summary>
        /// The repository properties have public setters, so replacing one changes which repository
        /// every later call uses.
        /// </summary>
        public ILaborRepository LaborRepository { get; set; } = laborRepository;
        public IWorkOrderRepository WorkOrderRepository { get; set; } = workOrderRepository;
        public IBillingCodeRepository BillingCodeRepository { get; set; } = billingCodeRepository;
        public IPhaseRepository PhaseRepository { get; set; } = phaseRepository;
        public IPayTypeRepository PayTypeRepository { get; set; } = payTypeRepository;

        public async Task<List<Labor>> GetLaborsAsync(Guid workOrderId, SortOption sortBy, bool isDescendingSort = false, CancellationToken cancellationToken = default)
        {
            // The linked source cancels when either the caller's token or the service-wide Token
            // is cancelled, and `using` disposes it when the method returns.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                List<Labor> labors = await LaborRepository.GetAllLaborsAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
                // A null result from the repository becomes an empty list, so callers never
                // receive null here.
                if (labors == null) return [];

                return SortLabors(labors, sortBy, isDescendingSort);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is not logged here and simply yields an empty list.
                return new List<Labor>();
            }
        }

        /// <summary>
        /// Returns one technician's labors for a single work date, with billing code descriptions
        /// filled in.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTechnicianByDateAsync(Guid workOrderId, string technicianCode,
            DateTime? selectedDate, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                List<Labor> labors = await LaborRepository.GetLaborsForTechnicianAsync(workOrderId, technicianCode, linkedCts.Token)
                   .ConfigureAwait(false);
                if (labors == null || labors.Count == 0) return new List<Labor>();

                DateTime? filterDate = selectedDate;
                // With no date, or DateTime.MinValue, the latest work date among the labors is
                // used. For example, with entries on the 3rd and 5th and no date given, only the
                // 5th's entries are returned. If every WorkDate is null, Max gives null and only
                // labors with a null WorkDate pass the filter.
                if ((filterDate == null) || (filterDate == DateTime.MinValue))
                    filterDate = labors.Max(l => l.WorkDate?.Date);

                // false sorts before true, so entries that are neither billed nor updated to
                // payroll come first, then by newest clock-in, then by earliest clock-out.
                List<Labor> filteredLaborList = labors.Where(l => l.WorkDate?.Date == filterDate?.Date)
                         .OrderBy(l => l.Billed || l.UpdatedToPayroll)
                         .ThenByDescending(l => l.DateTimeIn)
                         .ThenBy(l => l.DateTimeOut)
                         .ToList();

                // Billing codes are loaded once for the current company. Only labors with a
                // non-empty billing code get a description, and a code with no match sets it to
                // null.
                List<BillingCode> billingCodeList = await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, linkedCts.Token);
                foreach (Labor labor in filteredLaborList.Where(l => !string.IsNullOrEmpty(l.LaborBillingCode)))
                    labor.BillingCodeDescription = billingCodeList.Find(bc => bc.RateCode == labor.LaborBillingCode)?.RateDescription;

                return filteredLaborList;
            }
            catch (OperationCanceledException)
            {
                return new List<Labor>();
            }
        }


        /// <summary>
        /// Same repository query as the date-filtered version but with no date filter and no
        /// description lookup; newest clock-in comes first.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                List<Labor> labors = await LaborRepository.GetLaborsForTechnicianAsync(workOrderId, technicianCode, linkedCts.Token)
                   .ConfigureAwait(false);
                if (labors == null || labors.Count == 0) return new List<Labor>();

                return labors.OrderByDescending(l => l.DateTimeIn)
                          .ThenBy(l => l.DateTimeOut)
                          .ToList();
            }
            catch (OperationCanceledException)
            {
                return new List<Labor>();
            }
        }

        private List<Labor> SortLabors(List<Labor> labors, SortOption sortBy, bool isDescendingSort)
        {
            // The switch has only a discard arm, so every SortOption gives the same order: work
            // date, then newest clock-in. isDescendingSort flips only the date order; clock-in
            // stays descending either way.
            return sortBy switch
            {
                _ => isDescendingSort
                    ? labors.OrderByDescending(l => l.WorkDate?.Date).ThenByDescending(l => l.DateTimeIn).ToList()
                    : labors.OrderBy(l => l.WorkDate?.Date).ThenByDescending(l => l.DateTimeIn).ToList()
            };
        }

        /// <summary>
        /// Returns null when the record is not found, and also when the read is cancelled, which is
        /// logged.
        /// </summary>
        public async Task<Labor?> GetLaborAsync(Guid itemIdentifier, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var labor = await LaborRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                // The null-conditional check also covers a missing record, so the description
                // lookup runs only for a found labor with a billing code.
                if (!string.IsNullOrEmpty(labor?.LaborBillingCode))
                {
                    labor.BillingCodeDescription = await BillingCodeRepository
                        .GetBillingCodeDescription(labor.LaborBillingCode, labor.CompanyCode, linkedCts.Token);
                }

                return labor;
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log($"Error in fetching labor for WorkOrder {itemIdentifier} - {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// A null labor is ignored. Otherwise the record is marked for sending and stamped with the
        /// current UTC time before it is saved.
        /// </summary>
        public async Task UpdateLabor(Labor labor, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (labor != null)
                {
                    labor.MarkForSending();
                    labor.LastModified = DateTime.UtcNow;
                    await LaborRepository.Update(labor, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in updating labor " + ex.Message);
            }
        }

        public async Task DeleteLabor(Labor labor, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // This read uses only the caller's token, not the linked one.
                var existingLabor = await LaborRepository.Read(labor.Id, token);
                // A stored record that is not yet synced is removed outright. Otherwise, including
                // when no stored record was found, the labor is kept, flagged as deleted and saved
                // as an update.
                if (existingLabor != null && !existingLabor.IsSynced)
                {
                    await LaborRepository.Delete(labor, linkedCts.Token);
                }
                else
                {
                    if (labor != null)
                    {
                        labor.MarkForDeletion();
                        labor.IsDeleted = true;
                        labor.LastModified = DateTime.UtcNow;
                        await LaborRepository.Update(labor, linkedCts.Token).ConfigureAwait(false);
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in deleting labor " + ex.Message);
            }
        }

        /// <summary>
        /// A null labor is ignored. Otherwise the work order is read and the labor is attached to
        /// it by CreateLaborForWorkOrder.
        /// </summary>
        public async Task CreateLabor(Guid workOrderId, Labor labor, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (labor != null)
                {
                    WorkOrder? workOrder = await WorkOrderRepository.Read(workOrderId, token);
                    await CreateLaborForWorkOrder(workOrder, labor, linkedCts.Token);
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in creating labor " + ex.Message);
            }
        }

        /// <summary>
        /// Copies work order context onto the new labor before saving it. JobSite takes the job
        /// description for job work orders and the site name otherwise.
        /// </summary>
        private async Task CreateLaborForWorkOrder(WorkOrder? workOrder, Labor labor
            , CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            labor.WorkOrderId = workOrder.Id;
            labor.JobSite = (workOrder.JobWorkOrder) ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
            labor.IsJob = workOrder.JobWorkOrder;
            labor.PriceType = workOrder.PriceType;
            labor.JobCode = workOrder.JobCode;
            labor.UpdatedLabor = true;
            labor.MarkForSending();
            // The labor is added to the in-memory work order's Labors collection before the
            // repository create call.
            workOrder.Labors.Add(labor);
            await LaborRepository.Create(labor, linkedCts.Token).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads the technician's labors for the pay period together with the current company's pay
        /// types, all phases and billing codes, then enriches each kept labor. The list comes back
        /// in repository order.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                List<Labor> labors = await LaborRepository.GetLaborsForTimekeepingPeriod(payPeriod, technicianCode, token);
                var payTypes = await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, token);
                List<Phase> phasesList = await PhaseRepository.ReadAll(token);
                List<BillingCode> billingCodeList = await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, linkedCts.Token);

                labors = labors.Where(l => PayTypesForDisplay.ContainsKey(l.PayType)).ToList();
                // Each iteration writes only to its own labor and only reads the shared lookup
                // lists.
                Parallel.ForEach(labors, labor =>
                {
                    // The display code replaces the stored code before the pay type lookup, so an
                    // "EO" labor is matched against pay type "O".
                    labor.PayType = PayTypesForDisplay[labor.PayType];
                    labor.LaborPayType = payTypes.FirstOrDefault(pt => pt.PayTypeCode == labor.PayType);
                    // A phase matches only when phase, cost type and job code are all equal. With
                    // no match, the labor keeps its existing description.
                    labor.PhaseDescription = phasesList.FirstOrDefault(p => p.PhaseCode == labor.PhaseCode &&
                                                                            p.CostTypeCode == labor.CostTypeCode &&
                                                                            p.JobCode == labor.JobCode)?.Description ?? labor.PhaseDescription;

                    // Assign BillingCodeDescription
                    labor.BillingCodeDescription = billingCodeList.Find(bc => bc.RateCode == labor.LaborBillingCode)?.RateDescription ?? string.Empty;
                });

                return labors;
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in fetching Timekeeping labors by payperiod " + ex.Message);
                return new List<Labor>();
            }
        }

        /// <summary>
        /// Same enrichment as the pay period query, applied to one payroll date.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                List<Labor> laborsForPayrollDate = await LaborRepository.GetLaborsForPayrollDate(payrollDate, technicianCode, token);
                var payTypes = await PayTypeRepository.GetAllPayTypesForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, token);
                List<Phase> phasesList = await PhaseRepository.ReadAll(token);
                List<BillingCode> billingCodeList = await BillingCodeRepository.GetAllBillingCodeForCompanyCodeAsync(_appSettingService.CurrentCompanyCode, linkedCts.Token);

                laborsForPayrollDate = laborsForPayrollDate.Where(l => PayTypesForDisplay.ContainsKey(l.PayType)).ToList();
                Parallel.ForEach(laborsForPayrollDate, labor =>
                {
                    labor.PayType = PayTypesForDisplay[labor.PayType];
                    labor.LaborPayType = payTypes.FirstOrDefault(pt => pt.PayTypeCode == labor.PayType);
                    labor.PhaseDescription = phasesList.FirstOrDefault(p => p.PhaseCode == labor.PhaseCode &&
                                                                            p.CostTypeCode == labor.CostTypeCode &&
                                                                            p.JobCode == labor.JobCode)?.Description ?? labor.PhaseDescription;

                    // Assign BillingCodeDescription
                    labor.BillingCodeDescription = billingCodeList.Find(bc => bc.RateCode == labor.LaborBillingCode)?.RateDescription ?? string.Empty;
                });
                // The result is sorted by earliest clock-in, then earliest clock-out.
                return laborsForPayrollDate.OrderBy(l => l.DateTimeIn).ThenBy(l => l.DateTimeOut).ToList();
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in fetching Timekeeping labors by payroll date " + ex.Message);
                return new List<Labor>();
            }
        }

        public async Task<List<Labor>> GetCompanyEquipmentsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                // The repository result is returned as is, with no null check or sorting.
                return await LaborRepository.GetWorkOrderCompanyEquipments(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<Labor>();
            }
        }

        public async Task<List<Labor>> GetCompanyEquipmentsForEquipmentCodeAsync(Guid workOrderId, string EquipmentCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var laborsForWorkOrder = await LaborRepository.GetWorkOrderCompanyEquipments(workOrderId, linkedCts.Token).ConfigureAwait(false);
                // A non-empty code keeps only equipment labors with that exact item code. A null
                // or empty code keeps those whose item code is null, so an entry whose item code
                // is an empty string is not returned.
                return !string.IsNullOrEmpty(EquipmentCode)
                              ? laborsForWorkOrder.Where(l => l.CompanyEquipmentItemCode == EquipmentCode).ToList()
                              : laborsForWorkOrder.Where(l => l.CompanyEquipmentItemCode == null).ToList();

            }
            catch (OperationCanceledException)
            {
                return new List<Labor>();
            }
        }
    }
}
