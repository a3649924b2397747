/*
 * Records technician time on work orders as Labor entries: clocking in creates a new entry,
 * clocking out closes an open one, and both save it through LaborRepository.Update. ClockIn and
 * ClockOut load the work order by id and, if it exists, delegate to ClockInWorkOrder or
 * ClockOutWorkOrder. Each method links the caller's token with the service's Token member, so
 * either can cancel the work. The id-based methods catch OperationCanceledException and only log
 * it, so their callers see a normal completion.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.Interfaces;
using IxroTra.Models;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Services;

public class LocationService : BaseService, ILocationService
{
    public IWorkOrderRepository WorkOrderRepository { get; set; }
    public ILaborRepository LaborRepository { get; set; }
    public IPhaseRepository PhaseRepository { get; set; }

    public LocationService(
        ISyncManager syncManager,
        IAppSettingService appSettingService,
        ILogger logger,
        IWorkOrderRepository workOrderRepository,
        ILaborRepository laborRepository,
        IPhaseRepository phaseRepository
    )
        : base(syncManager, appSettingService, logger)
    {
        WorkOrderRepository = workOrderRepository;
        LaborRepository = laborRepository;
        PhaseRepository = phaseRepository;
    }

    public async Task ClockIn(
        Guid id,
        string technicianCode,
        Location location,
        Phase selectedPhase = null,
        CancellationToken token = default
    )
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var workOrder = await WorkOrderRepository.Read(id, token);
            // A missing work order is not an error: nothing is recorded and the task completes.
            if (workOrder != null)
            {
                await ClockInWorkOrder(workOrder, technicianCode, location, selectedPhase, linkedCts.Token);
            }
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in Clock in for WorkOrder {id} \n Message: {e.Message}");
        }
    }

    public async Task ClockInWorkOrder(
        WorkOrder workOrder,
        string technicianCode,
        Location location,
        Phase selectedPhase = null,
        CancellationToken token = default
    )
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);


        // Job work orders take the job description as JobSite, others the site name, and either
        // can be null when the job or site is missing. DateTimeIn and WorkDate use local time,
        // while LastModified below is UTC. A null location records 0 for latitude, longitude and
        // accuracy. The default billing code is filled in only for the logged-in technician or in
        // demo mode; any other technician gets an empty code.
        var laborToAdd = new Labor()
        {
            WorkOrderId = workOrder.Id,
            WorkOrderCode = workOrder.WorkOrderCode,
            JobSite = (workOrder != null && workOrder.JobWorkOrder) ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName,
            TechnicianCode = technicianCode,
            DateTimeIn = DateTime.Now,
            TimeInEmpty = false,
            TimeOutEmpty = true,
            WorkDate = DateTime.Now.Date,
            Latitude = location?.Latitude ?? 0,
            Longitude = location?.Longitude ?? 0,
            Accuracy = location?.Accuracy ?? 0,
            PayType = "R",
            BillCustomer = "N",
            LaborBillingCode =
                (technicianCode == _appSettingService.LoggedInTechnicianCode || _appSettingService.AppInDemoMode)
                    ? _appSettingService.DefaultLaborBillingCode
                    : "",
            CompanyCode = workOrder.CompanyCode,
            IsSynced = false,
            PriceType = workOrder.PriceType,
            IsJob = workOrder.JobWorkOrder,
            Billed = false,
            HoursBilled = 0,
            JobCode = workOrder.JobCode,
            UpdatedLabor = true
        };

        // Phase and cost type are set only for job labor. A chosen phase supplies all four fields.
        // Without one, the default labor cost type from the current authorities picks the first
        // phase of this job with that cost type, and only its cost type fields are copied. This
        // leaves the phase code unset, and both cost type fields null when no phase matches.
        if (laborToAdd.IsJob)
        {
            if (selectedPhase != null)
            {
                laborToAdd.PhaseCode = selectedPhase.PhaseCode;
                laborToAdd.PhaseDescription = selectedPhase.Description;
                laborToAdd.CostTypeCode = selectedPhase.CostTypeCode;
                laborToAdd.CostTypeDescription = selectedPhase.CostTypeDescription;
            }
            else if (!string.IsNullOrEmpty(_appSettingService.CurrentAuthorities.DefaultLaborCostType)) 
            {
                var phasesForJobAndCostType = await PhaseRepository.GetPhasesForJobAndCostType(workOrder?.JobCode, _appSettingService.CurrentAuthorities.DefaultLaborCostType);
                var firstPhaseFromJob = phasesForJobAndCostType?.FirstOrDefault();
                laborToAdd.CostTypeCode = firstPhaseFromJob?.CostTypeCode;
                laborToAdd.CostTypeDescription = firstPhaseFromJob?.CostTypeDescription;
            }
        }
        // The entry is flagged for sending and stamped in UTC before Update stores it.
        laborToAdd.MarkForSending();
        laborToAdd.LastModified = DateTime.UtcNow;
        await LaborRepository.Update(laborToAdd, linkedCts.Token).ConfigureAwait(false);
    }

    public async Task ClockOut(
        Guid id,
        string technicianCode,
        Location location,
        Labor laborToClockout = null,
        CancellationToken token = default
    )
    {
        using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
        {
            try
            {
                var workOrder = await WorkOrderRepository.Read(id, token);
                if (workOrder != null)
                {
                    await ClockOutWorkOrder(workOrder, technicianCode, location, laborToClockout, linkedCts.Token);
                }
            }
            catch (OperationCanceledException e)
            {
                _logger.Log($"Error in Clock out for WorkOrder {id} \n Message: {e.Message}");
            }
        }
    }

    public async Task ClockOutWorkOrder(
        WorkOrder workOrder,
        string technicianCode,
        Location location,
        Labor laborToClockout = null,
        CancellationToken token = default
    )
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        // An explicitly passed labor wins; otherwise the first labor of this technician that is
        // still clocked in is closed. If neither exists, nothing changes.
        var currentLabor =
            laborToClockout != null
                ? laborToClockout
                : workOrder.Labors.FirstOrDefault(l => l.TechnicianCode == technicianCode && l.IsClockedIn);

        if (currentLabor != null)
        {
            currentLabor.MarkForSending();
            // The clock-out time is local like DateTimeIn, and the location overwrites the one
            // stored at clock-in.
            currentLabor.DateTimeOut = DateTime.Now;
            currentLabor.TimeOutEmpty = false;
            currentLabor.Latitude = location?.Latitude ?? 0;
            currentLabor.Longitude = location?.Longitude ?? 0;
            currentLabor.Accuracy = location?.Accuracy ?? 0;
            currentLabor.UpdatedLabor = true;
            // Hours and HoursBilled come from the same calculation with the rollup setting, which
            // falls back to 0 when settings or authorities are missing.
            currentLabor.Hours = currentLabor.CalculateHours(currentLabor.DateTimeOut.Value, _appSettingService?.CurrentAuthorities?.RollUpHours ?? 0);
            currentLabor.HoursBilled = currentLabor.CalculateHours(currentLabor.DateTimeOut.Value, _appSettingService?.CurrentAuthorities?.RollUpHours ?? 0);
            currentLabor.LastModified = DateTime.UtcNow;
            await LaborRepository.Update(currentLabor, linkedCts.Token).ConfigureAwait(false);
        }
    }
}
