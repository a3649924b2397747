namespace IxroTra.Commons.Enums;

/// <summary>
/// Per-record sync codes the server puts on the children of a work order: the work order was
/// assigned away (410) or the local copy is out of date (412).
/// </summary>
public enum WorkOrderSyncStatusCode
{
    WorkOrderAssigned = 410,
    OutOfSync = 412
}
