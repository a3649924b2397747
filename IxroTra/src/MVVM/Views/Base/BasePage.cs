using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Prism.Events;
using IxroTra.Commons.Models;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.MVVM.Views.Base;
public abstract partial class BasePage : ContentPage, IBackButtonHandler
{
    #region FIELDS
    #region PRISM
    public IEventAggregator? EventAggregator { get; }
    #endregion

    /// <summary>
    /// Pages without a navigation-bar shadow (for example the new work order page) set this to false.
    /// </summary>
    public static readonly BindableProperty NavBarHasShadowProperty =
        BindableProperty.Create(nameof(NavBarHasShadow), typeof(bool), typeof(BasePage), true);

    public bool NavBarHasShadow
    {
        get => (bool)GetValue(NavBarHasShadowProperty);
        set => SetValue(NavBarHasShadowProperty, value);
    }
    #endregion

    #region LIFE_CYCLE_METHODS
    /// <summary>
    /// The hardware back button (the Android head asks the current page through
    /// IBackButtonHandler; elsewhere MAUI calls OnBackButtonPressed). Returning true means the page
    /// handled it; the base lets the default back navigation run.
    /// </summary>
    public virtual bool OnBackButtonPressedCallback() => false;

    protected override bool OnBackButtonPressed() => OnBackButtonPressedCallback() || base.OnBackButtonPressed();

    /// <summary>
    /// Reports the screen to usage analytics under a readable name.
    /// </summary>
    protected void InitializeAlsatoNavigationMetaData(string screenName)
    {
        Brimeto.Firebase.CrashAnalytics.Instance?.LogEvent("ScreenView", new Dictionary<string, object> { { "ScreenName", screenName } });
    }
    #endregion

    #region OVERRIDE_METHODS

    #endregion
}
