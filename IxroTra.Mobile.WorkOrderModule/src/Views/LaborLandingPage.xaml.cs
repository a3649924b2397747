/*
 * Routes taps on the labor landing page to view models: the add-technician button runs the bound
 * view model's command, and a tapped labor overview goes either to the bill-hours view model
 * through the messaging service or to a labor edit view model. Neither handler acts unless the
 * binding context is a LaborLandingPageViewModel.
 */
using Prism.Ioc;
using IxroTra.Mobile.Common.Controllers;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Interfaces;
using IxroTra.Mobile.Common.Interfaces.Events;
using IxroTra.Mobile.Common.ViewModels.Components;
using IxroTra.Mobile.WorkOrderModule.Events.Payloads;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LaborLandingPage : ContentPage
    {
        public void AddTechnicianButtonCommand_Tapped(object sender, System.EventArgs e)
        {
            if (BindingContext is LaborLandingPageViewModel vm)
            {
                vm.AddTechnicianCommand.Execute();
            }
        }

        public void LaborOverviewsCollectionView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (BindingContext is LaborLandingPageViewModel vm && e.ItemData is WorkOrderLaborOverview overview)
            {
                // When bill hours are shown but the command cannot execute, the tap is ignored,
                // because the else branch also requires ShowBillHours to be false.
                if (vm.ShowBillHours && vm.SendBillHoursUpdateRequestCommand.CanExecute())
                {
                    // nameof yields the string "OverrideHours", so the payload names that single
                    // field to update.
                    var fieldsToUpdate = new[] { nameof(overview.OverrideHours) };
                    MessagingController.Instance.ThreadSafeSender<IWorkOrderModuleMessagingService>((eventStore) =>
                    {
                        eventStore.Post<ToJobHoursPayload, BillHoursPageViewModel>(
                            new ToJobHoursPayload(overview)
                            {
                                FieldsToUpdate = fieldsToUpdate,
                            });
                    });

                    vm.SendBillHoursUpdateRequestCommand.Execute();
                }
                else if (!vm.ShowBillHours && ViewModelLocator.GetAutowireViewModel(this) is LaborEditPageViewModel laborEditVm)
                {
                    laborEditVm.WorkOrderLaborsCollectionView_ItemTapped(overview);
                }
            }
        }
    }
}
