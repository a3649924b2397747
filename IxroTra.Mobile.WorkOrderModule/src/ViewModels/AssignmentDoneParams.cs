/*
 * Bundles an assignment list cell's view model with a cancellation token source into one object;
 * both are set only in the constructor.
 */
using System.Threading;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class AssignmentDoneParams
    {
        /// <summary>
        /// Neither argument is checked, so a null is stored as passed.
        /// </summary>
        public AssignmentDoneParams(AssignmentListItemCellViewModel assignmentItemcellViewModel, CancellationTokenSource cancellationTokenSource)
        {
            ItemCellViewModel = assignmentItemcellViewModel;
            CancelTokenSource = cancellationTokenSource;
        }

        public AssignmentListItemCellViewModel ItemCellViewModel { get; private set; }
        public CancellationTokenSource CancelTokenSource { get; private set; }
    }
}
