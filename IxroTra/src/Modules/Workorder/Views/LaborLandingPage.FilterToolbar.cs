/*
 * Configures the labor landing page built with its view model: it sets the binding context,
 * adjusts margins of named controls, and stores the toolbar item whose icon is the filter icon.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Prism.Ioc;
using IxroTra.Commons.Services;
using IxroTra.Interfaces;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;
using System;
using System.Linq;

namespace IxroTra.Modules.Workorder.Views;

public partial class LaborLandingPage : BasePage
{
    public LaborLandingPage(LaborLandingViewModel vm)
        : this()
    {
        BindingContext = vm;
        StrokeLine.Margin = new Thickness(0, 0, 0, -1);

        // Single throws unless exactly one toolbar item has the filter icon resource key.
        FilterToolbarItem = ToolbarItems.Single(x =>
            x.IconImageSource.ResourceKey == IxroTra.Components.Styles.IconName.FilterIcon
        );

        // The top margin is 10% of the main display's height in pixels; for example, a 2400-pixel
        // height gives 240.
        btnAddTechnician.Margin = new Thickness(
            0,
            DeviceDisplay.MainDisplayInfo.Height * 0.10,
            0,
            0
        );
    }

    // Filters button
    private void FilterToolbarItem_Clicked(object sender, EventArgs e) { }

    // Save Clock-In-Out
    private void OnSaveClockInOut(object sender, EventArgs e) { }

    // Cancel Clock-In-Out
    private void OnCancelClockInOut(object sender, EventArgs e) { }
}
