/*
 * Declares the bindable properties a page uses to wire the navigation bar's back button, search
 * bar tap and sync button to its own ICommand values, plus an automation-id extension object. Each
 * CLR property is a thin wrapper over GetValue/SetValue on its static BindableProperty, so
 * bindings, styles and direct assignment all share one store.
 */
using System.Windows.Input;
using IxroTra.Commons.Enums;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.CustomControls;

public partial class IxroTraNavigationBar : ContentView
{
    #region Backing Fields
    private bool _hideSyncButton = false;
    #endregion

    #region Bindable Properties

    /// <summary>
    /// Registered without a default value, so each command property reads as null until a page
    /// binds or assigns it.
    /// </summary>
    public static readonly BindableProperty BackButtonCommandProperty =
        BindableProperty.Create(nameof(BackButtonCommand), typeof(ICommand), typeof(IxroTraNavigationBar));

    public static readonly BindableProperty SearchBarTapCommandProperty =
        BindableProperty.Create(nameof(SearchBarTapCommand), typeof(ICommand), typeof(IxroTraNavigationBar));

    public static readonly BindableProperty SyncButtonCommandProperty =
        BindableProperty.Create(nameof(SyncButtonCommand), typeof(ICommand), typeof(IxroTraNavigationBar));

    /// <summary>
    /// Stores the extension object itself rather than a string, so only that type can be bound
    /// here.
    /// </summary>
    public static readonly BindableProperty AutomationIdsProperty =
        BindableProperty.Create(nameof(AutomationIds), typeof(IxroTraNavigationBarAutomationIdsExtension), typeof(IxroTraNavigationBar));
    #endregion

    public ICommand BackButtonCommand
    {
        get => (ICommand)GetValue(BackButtonCommandProperty);
        set => SetValue(BackButtonCommandProperty, value);
    }

    public ICommand SearchBarTapCommand
    {
        get => (ICommand)GetValue(SearchBarTapCommandProperty);
        set => SetValue(SearchBarTapCommandProperty, value);
    }

    public ICommand SyncButtonCommand
    {
        get => (ICommand)GetValue(SyncButtonCommandProperty);
        set => SetValue(SyncButtonCommandProperty, value);
    }

    public IxroTraNavigationBarAutomationIdsExtension AutomationIds
    {
        get => (IxroTraNavigationBarAutomationIdsExtension)GetValue(AutomationIdsProperty);
        set => SetValue(AutomationIdsProperty, value);
    }
}
