/*
 * Contract for clocking a technician in or out at a Location, either by Guid or by WorkOrder.
 * Clock-in can name a Phase and clock-out a specific Labor entry; both are optional and default to
 * null. Every call also takes an optional cancellation token.
 */
using Microsoft.Maui.Devices.Sensors;
using IxroTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Interfaces
{
    public interface ILocationService
    {
        public Task ClockIn(Guid id, string technicianCode, Location location, Phase selectedPhase = null, CancellationToken token = default);

        public Task ClockOut(Guid id, string technicianCode, Location location, Labor laborToClockout = null, CancellationToken token = default);

        public Task ClockInWorkOrder(WorkOrder workOrder, string technicianCode, Location location, Phase selectedPhase = null, CancellationToken token = default);

        public Task ClockOutWorkOrder(WorkOrder workOrder, string technicianCode, Location location, Labor laborToClockout = null, CancellationToken token = default);
    }
}
