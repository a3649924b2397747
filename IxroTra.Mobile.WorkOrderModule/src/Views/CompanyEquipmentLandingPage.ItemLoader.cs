/*
 * Builds in code the visual tree for one row of a company equipment list: a five-row, three-column
 * Grid holding a work date, a billed tag, an hours figure, a chevron icon, a phase cost type
 * warning and a bottom divider, each bound to properties of the row's item. Styles, fonts, colors
 * and converters are looked up by key, first in the resources of the elements in parentValues and
 * then in the application's resources. The tap command and chevron visibility bind to the element
 * named companyEquipmentLandingPage, found through the name scopes of those same elements. Both
 * lookups walk parentValues, so it has to be set before LoadDataTemplate runs.
 */
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class CompanyEquipmentLandingPage : global::Xamarin.Forms.ContentPage
    {
        private sealed partial class TemplateLoaders
        {
            internal sealed partial class CompanyEquipmentItemLoader
            {
                internal object LoadDataTemplate()
                {
                    var layout = new Grid();
                    var workDate = new Label();

                    // Each call gets a new name scope on its root Grid, so every row registers its
                    // own "CEItemGrid" and "workDate". StyleId takes the same name only when
                    // nothing has already set one.
                    var nameScope = new NameScope();
                    NameScope.SetNameScope(layout, nameScope);
                    ((INameScope)nameScope).RegisterName("CEItemGrid", layout);
                    if (layout.StyleId == null)
                        layout.StyleId = "CEItemGrid";
                    ((INameScope)nameScope).RegisterName("workDate", workDate);
                    if (workDate.StyleId == null)
                        workDate.StyleId = "workDate";

                    layout.RowSpacing = 0d;
                    layout.ColumnSpacing = 10d;
                    layout.Margin = new Thickness(0d);
                    layout.Padding = new Thickness(15d, 0d, 15d, 0d);
                    layout.HeightRequest = 60d;
                    layout.VerticalOptions = LayoutOptions.CenterAndExpand;
                    // Rows: 0 is sized to content, which the billed tag uses; 1 is a fixed 3-unit
                    // gap; 2 takes whatever is left of the 60-unit height request; 3 fits the
                    // warning message; 4 is one unit high for the divider. Columns: the date gets
                    // the leftover width, and the hours and chevron columns fit their content.
                    layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3d) });
                    layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                    layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d) });
                    layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                    layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                    var tapGesture = new TapGestureRecognizer();
                    // The command comes from the named page's BindingContext and not from the row
                    // item. The "." binding then passes the row's own item as the command
                    // parameter.
                    tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.EditCompanyEquipmentCommand", source: FindReference("companyEquipmentLandingPage")));
                    tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                    layout.GestureRecognizers.Add(tapGesture);

                    var divider = new BoxView();
                    Grid.SetRow(divider, 4);
                    divider.HeightRequest = 1d;
                    // The 15-unit negative horizontal margin cancels the Grid's 15-unit left and
                    // right padding, so the divider runs the full width of the row.
                    divider.Margin = new Thickness(-15d, 0d);
                    Grid.SetColumnSpan(divider, 3);
                    divider.Style = (Style)FindStaticResource("HorizontalDividerStyle");
                    layout.Children.Add(divider);

                    // The date spans rows 0 to 2 and is vertically centred in the first column, so
                    // the billed tag and the gap rows do not push it off centre.
                    workDate.AutomationId = ProvideString(new CompanyEquipmentAutomationIdsExtension { Text = "CompanyEquipment_Work_Date" });
                    Grid.SetRow(workDate, 0);
                    Grid.SetRowSpan(workDate, 3);
                    Grid.SetColumn(workDate, 0);
                    workDate.FontSize = 16d;
                    workDate.FontFamily = (string)FindStaticResource("FiraSansRegular");
                    workDate.VerticalTextAlignment = TextAlignment.Center;
                    workDate.VerticalOptions = LayoutOptions.CenterAndExpand;
                    workDate.TextColor = (Color)FindStaticResource("VcsGrayDark");
                    // The display format comes from a localized resource key and is not fixed
                    // text, so the date's layout can change with the language.
                    workDate.SetBinding(Label.TextProperty, new Binding("WorkDate", stringFormat: ProvideString(new TimekeepingLocalizationExtension { Text = "DateFormatWithDay" })));
                    layout.Children.Add(workDate);

                    var billedLabel = new Label();
                    billedLabel.AutomationId = ProvideString(new CompanyEquipmentAutomationIdsExtension { Text = "BilledTag_CompanyEquipmentListItem" });
                    Grid.SetRow(billedLabel, 0);
                    Grid.SetColumn(billedLabel, 1);
                    Grid.SetColumnSpan(billedLabel, 2);
                    // The billed tag spans the hours and chevron columns and is pinned to the top
                    // end. Its -15 right margin pushes it into the Grid's right padding, so it
                    // sits flush against the row's edge. Its visibility follows the item's Billed
                    // value.
                    billedLabel.Margin = new Thickness(0d, 0d, -15d, 0d);
                    billedLabel.WidthRequest = 72d;
                    billedLabel.HeightRequest = 16d;
                    billedLabel.VerticalOptions = LayoutOptions.Start;
                    billedLabel.HorizontalOptions = LayoutOptions.End;
                    billedLabel.Style = (Style)FindStaticResource("BilledLabel");
                    billedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Billed"));
                    billedLabel.Text = ProvideString(new WorkOrderLocalizationExtension { Text = "LabelBilled_AllCaps" });
                    layout.Children.Add(billedLabel);

                    var hoursLabel = new Label();
                    hoursLabel.AutomationId = ProvideString(new CompanyEquipmentAutomationIdsExtension { Text = "CompanyEquipment_Hours" });
                    Grid.SetRow(hoursLabel, 0);
                    Grid.SetRowSpan(hoursLabel, 3);
                    Grid.SetColumn(hoursLabel, 1);
                    hoursLabel.VerticalTextAlignment = TextAlignment.Center;
                    hoursLabel.FontSize = 14d;
                    hoursLabel.FontFamily = (string)FindStaticResource("FiraSansBold");
                    hoursLabel.VerticalOptions = LayoutOptions.Center;
                    hoursLabel.TextColor = (Color)FindStaticResource("VcsBlack");
                    hoursLabel.HorizontalTextAlignment = TextAlignment.End;
                    var hoursSpan = new Span();
                    // A single span carries the hours with a fixed suffix, so a
                    // CompanyEquipmentHours of 8 shows as "8 HRS".
                    hoursSpan.SetBinding(Span.TextProperty, new Binding("CompanyEquipmentHours", stringFormat: "{0} HRS"));
                    hoursSpan.FontSize = 14d;
                    var hoursText = new FormattedString();
                    hoursText.Spans.Add(hoursSpan);
                    hoursLabel.FormattedText = hoursText;
                    layout.Children.Add(hoursLabel);

                    var chevronGrid = new Grid();
                    Grid.SetRow(chevronGrid, 0);
                    Grid.SetRowSpan(chevronGrid, 3);
                    chevronGrid.Margin = new Thickness(0d);
                    chevronGrid.Padding = new Thickness(0d);
                    chevronGrid.HeightRequest = 18d;
                    chevronGrid.WidthRequest = 18d;
                    // Two conditions decide whether the chevron shows. This container follows the
                    // page's CanNavigateToDetails, while the icon inside it hides when the item's
                    // IsBilled is true, through the negating converter. The icon is visible only
                    // when navigation is allowed and the item is not billed.
                    chevronGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.CanNavigateToDetails", source: FindReference("companyEquipmentLandingPage")));
                    Grid.SetColumn(chevronGrid, 2);

                    var rightChevron = new SvgIcon();
                    rightChevron.HeightRequest = 18d;
                    rightChevron.WidthRequest = 18d;
                    rightChevron.Margin = new Thickness(3d, 0d, 0d, 0d);
                    rightChevron.HorizontalOptions = LayoutOptions.Start;
                    rightChevron.VerticalOptions = LayoutOptions.Center;
                    rightChevron.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBilled", converter: (IValueConverter)FindStaticResource("BooleanNegatedConverter")));
                    rightChevron.IconColor = (Color)FindStaticResource("VcsGrayLight");
                    rightChevron.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.ChevronRight.svg");
                    rightChevron.AutomationId = ProvideString(new SignatureAutomationIdExtension { Text = "ChevronRightIcon" });
                    chevronGrid.Children.Add(rightChevron);
                    layout.Children.Add(chevronGrid);

                    var phaseCostTypeMessage = new Label();
                    Grid.SetRow(phaseCostTypeMessage, 3);
                    Grid.SetColumn(phaseCostTypeMessage, 0);
                    Grid.SetColumnSpan(phaseCostTypeMessage, 3);
                    phaseCostTypeMessage.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    phaseCostTypeMessage.VerticalOptions = LayoutOptions.CenterAndExpand;
                    phaseCostTypeMessage.Margin = new Thickness(0d, 0d, 0d, 10d);
                    // The warning spans all three columns in row 3 and appears only while the item
                    // reports IsPhaseCostTypeSelectionRequired. Its 10-unit bottom margin keeps it
                    // clear of the divider in row 4.
                    phaseCostTypeMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPhaseCostTypeSelectionRequired"));
                    phaseCostTypeMessage.TextColor = (Color)FindStaticResource("VcsRed700");
                    phaseCostTypeMessage.FontFamily = (string)FindStaticResource("FiraSansRegular");
                    phaseCostTypeMessage.FontSize = 12d;
                    phaseCostTypeMessage.Text = ProvideString(new MaterialLocalizationExtension { Text = "SelectPhaseCostTypeMessage" });
                    layout.Children.Add(phaseCostTypeMessage);

                    return layout;
                }

                /// <summary>
                /// ProvideValue gets a null service provider and its result is cast straight to
                /// string. This works only for extensions that need no provider and return a
                /// string; any other result type makes the cast throw InvalidCastException.
                /// </summary>
                private static string ProvideString(IMarkupExtension extension) => (string)extension.ProvideValue(null);

                private object FindReference(string name)
                {
                    // Walks parentValues in order and returns the first non-null match from any
                    // BindableObject that has a name scope attached. Elements without a scope are
                    // skipped. When nothing matches, the result is null.
                    foreach (var parent in parentValues)
                    {
                        if (parent is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope)
                        {
                            var value = scope.FindByName(name);
                            if (value != null)
                                return value;
                        }
                    }
                    return null;
                }

                private object FindStaticResource(string key)
                {
                    foreach (var parent in parentValues)
                    {
                        // The first element in parentValues whose Resources holds the key wins, so
                        // the order of parentValues sets precedence. Non-visual parents are
                        // skipped.
                        if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                    // The application dictionary is the last resort. Its indexer throws
                    // KeyNotFoundException for a key no level defines, so a missing style or color
                    // stops the template from loading instead of yielding null.
                    return Application.Current.Resources[key];
                }
            }
        }
    }
}
