/*
 * Implements IAssignmentViewModelService with an injected logger. ChangeAssignmentDone links the
 * caller's token and the view-model token, disposing the linked source when the call ends.
 */
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Services;

public class AssignmentViewModelService : IAssignmentViewModelService
{
    private readonly ILogger _logger;

    public AssignmentViewModelService(ILogger logger)
    {
        _logger = logger;
    }

    public async Task ChangeAssignmentDone(
        Assignment assignment,
        bool isAssignmentDone,
        CancellationToken vmToken,
        CancellationToken token = default
    )
    {
        using var sharedToken = CancellationTokenSource.CreateLinkedTokenSource(token, vmToken);
    }
}
