/*
 * Holds a work order id together with an assignment id.
 */
namespace IxroTra.Mobile.WorkOrderModule
{
    using System;

    public class AssignmentWorkOrderNode
    {
        public Guid WorkOrderId { get; set; }

        public Guid AssignmentId { get; set; }
    }
}
