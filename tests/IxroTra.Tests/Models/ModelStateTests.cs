using System.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Tests.Models;

/// <summary>
/// The state every offline model carries for the push: what is queued, what failed, and which
/// columns changed.
/// </summary>
public class ModelStateTests
{
    [Fact]
    public void SendQueueMovesBetweenPendingFailedAndSent()
    {
        var labor = new Labor();

        labor.MarkForSending();
        Assert.True(labor.IsPendingSend);

        labor.MarkAsFailedSend();
        Assert.False(labor.IsPendingSend);
        Assert.True(labor.HasSendError);

        // A new edit queues the record again and clears the failure.
        labor.MarkForSending();
        Assert.True(labor.IsPendingSend);
        Assert.False(labor.HasSendError);

        labor.MarkForDeletion();
        Assert.True(labor.IsPendingDelete);
        Assert.False(labor.IsPendingSend);

        labor.MarkAsSent();
        Assert.False(labor.IsPendingSend || labor.IsPendingDelete || labor.HasSendError);
    }

    [Fact]
    public void WorkOrderCodeChangeRecordsTheColumnAndItsDerivedFlag()
    {
        var workOrder = new WorkOrder { WorkOrderCode = string.Empty };
        var raised = new List<string>();
        ((INotifyPropertyChanged)workOrder).PropertyChanged += (_, e) => raised.Add(e.PropertyName);

        workOrder.WorkOrderCode = "WO-100";
        workOrder.WorkOrderCode = "WO-100";

        Assert.Equal(new[] { nameof(WorkOrder.IsNewWorkOrder), nameof(WorkOrder.WorkOrderCode) }, raised);
        Assert.Equal("WO-100", workOrder.GetChanges()[nameof(WorkOrder.WorkOrderCode)]);
        Assert.Equal(false, workOrder.GetChanges()[nameof(WorkOrder.IsNewWorkOrder)]);
    }
}
