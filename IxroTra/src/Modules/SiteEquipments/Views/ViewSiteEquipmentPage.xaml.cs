/*
 * Builds the site-equipment form in code: a navigation bar above a scrolling stack of entries,
 * selector rows, a history row and a delete button. Selector rows come from CreateSelector, which
 * pairs a read-only entry with an arrow and sends taps to a command. All bindings are by property
 * name, so nothing shows data until a BindingContext is assigned.
 */
using Prism.Ioc;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.SiteEquipments.ViewModels;
using IxroTra.Commons.Constants;
using IxroTra.MVVM.ViewModels;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;

namespace IxroTra.Modules.SiteEquipments.Views;

public partial class ViewSiteEquipmentPage : BasePage
{
    public ViewSiteEquipmentPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Builds the page in code; binding paths resolve against the page's BindingContext.
    /// </summary>
    private void InitializeComponent()
    {
        // Close asks about unsaved changes; Save is the view model's right button, enabled while CanSave.
        var navigationBar = new IxroTraNavigationBar { PageMode = PageMode.Close, IsRightButtonVisible = true, RightButtonText = Strings.IxroTraLocalization.Save };
        navigationBar.SetBinding(IxroTraNavigationBar.PageTitleProperty, nameof(ViewSiteEquipmentViewModel.NavigationTitle));
        navigationBar.SetBinding(IxroTraNavigationBar.PageSubTitleProperty, nameof(ViewSiteEquipmentViewModel.NavigationSubTitle));
        navigationBar.SetBinding(IxroTraNavigationBar.IsRightButtonEnabledProperty, nameof(ViewSiteEquipmentViewModel.CanSave));

        var codeEntry = new Entry { Placeholder = "Code" };
        codeEntry.SetBinding(IsEnabledProperty, nameof(ViewSiteEquipmentViewModel.IsAddSiteEquipment));
        codeEntry.SetBinding(Entry.TextProperty, nameof(ViewSiteEquipmentViewModel.SiteEquipmentCode), BindingMode.TwoWay);

        var descriptionEntry = new Entry { Placeholder = "Description" };
        descriptionEntry.SetBinding(Entry.TextProperty, nameof(ViewSiteEquipmentViewModel.Description), BindingMode.TwoWay);

        var equipmentTypeRow = CreateSelector("Equipment Type",
            nameof(ViewSiteEquipmentViewModel.EquipmentTypeTappedCommand),
            nameof(ViewSiteEquipmentViewModel.EquipmentType),
            out _);

        var serialEntry = new Entry { Placeholder = "Serial" };
        serialEntry.SetBinding(Entry.TextProperty, nameof(ViewSiteEquipmentViewModel.Serial), BindingMode.TwoWay);

        var yearEntry = new Entry { Placeholder = "Year", Keyboard = Keyboard.Numeric };
        yearEntry.SetBinding(Entry.TextProperty, nameof(ViewSiteEquipmentViewModel.YearDisplay), BindingMode.TwoWay);

        var makeRow = CreateSelector("Make",
            nameof(ViewSiteEquipmentViewModel.MakeTappedCommand),
            nameof(ViewSiteEquipmentViewModel.Make),
            out _);

        var modelRow = CreateSelector("Model",
            nameof(ViewSiteEquipmentViewModel.ModelTappedCommand),
            nameof(ViewSiteEquipmentViewModel.Model),
            out var modelArrow);
        modelRow.SetBinding(IsEnabledProperty, nameof(ViewSiteEquipmentViewModel.IsModelSelectionEnabled));
        modelArrow.SetBinding(IsVisibleProperty, nameof(ViewSiteEquipmentViewModel.IsModelSelectionEnabled));

        var locationEntry = new Entry { Placeholder = "Location" };
        locationEntry.SetBinding(Entry.TextProperty, nameof(ViewSiteEquipmentViewModel.Location), BindingMode.TwoWay);

        var contractRow = CreateSelector("Service Contract",
            nameof(ViewSiteEquipmentViewModel.ServiceContractTappedCommand),
            nameof(ViewSiteEquipmentViewModel.CurrentContract),
            out _);

        var expirationEntry = new Entry { Placeholder = "Expiration", IsReadOnly = true };
        expirationEntry.SetBinding(IsVisibleProperty, nameof(ViewSiteEquipmentViewModel.IsContractSelectionVisible), BindingMode.TwoWay);
        expirationEntry.SetBinding(Entry.TextProperty, nameof(ViewSiteEquipmentViewModel.Expiration), BindingMode.TwoWay);

        var contractCommentEditor = new Editor { Placeholder = "Contract Comment", AutoSize = EditorAutoSizeOption.TextChanges };
        contractCommentEditor.SetBinding(IsVisibleProperty, nameof(ViewSiteEquipmentViewModel.IsContractSelectionVisible), BindingMode.TwoWay);
        contractCommentEditor.SetBinding(Editor.TextProperty, nameof(ViewSiteEquipmentViewModel.ContractComment), BindingMode.TwoWay);

        var historyCountLabel = new Label { HorizontalOptions = LayoutOptions.End };
        historyCountLabel.SetBinding(Label.TextProperty, nameof(ViewSiteEquipmentViewModel.HistoryCount), BindingMode.TwoWay);

        var historyRow = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Padding = new Thickness(0, 10)
        };
        historyRow.Add(new Label { Text = "History" }, 0, 0);
        historyRow.Add(historyCountLabel, 1, 0);
        historyRow.SetBinding(IsVisibleProperty, nameof(ViewSiteEquipmentViewModel.CanShowHistory), BindingMode.TwoWay);
        var historyTap = new TapGestureRecognizer();
        historyTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ViewSiteEquipmentViewModel.NavigateRecordDetailsCommand));
        historyRow.GestureRecognizers.Add(historyTap);

        var deleteButton = new Button { Text = "Delete" };
        deleteButton.SetBinding(IsVisibleProperty, new Binding(nameof(ViewSiteEquipmentViewModel.IsAddSiteEquipment), converter: new InvertedBoolConverter()));
        deleteButton.SetBinding(Button.CommandProperty, nameof(ViewSiteEquipmentViewModel.DeleteCommand));

        var scrollView = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Padding = new Thickness(16),
                Spacing = 8,
                Children =
                {
                    codeEntry,
                    descriptionEntry,
                    equipmentTypeRow,
                    serialEntry,
                    yearEntry,
                    makeRow,
                    modelRow,
                    locationEntry,
                    contractRow,
                    expirationEntry,
                    contractCommentEditor,
                    historyRow,
                    deleteButton
                }
            }
        };

        var pageGrid = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) } };
        pageGrid.Add(navigationBar, 0, 0);
        pageGrid.Add(scrollView, 0, 1);
        Content = pageGrid;
    }

    /// <summary>
    /// The text and command bindings are name paths that resolve against the BindingContext the row
    /// inherits from the page.
    /// </summary>
    private static Grid CreateSelector(string placeholder, string commandPath, string textPath, out Label arrow)
    {
        // Read-only and input-transparent so taps reach the row's gesture recognizer instead of
        // focusing the entry; the value changes only through the bound command.
        var entry = new Entry { Placeholder = placeholder, IsReadOnly = true, InputTransparent = true };
        entry.SetBinding(Entry.TextProperty, textPath, BindingMode.TwoWay);

        // Returned through out so callers can bind its visibility separately, as the model row
        // hides it when selection is disabled.
        arrow = new Label { Text = ">", VerticalOptions = LayoutOptions.Center };

        var row = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }
        };
        row.Add(entry, 0, 0);
        row.Add(arrow, 1, 0);

        var tap = new TapGestureRecognizer();
        // The recognizer resolves the command path against the row's inherited BindingContext, so
        // tapping anywhere in the row runs the command.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
        row.GestureRecognizers.Add(tap);

        return row;
    }
}
