/*
 * Groups of app modules, with None (0) as the default value.
 */
namespace IxroTra.Commons.Enums;
public enum ModuleGrouping
{
    None = 0,
    Home = 1,
    Logs = 2,
    Files = 3,
    WorkOrder = 4
}
