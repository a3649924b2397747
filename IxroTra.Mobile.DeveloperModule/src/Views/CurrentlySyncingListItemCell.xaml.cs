/*
 * A list cell view that holds a discard command and two flags, one for connectivity and one for
 * syncing, as bindable properties. When either flag changes, or a non-null binding context is set,
 * it works out whether the discard button should be enabled and gives the button a matching text
 * color. The button is enabled only when no sync is running and either connectivity exists or the
 * action label shows the localized adding-record text. The command is only stored here, for the
 * markup to bind to.
 */
using System;
using Prism.Commands;
using IxroTra.Models.DTO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DeveloperModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrentlySyncingListItemCell : ContentView
    {
        #region Property: DiscardItemCommand

        /// <summary>
        /// Defaults to null and has no change callback, so setting it never touches the button
        /// state.
        /// </summary>
        public static readonly BindableProperty DiscardItemCommandProperty = BindableProperty.Create(nameof(DiscardItemCommand),
            typeof(DelegateCommand<ViewModels.CurrentlySyncingListItemCellViewModel>), typeof(CurrentlySyncingListItemCell), null);

        public DelegateCommand<ViewModels.CurrentlySyncingListItemCellViewModel> DiscardItemCommand
        {
            get { return (DelegateCommand<ViewModels.CurrentlySyncingListItemCellViewModel>)this.GetValue(DiscardItemCommandProperty); }
            set
            {
                // Equal values return early, which avoids a second SetValue and a redundant
                // property-changed notification.
                if (object.Equals(this.DiscardItemCommand, value)) return;
                this.SetValue(DiscardItemCommandProperty, value);
                this.OnPropertyChanged(nameof(this.DiscardItemCommand));
            }
        }
        #endregion

        #region Property: IsConnectivityExists

        /// <summary>
        /// Defaults to true, so an unbound cell counts as connected; it shares its change callback
        /// with IsSyncing.
        /// </summary>
        public static readonly BindableProperty IsConnectivityExistsProperty = BindableProperty.Create(nameof(IsConnectivityExists),
            typeof(bool), typeof(CurrentlySyncingListItemCell), true, BindingMode.OneWay, null, OnIsConnectivityOrSyncingChanged);

        public bool IsConnectivityExists
        {
            get { return (bool)this.GetValue(IsConnectivityExistsProperty); }
            set
            {
                if (this.IsConnectivityExists == value) return;
                this.SetValue(IsConnectivityExistsProperty, value);
                this.OnPropertyChanged(nameof(this.IsConnectivityExists));
            }
        }

        #endregion

        #region Property: IsSyncing

        /// <summary>
        /// Defaults to false, so an unbound cell counts as idle.
        /// </summary>
        public static readonly BindableProperty IsSyncingProperty = BindableProperty.Create(nameof(IsSyncing),
            typeof(bool), typeof(CurrentlySyncingListItemCell), false, BindingMode.OneWay, null, OnIsConnectivityOrSyncingChanged);

        public bool IsSyncing
        {
            get { return (bool)this.GetValue(IsSyncingProperty); }
            set
            {
                if (this.IsSyncing == value) return;
                this.SetValue(IsSyncingProperty, value);
                this.OnPropertyChanged(nameof(this.IsSyncing));
            }
        }

        /// <summary>
        /// Static callback run after either flag changes; bindables of any other type are ignored.
        /// </summary>
        private static void OnIsConnectivityOrSyncingChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (bindable is CurrentlySyncingListItemCell control)
            {
                // The button update is queued on the main-thread dispatcher, so it runs later and
                // reads the flag values current at that moment.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // For example, offline and not syncing with the adding-record label gives
                    // enabled, while syncing gives disabled whatever the other values are.
                    control.DiscardButton.IsEnabled = !control.IsSyncing &&
                                                      (control.IsConnectivityExists || control.ActionTextLabel.Text == Strings.IxroTraLocalization.AddingRecord);

                    if (control.DiscardButton.IsEnabled)
                    {
                        control.DiscardButton.TextColor = Mobile.Common.Style.Colors.BritetecGravelDark;
                    }
                    else
                    {
                        control.DiscardButton.TextColor = Mobile.Common.Style.Colors.BritetecAluminumDark;
                    }
                });
            }
        }

        #endregion

        public CurrentlySyncingListItemCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The rule also reads the label text, which neither flag callback watches, so it is
        /// applied again here when the context changes.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A null context leaves the button exactly as it was.
            if (this.BindingContext != null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.DiscardButton.IsEnabled = !this.IsSyncing && (this.IsConnectivityExists || this.ActionTextLabel.Text == Strings.IxroTraLocalization.AddingRecord);

                    if (this.DiscardButton.IsEnabled)
                    {
                        this.DiscardButton.TextColor = Mobile.Common.Style.Colors.BritetecGravelDark;
                    }
                    else
                    {
                        this.DiscardButton.TextColor = Mobile.Common.Style.Colors.BritetecAluminumDark;
                    }
                });
            }
        }
    }
}
