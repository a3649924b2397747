using IxroTra.Models;

namespace IxroTra.Interfaces;

/// <summary>
/// Marks an assignment done or not done from the assignment list.
/// </summary>
public interface IAssignmentViewModelService
{
    Task ChangeAssignmentDone(Assignment assignment, bool isAssignmentDone, CancellationToken vmToken, CancellationToken token = default);
}
