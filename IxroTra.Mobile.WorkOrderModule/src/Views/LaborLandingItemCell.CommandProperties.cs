/*
 * Registers three bindable properties on the partial LaborLandingItemCell view, each holding a
 * DelegateCommand whose parameter is a LaborLandingItemCellViewModel.
 */
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Events;
using Prism.Events;
using IxroTra.Mobile.WorkOrderModule.Models;
using Prism.Navigation;
using Prism.Ioc;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.WorkOrderModule.Services.Navigation;
using Viewpoint.Mobile.Common.Services;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
	public partial class LaborLandingItemCell : ContentView
	{
        /// <summary>
        /// No default value is passed, so the property stays null until it is bound or set; nameof
        /// keeps the registered name matching the wrapper property's name.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<LaborLandingItemCellViewModel>), typeof(LaborLandingItemCell));
        /// <summary>
        /// This follows the same registration pattern as OpenDetailsCommandProperty.
        /// </summary>
        public static readonly BindableProperty ClockInCommandProperty = BindableProperty.Create(nameof(ClockInCommand), typeof(DelegateCommand<LaborLandingItemCellViewModel>), typeof(LaborLandingItemCell));
        /// <summary>
        /// No binding mode is passed, so Xamarin.Forms uses its default of OneWay.
        /// </summary>
        public static readonly BindableProperty ClockOutCommandProperty = BindableProperty.Create(nameof(ClockOutCommand), typeof(DelegateCommand<LaborLandingItemCellViewModel>), typeof(LaborLandingItemCell));
	}
}
