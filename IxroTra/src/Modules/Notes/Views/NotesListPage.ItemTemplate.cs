/*
 * Builds the row template for the notes category list, entirely in code. Each row is a grid with
 * the category name, a note icon, a chevron, and a full-width divider underneath. Tapping a row
 * sends that row's item to the page view model's OpenDetailsCommand. Colours, fonts and the
 * divider style come from application resources, and the icon's visibility converter comes from
 * the page's own resources, so those keys must exist before any row is created.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.CustomControls;
using IxroTra.Modules.Notes.ViewModels;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.Notes.Views;

public partial class NotesListPage : BasePage
{
    /// <summary>
    /// Gets the automation id for a key from the notes markup extension, passing no service
    /// provider. The "as" cast gives null instead of throwing if the value is not a string.
    /// </summary>
    private static string GetAutomationId(string key)
    {
        return new NotesAutomationIdsExtension { Text = key }.ProvideValue(null) as string;
    }

    #pragma warning disable IL2026
    private DataTemplate LoadDataTemplate()
    {
        // The factory runs once for each row the list creates, so every row gets its own grid,
        // controls and bindings.
        return new DataTemplate(() =>
        {
            // The name takes the star column and both icons take auto columns. Row 0 is the
            // 76-unit content row and row 1 is the 4-unit divider row, so each item is 80 units
            // tall.
            var template = new Grid
            {
                AutomationId = GetAutomationId("NotesPage_NoteCategoryItem"),
                BackgroundColor = (Color)Application.Current.Resources["VcsWhite"],
                ColumnDefinitions = [new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto)],
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions = [new RowDefinition(new GridLength(76)), new RowDefinition(new GridLength(4))],
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var swipeGestureRecognizer = new TapGestureRecognizer
            {
                AutomationId = GetAutomationId("NotesPage_NoteCategoryTapped")
            };
            // The source is the page itself because the row's BindingContext is the list item. The
            // path therefore reaches the page view model's command, not a property of the item.
            swipeGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: this));
            // The "." path passes the whole row item as the command parameter.
            swipeGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            template.GestureRecognizers.Add(swipeGestureRecognizer);

            var description = new Label
            {
                Margin = new Thickness(20, 23, 5, 18),
                AutomationId = GetAutomationId("NotesPage_CategoryText"),
                FontFamily = (string)Application.Current.Resources["OpenSansRegular"],
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = (Color)Application.Current.Resources["VcsAsphaltDark"],
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            // Resolved against the row item, like the other unsourced bindings in this template.
            description.SetBinding(Label.TextProperty, new Binding("NoteCategory"));
            Grid.SetRow(description, 0);
            Grid.SetColumn(description, 0);
            template.Children.Add(description);

            var docIcon = new TintImage
            {
                Margin = new Thickness(0, 10, 0, 0),
                AutomationId = GetAutomationId("NotesPage_DocumentIcon"),
                HeightRequest = 26,
                HorizontalOptions = LayoutOptions.Center,
                Source = "category_note.png",
                TintColor = (Color)Application.Current.Resources["VcsBlue"],
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 26
            };
            // The icon is shown only when the category has parsed note text; visibility follows
            // whatever the page's resource-dictionary converter returns for an empty or null string.
            docIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("ParsedNotesContent", converter: Resources["StringNullOrEmptyConverter"] as IValueConverter));
            Grid.SetRow(docIcon, 0);
            Grid.SetColumn(docIcon, 1);

            template.Children.Add(docIcon);

            var image = new TintImage
            {
                Margin = new Thickness(10, 0, 10, 0),
                AutomationId = GetAutomationId("ChevronRightIcon"),
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Center,
                Source = "chevron_right.png",
                TintColor = (Color)Application.Current.Resources["VcsGrayLight"],
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 25
            };
            // The chevron has no bindings, so it appears on every row.
            Grid.SetRow(image, 0);
            Grid.SetColumn(image, 2);
            template.Children.Add(image);

            // HeightRequest and Color are set directly, so they take precedence over any matching
            // setters in HorizontalDividerStyle.
            var line = new BoxView
            {
                Color = (Color)Application.Current.Resources["VcsAluminum"],
                HeightRequest = 4,
                Style = (Style)Application.Current.Resources["HorizontalDividerStyle"],
            };
            Grid.SetRow(line, 1);
            Grid.SetColumn(line, 0);
            // Spanning all three columns makes the divider run under the name and both icons.
            Grid.SetColumnSpan(line, 3);
            template.Children.Add(line);

            return template;
        });
    }
}
