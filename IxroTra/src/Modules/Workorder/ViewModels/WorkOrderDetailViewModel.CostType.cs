/*
 * Adds to the work order detail view model a read-only flag telling whether the cost type
 * description holds any text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using IxroTra.Commons;
using IxroTra.Commons.Extensions;
using Prism.Navigation;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Modules.Workorder;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using System.Diagnostics.CodeAnalysis;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {

        public bool HasCostType
        {
            // Null and empty both count as absent, but whitespace-only text such as " " counts as
            // present.
            get { return !string.IsNullOrEmpty(CostTypeDescription); }
        }

    }
}
