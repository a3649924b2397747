/*
 * Gives a service one call, CancelAllTasks, to cancel its running tasks.
 */
namespace IxroTra.Commons.Interface;

public interface IServiceBase
{
    public void CancelAllTasks();
}
