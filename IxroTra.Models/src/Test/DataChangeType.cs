/*
 * Kinds of test data change; None is zero, so it is the default.
 */
namespace IxroTra.Models.Test
{
    public enum DataChangeType { None, Create, Delete, DeleteAll, RestoreDemoData, SetOffline, SetOnline }
}
