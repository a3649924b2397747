/*
 * A Xamarin.Forms list cell, built from compiled XAML, that exposes a bindable command typed to
 * SiteEquipmentListItemCellViewModel so a page can supply a per-item action to each cell.
 */
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.ViewModels;
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SiteEquipmentListItemCell : ViewCell
    {
        public SiteEquipmentListItemCell()
        {
            InitializeComponent();
        }
        
        public DelegateCommand<SiteEquipmentListItemCellViewModel> OpenDetailsCommand
        {
            get => (DelegateCommand<SiteEquipmentListItemCellViewModel>) GetValue(OpenDetailsCommandProperty);
            set
            {
                // Reassigning the same command instance, or null over null, returns early and
                // raises no change notification.
                if (Equals(OpenDetailsCommand, value))
                {
                    return;
                }

                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged(nameof(OpenDetailsCommand));
            }
        }
        /// <summary>
        /// Bindings write through SetValue directly, so the setter's equality check only covers
        /// assignments made in code; the default is null and TwoWay pushes cell-side changes back
        /// to the source.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(nameof(OpenDetailsCommand), 
                                                                                                    typeof(DelegateCommand<SiteEquipmentListItemCellViewModel>), 
                                                                                                    typeof(SiteEquipmentListItemCell), 
                                                                                                    null, 
                                                                                                    BindingMode.TwoWay);
    }
}
