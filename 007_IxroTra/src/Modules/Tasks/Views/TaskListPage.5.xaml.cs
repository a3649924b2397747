namespace IxroTra.Modules.Tasks.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

public partial class TaskListPage : IxroTra.MVVM.Views.Base.BasePage
{
    /// <summary>
    /// Builds the group header cell for the task list: key on the first text row, item summary on
    /// the second, a caret in the right column and a divider along the bottom row.
    /// </summary>
    private sealed class GroupHeaderTemplate
    {
        /// <summary>
        /// Returns a new cell on every call, so each group header gets its own view tree and
        /// bindings.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var viewCell = new ViewCell();

            var grid = new Grid
            {
                Padding = new Thickness(15, 0, 15, 0),
                Margin = new Thickness(16, 0, 16, 0),
                HeightRequest = 66,
                RowSpacing = 0
            };
            grid.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecWhite"));
            // The outer 1-unit rows frame the two star rows; with a height of 66 and no row
            // spacing, the two text rows split the remaining 64 units, 32 each.
            grid.RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(1)),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(1)));
            grid.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto));

            var keyLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(keyLabel, 1);
            Grid.SetColumn(keyLabel, 0);
            // Spans both star columns so a long key can use the width left of the caret before
            // truncating.
            Grid.SetColumnSpan(keyLabel, 2);
            var automationId = ((IMarkupExtension)new TaskAutomationIdsExtension { Text = "EquipmentDescription" })
                .ProvideValue(new XamlServiceProvider());
            keyLabel.SetValue(Element.AutomationIdProperty, automationId);
            keyLabel.SetValue(Label.TextColorProperty, GetResource("BritetecAsphaltLight"));
            keyLabel.HorizontalTextAlignment = TextAlignment.Start;
            keyLabel.SetBinding(Label.TextProperty, new Binding("Key"));
            keyLabel.LineBreakMode = LineBreakMode.TailTruncation;
            keyLabel.FontSize = 16;
            keyLabel.VerticalTextAlignment = TextAlignment.Center;
            keyLabel.SetValue(Label.FontFamilyProperty, GetResource("OpenSansRegular"));
            grid.Children.Add(keyLabel);

            var itemsLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(itemsLabel, 2);
            Grid.SetColumn(itemsLabel, 0);
            itemsLabel.SetValue(Label.TextColorProperty, GetResource("BritetecGravelMedium"));
            itemsLabel.HorizontalTextAlignment = TextAlignment.Start;
            itemsLabel.VerticalTextAlignment = TextAlignment.Center;
            // The summary text comes from the converter applied to the group's Items; if the
            // resource is missing, the cast yields null and the items value is bound without
            // conversion.
            itemsLabel.SetBinding(Label.TextProperty, new Binding("Items", converter: GetResource("TaskListViewGroupHeaderConverter") as IValueConverter));
            itemsLabel.FontSize = 14;
            itemsLabel.SetValue(Label.FontFamilyProperty, GetResource("OpenSansRegular"));
            grid.Children.Add(itemsLabel);

            var collapsedImage = new TintImage
            {
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(collapsedImage, 1);
            Grid.SetColumn(collapsedImage, 2);
            collapsedImage.SetValue(TintImage.TintColorProperty, GetResource("BritetecGrayLight"));
            collapsedImage.Source = "caret_down.png";
            collapsedImage.VerticalOptions = LayoutOptions.Center;
            collapsedImage.WidthRequest = 25;
            // Both carets share one cell, and IsExpand shows exactly one of them: this one when
            // false, through the negated converter.
            collapsedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpand", converter: GetResource("BooleanNegatedConverter") as IValueConverter));
            grid.Children.Add(collapsedImage);

            var expandedImage = new TintImage
            {
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(expandedImage, 1);
            Grid.SetColumn(expandedImage, 2);
            expandedImage.SetValue(TintImage.TintColorProperty, GetResource("BritetecGrayLight"));
            expandedImage.Source = "caret_up.png";
            expandedImage.VerticalOptions = LayoutOptions.Center;
            expandedImage.WidthRequest = 25;
            // Visible when IsExpand is true; it must stay the inverse of the binding above, or
            // both carets or neither will show.
            expandedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpand"));
            grid.Children.Add(expandedImage);

            var divider = new BoxView
            {
                HeightRequest = 0.6,
                Margin = new Thickness(-15, 0)
            };
            Grid.SetRow(divider, 3);
            divider.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecAluminumDark"));
            Grid.SetColumnSpan(divider, 3);
            // Applied after the explicit background color; a setter in this style for the same
            // property does not replace that color.
            divider.SetValue(VisualElement.StyleProperty, GetResource("HorizontalDividerStyle"));
            grid.Children.Add(divider);

            viewCell.View = grid;
            return viewCell;
        }

        /// <summary>
        /// Returns null when there is no current application or the key is absent, so a missing
        /// resource leaves the property unset instead of throwing.
        /// </summary>
        private static object GetResource(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return null;
        }
    }
}
