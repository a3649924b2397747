/*
 * Holds the identifiers that link one work order to one assignment.
 */
using System;

namespace IxroTra.Modules.Workorder.Models
{
    public class AssignmentWorkOrderNode
    {
        public Guid WorkOrderId { get; set; }
        public Guid AssignmentId { get; set; }
    }
}
