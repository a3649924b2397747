/*
 * A list cell that exposes a bindable command, typed to its item view model, so the containing
 * list can give each cell the action for opening details.
 */
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.HistoryModule.ViewModels;

namespace IxroTra.Mobile.HistoryModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryListItemCell : ViewCell
    {
        public HistoryListItemCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to null and binds two-way, so a value set on the cell can flow back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<HistoryListItemCellViewModel>), typeof(HistoryListItemCell), null, BindingMode.TwoWay);

        public DelegateCommand<HistoryListItemCellViewModel> OpenDetailsCommand
        {
            get => (DelegateCommand<HistoryListItemCellViewModel>)GetValue(OpenDetailsCommandProperty);
            set
            {
                // Assigning the same command again skips both the store and the extra
                // notification.
                if (Equals(OpenDetailsCommand, value))
                    return;
                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged();
            }
        }
    }
}
