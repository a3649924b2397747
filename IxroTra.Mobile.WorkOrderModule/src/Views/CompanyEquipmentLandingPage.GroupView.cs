/*
 * Builds a collapsible equipment group view in code: an Expander whose header shows a caret, the
 * equipment code and description, and total hours, and whose body lists the group's equipment
 * items. Every value is bound by path against the BindingContext the Expander receives, so one
 * factory serves any group object that has these properties. The IsExpanded binding drives both
 * the expansion and the caret icon. Colors, fonts and styles come from GetStaticResource, which
 * looks in page resources before application resources, and automation ids come from
 * GetAutomationId.
 */
using System;
using Prism.Unity;
using IxroTra.Mobile.Common.Common;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Syncfusion.SfPullToRefresh.XForms;
using Viewpoint.Mobile.Common.Interfaces;
using Viewpoint.Mobile.Telemetry;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class CompanyEquipmentLandingPage : ContentPage
    {
        private View CreateCompanyEquipmentGroupView()
        {
            var expander = new Expander();
            // TwoWay so a tap on the header writes the new state back to the bound IsExpanded
            // property, not just the reverse.
            expander.SetBinding(Expander.IsExpandedProperty, new Binding("IsExpanded", BindingMode.TwoWay));

            var header = new Grid
            {
                Padding = new Thickness(15, 0, 15, 0),
                HeightRequest = 51,
                RowSpacing = 0,
                BackgroundColor = (Color)GetStaticResource("VcsAluminum")
            };
            // The header grid is three rows: 1-unit rows at the top and bottom for the dividers,
            // and a star row between them that takes the rest of the 51-unit height (49 units) for
            // the content.
            header.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            header.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            // Three columns: a fixed 20-unit column for the caret, a star column for the
            // description, and an Auto column sized to the hours text.
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // The -15 horizontal margin cancels the header's 15-unit side padding so the divider
            // reaches both edges.
            var topDivider = new BoxView
            {
                HeightRequest = 1,
                Margin = new Thickness(-15, 0),
                Style = (Style)GetStaticResource("HorizontalDividerStyle")
            };
            Grid.SetRow(topDivider, 0);
            // Spanning all three columns makes the divider run under the caret, the description
            // and the hours.
            Grid.SetColumnSpan(topDivider, 3);
            header.Children.Add(topDivider);

            var caretIcon = new SvgIcon
            {
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Start,
                IconColor = (Color)GetStaticResource("VcsGray"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18
            };
            // caret-down is the collapsed default; the trigger below overrides it while expanded.
            caretIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.caret-down.svg");
            // No column is set, so the caret sits in column 0, the 20-unit column.
            Grid.SetRow(caretIcon, 1);
            // The binding walks up to the nearest Expander ancestor rather than using the
            // BindingContext, so the icon follows the Expander's own state.
            var caretTrigger = new DataTrigger(typeof(SvgIcon))
            {
                Binding = new Binding("IsExpanded", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Expander))),
                Value = "True"
            };
            // While the trigger matches, the icon switches to caret-up; when the condition stops
            // matching, the setter is undone and caret-down returns.
            caretTrigger.Setters.Add(new Setter { Property = SvgIcon.IconFilePathProperty, Value = "SvgFiles.caret-up.svg" });
            caretIcon.Triggers.Add(caretTrigger);
            header.Children.Add(caretIcon);

            var codeSpan = new Span { FontSize = 16 };
            codeSpan.SetBinding(Span.TextProperty, new Binding("EquipmentCode"));
            var descriptionSpan = new Span { FontSize = 14 };
            // With code "EX100" and description "Loader", the two spans render as "EX100 -
            // Loader".
            descriptionSpan.SetBinding(Span.TextProperty, new Binding("EquipmentDescription", stringFormat: " - {0}"));
            var descriptionText = new FormattedString();
            descriptionText.Spans.Add(codeSpan);
            descriptionText.Spans.Add(descriptionSpan);

            var descriptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = GetAutomationId("CompanyEquipment_Description"),
                TextColor = (Color)GetStaticResource("VcsGray100"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = (string)GetStaticResource("FiraSansRegular"),
                FormattedText = descriptionText
            };
            Grid.SetRow(descriptionLabel, 1);
            Grid.SetColumn(descriptionLabel, 1);
            header.Children.Add(descriptionLabel);

            var hoursSpan = new Span { FontSize = 14 };
            // A TotalHours of 12.5 renders as "12.5 HRS".
            hoursSpan.SetBinding(Span.TextProperty, new Binding("TotalHours", stringFormat: "{0} HRS"));
            var hoursText = new FormattedString();
            hoursText.Spans.Add(hoursSpan);

            var hoursLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = GetAutomationId("CompanyEquipment_Hours"),
                TextColor = (Color)GetStaticResource("VcsGray100"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                FontFamily = (string)GetStaticResource("FiraSansRegular"),
                FormattedText = hoursText
            };
            Grid.SetRow(hoursLabel, 1);
            Grid.SetColumn(hoursLabel, 2);
            header.Children.Add(hoursLabel);

            var bottomDivider = new BoxView
            {
                HeightRequest = 1,
                Margin = new Thickness(-15, 0),
                Style = (Style)GetStaticResource("HorizontalDividerStyle")
            };
            Grid.SetRow(bottomDivider, 2);
            Grid.SetColumnSpan(bottomDivider, 3);
            header.Children.Add(bottomDivider);

            expander.Header = header;

            var content = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = (Color)GetStaticResource("VcsWhite"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };

            var equipmentList = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            // The path is resolved against the inherited BindingContext. BindableLayout adds one
            // child per item in the list.
            equipmentList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("CompanyEquipmentGroup.CompanyEquipmentsList"));
            // The DataTemplate calls CreateCompanyEquipmentItemView for each item, so each item
            // gets its own view instance.
            BindableLayout.SetItemTemplate(equipmentList, new DataTemplate(CreateCompanyEquipmentItemView));
            content.Children.Add(equipmentList);

            expander.Content = content;
            return expander;
        }

        /// <summary>
        /// Resolves the key through the markup extension by calling ProvideValue directly with a
        /// null service provider, then casts the result to string.
        /// </summary>
        private static string GetAutomationId(string key)
        {
            var extension = new CompanyEquipmentAutomationIdsExtension { Text = key };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        /// <summary>
        /// A key found in the page's own dictionary takes precedence. Otherwise the application
        /// dictionary's indexer is used, and it throws KeyNotFoundException when the key is missing
        /// there too.
        /// </summary>
        private object GetStaticResource(string key)
        {
            // Resources is checked for null before lookup so the page-level step can be skipped
            // cleanly.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
