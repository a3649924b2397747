using Prism.Events;
using IxroTra.Entityframework;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using Prism.Commands;
using IxroTra.Helpers;
using IxroTra.Services;
using Syncfusion.Maui.ListView;
using WorkOrder = IxroTra.Models.WorkOrder;
using Prism.Navigation;

namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentListItemCell : ViewCell, IDisposable
{
    #region Commands

    #endregion

    #region Public Properties

    #endregion

    #region Private Properties

    #endregion

    // https://stackoverflow.com/questions/48351667/xamarin-forms-base-constructor-with-parameters-in-xaml/49725306#49725306
    #region Bindable Properties

    #endregion
}
