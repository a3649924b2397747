/*
 * A list row cell for site contacts that exposes two bindable command properties, one taking a
 * string and one taking a ContactsInformation, so the hosting list can pass commands down to each
 * row's XAML. Both default to null and bind two-way. Their setters skip equal values before
 * storing the value and raising change notification.
 */
using Prism;
using Prism.Commands;
using IxroTra.Mobile.WorkOrderModule.Models;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Syncfusion.SfListView.XForms;
using Syncfusion.XForms.PullToRefresh;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewSiteContactsListItemCell : ViewCell
    {
        public static readonly BindableProperty OpenDialerCommandProperty = BindableProperty.Create(
            nameof(OpenDialerCommand),
            typeof(DelegateCommand<string>),
            typeof(ViewSiteContactsListItemCell),
            null,
            BindingMode.TwoWay);

        public static readonly BindableProperty SiteContactSelectedCommandProperty = BindableProperty.Create(
            nameof(SiteContactSelectedCommand),
            typeof(DelegateCommand<ContactsInformation>),
            typeof(ViewSiteContactsListItemCell),
            null,
            BindingMode.TwoWay);

        public ViewSiteContactsListItemCell()
        {
            // Loads the compiled XAML layout, which must happen before the cell's XAML elements
            // exist.
            InitializeComponent();
        }

        public DelegateCommand<string> OpenDialerCommand
        {
            get => (DelegateCommand<string>)GetValue(OpenDialerCommandProperty);
            set
            {
                // Assigning the command already held returns early, with no SetValue call and no
                // PropertyChanged event.
                if (Equals(OpenDialerCommand, value))
                {
                    return;
                }

                SetValue(OpenDialerCommandProperty, value);
                // With no argument, the caller-member-name parameter raises the event under this
                // property's name.
                OnPropertyChanged();
            }
        }

        public DelegateCommand<ContactsInformation> SiteContactSelectedCommand
        {
            get => (DelegateCommand<ContactsInformation>)GetValue(SiteContactSelectedCommandProperty);
            set
            {
                if (Equals(SiteContactSelectedCommand, value))
                {
                    return;
                }

                SetValue(SiteContactSelectedCommandProperty, value);
                OnPropertyChanged();
            }
        }
    }
}
