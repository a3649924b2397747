/*
 * A list cell view whose discard button is enabled only when no sync is running and either
 * connectivity exists or the cell's action label shows the adding-record text. Both bindable flags
 * share one change callback, and a new binding context reruns the same rule; each run is queued to
 * the main thread and shows the result through the button's opacity.
 */
using Microsoft.Maui.Controls;
using IxroTra.Helpers;
using IxroTra.Modules.About.ViewModels;
using IxroTra.Strings;

namespace IxroTra.Modules.About.Views.CustomControl;

/// <summary>
/// CurrentlySyncingListItemCell.
/// </summary>
public partial class CurrentlySyncingListItemCell : ContentView
{
    /// <summary>
    /// The command is typed to take the cell's view model; this cell only stores it for bindings.
    /// </summary>
    public static readonly BindableProperty DiscardItemCommandProperty = BindableProperty.Create(nameof(DiscardItemCommand), 
        typeof(Prism.Commands.DelegateCommand<CurrentlySyncingListItemCellViewModel>), typeof(CurrentlySyncingListItemCell));

    /// <summary>
    /// Defaults to true, so the button is not disabled before a connectivity value is bound.
    /// </summary>
    public static readonly BindableProperty IsConnectivityExistsProperty = BindableProperty.Create(nameof(IsConnectivityExists), typeof(bool), typeof(CurrentlySyncingListItemCell), true, propertyChanged: OnIsConnectivityOrSyncingChanged);
    public static readonly BindableProperty IsSyncingProperty = BindableProperty.Create(nameof(IsSyncing), typeof(bool), typeof(CurrentlySyncingListItemCell), false, propertyChanged: OnIsConnectivityOrSyncingChanged);

    /// <summary>
    /// Discard Item Command Property.
    /// </summary>
    public Prism.Commands.DelegateCommand<CurrentlySyncingListItemCellViewModel> DiscardItemCommand
    {
        get => (Prism.Commands.DelegateCommand<CurrentlySyncingListItemCellViewModel>)GetValue(DiscardItemCommandProperty);
        set => SetValue(DiscardItemCommandProperty, value);
    }

    /// <summary>
    /// Is Connectivity Exits Property.
    /// </summary>
    public bool IsConnectivityExists
    {
        get => (bool)GetValue(IsConnectivityExistsProperty);
        set => SetValue(IsConnectivityExistsProperty, value);
    }

    /// <summary>
    /// Is Syncing Property.
    /// </summary>
    public bool IsSyncing
    {
        get => (bool)GetValue(IsSyncingProperty);
        set => SetValue(IsSyncingProperty, value);
    }

    /// <summary>
    /// Reads the current values of both flags instead of newvalue, so the result does not depend on
    /// which flag changed last.
    /// </summary>
    private static void OnIsConnectivityOrSyncingChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is CurrentlySyncingListItemCell control)
        {
            // The check runs when the queued action executes, so it uses the property and label
            // values current at that moment.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                // With IsSyncing false and no connectivity, the button is enabled only if the
                // label equals AddingRecord; with IsSyncing true it is disabled in every case.
                control.DiscardButton.IsEnabled = !control.IsSyncing && (control.IsConnectivityExists || control.ActionTextLabel.Text == IxroTraLocalization.AddingRecord);
                if (control.DiscardButton.IsEnabled)
                {
                    control.DiscardButton.TextColor = ColorsHelper.BritetecBlue;
                    control.DiscardButton.Opacity = 1;
                }
                else
                {
                    control.DiscardButton.TextColor = ColorsHelper.BritetecBlue;
                    control.DiscardButton.Opacity = 0.5;
                }
            });
        }
    }
    /// <summary>
    /// Currently Syncing List Item Cell.
    /// </summary>
    public CurrentlySyncingListItemCell()
	{
		InitializeComponent();
    }

    /// <summary>
    /// Reruns the rule for a new item, since the label text can change with the binding context
    /// while both flags stay the same; a null context is skipped.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext != null)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                DiscardButton.IsEnabled = !IsSyncing && (IsConnectivityExists || ActionTextLabel.Text == IxroTraLocalization.AddingRecord);
                if (DiscardButton.IsEnabled)
                {
                    DiscardButton.TextColor = ColorsHelper.BritetecBlue;
                    DiscardButton.Opacity = 1;
                }
                else
                {
                    DiscardButton.TextColor = ColorsHelper.BritetecBlue;
                    DiscardButton.Opacity = 0.5;
                }
            });
        }
    }
}
