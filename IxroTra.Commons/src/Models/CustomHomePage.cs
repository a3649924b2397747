/*
 * Settable record of which project, enterprise, business unit, module and module group a custom
 * home page refers to.
 */
using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models;

public class CustomHomePage
{
    public int ProjectId
    {
        get;
        set;
    }

    public int EnterpriseId
    {
        get;
        set;
    }

    public long BusinessUnitId
    {
        get;
        set;
    }

    public ModuleName Module
    {
        get;
        set;
    }

    public ModuleGrouping ModuleGroup
    {
        get;
        set;
    }

    public CustomHomePage()
	{
	}
}
