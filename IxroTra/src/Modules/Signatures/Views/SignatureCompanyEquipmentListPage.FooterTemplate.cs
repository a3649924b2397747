/*
 * Builds the footer row of a list page in code: a ViewCell whose grid shows a "Total" caption, a
 * bound hours total and a bound invoice amount. LoadDataTemplate creates the elements and sets
 * their layout. It resolves colors, fonts, localized text, automation ids and a converter by
 * passing markup extensions through ProvideValue. ProvideValue gives each extension the element
 * being set, the elements around it and the cell's name scope. Whatever parentValues holds when
 * LoadDataTemplate runs is appended after those local elements for resource lookups.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views
{
	public partial class SignatureCompanyEquipmentListPage : BasePage
	{
		private sealed partial class FooterTemplateBuilder
		{
			/// <summary>The template and the elements around it, nearest first (used in resource lookups).</summary>
			internal object[] parentValues = Array.Empty<object>();

			/// <summary>
			/// Builds a fresh cell on each call, so each use of the template gets its own elements.
			/// The grid is attached as the cell's View only after all three labels have been added.
			/// </summary>
			internal object LoadDataTemplate()
			{
				ViewCell cell = new ViewCell();
				Grid grid = new Grid();
				Label totalLabel = new Label();
				Label hoursLabel = new Label();
				Label amountLabel = new Label();
				NameScope nameScope = new NameScope();
				// Every extension below gets this same scope, so name and reference lookups within
				// the template share one scope rooted at the cell.
				NameScope.SetNameScope(cell, nameScope);

				// The whole footer stays hidden unless LoadingState.IsContentVisible on the cell's
				// binding context is true.
				grid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
				grid.Margin = new Thickness(16.0, 15.0, 16.0, 10.0);
				grid.HorizontalOptions = LayoutOptions.FillAndExpand;
				grid.VerticalOptions = LayoutOptions.FillAndExpand;
				grid.SetValue(VisualElement.BackgroundColorProperty, ProvideValue(new StaticResourceExtension { Key = "BritetecWhite" }, nameScope, VisualElement.BackgroundColorProperty, grid, cell));
				grid.HeightRequest = 55.0;
				// The top and bottom rows are fixed at 1 unit and the middle star row takes the
				// rest, which is why every label is placed in row 1.
				grid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(1.0)), new RowDefinition(GridLength.Star), new RowDefinition(new GridLength(1.0)));
				// The star weights split the width in proportion and sum to 0.95. For 950 units of
				// width, the columns get 210, 370 and 370.
				grid.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(0.21, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.37, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.37, GridUnitType.Star)));

				Grid.SetRow(totalLabel, 1);
				Grid.SetColumn(totalLabel, 0);
				// Targets are passed nearest first (label, grid, cell), matching the order
				// parentValues continues.
				totalLabel.SetValue(Element.AutomationIdProperty, ProvideValue(new SignatureAutomationIdExtension { Text = "Signature_CompanyEquipment_FooterTotal" }, nameScope, Element.AutomationIdProperty, totalLabel, grid, cell));
				totalLabel.FontAttributes = FontAttributes.None;
				totalLabel.SetValue(Label.FontFamilyProperty, ProvideValue(new StaticResourceExtension { Key = "OpenSansRegular" }, nameScope, Label.FontFamilyProperty, totalLabel, grid, cell));
				totalLabel.FontSize = 16.0;
				totalLabel.HorizontalOptions = LayoutOptions.Start;
				totalLabel.Padding = new Thickness(15.0, 0.0, 0.0, 0.0);
				totalLabel.SetValue(Label.TextProperty, ProvideValue(new SignatureLocalizationExtension { Text = "Total" }, nameScope, Label.TextProperty, totalLabel, grid, cell));
				totalLabel.SetValue(Label.TextColorProperty, ProvideValue(new StaticResourceExtension { Key = "BritetecGray" }, nameScope, Label.TextColorProperty, totalLabel, grid, cell));
				totalLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
				grid.Children.Add(totalLabel);

				Grid.SetRow(hoursLabel, 1);
				Grid.SetColumn(hoursLabel, 1);
				hoursLabel.SetValue(Element.AutomationIdProperty, ProvideValue(new SignatureAutomationIdExtension { Text = "Signature_CompanyEquipment_FooterTotalHours" }, nameScope, Element.AutomationIdProperty, hoursLabel, grid, cell));
				hoursLabel.FontAttributes = FontAttributes.Bold;
				hoursLabel.SetValue(Label.FontFamilyProperty, ProvideValue(new StaticResourceExtension { Key = "OpenSansBold" }, nameScope, Label.FontFamilyProperty, hoursLabel, grid, cell));
				hoursLabel.FontSize = 16.0;
				hoursLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
				hoursLabel.Padding = new Thickness(0.0, 0.0, 2.0, 0.0);
				Binding hoursBinding = new Binding("TotalBillingHours");
				// StringFormat is not a bindable property, so its PropertyInfo is the target and
				// the Binding itself is the nearest target object. The format is set before
				// SetBinding so the applied binding carries it.
				hoursBinding.StringFormat = (string)ProvideValue(new IxroTraLocalizationExtension { Text = "TimeFormatWithHrs" }, nameScope, typeof(Binding).GetProperty(nameof(Binding.StringFormat)), hoursBinding, hoursLabel, grid, cell);
				hoursLabel.SetBinding(Label.TextProperty, hoursBinding);
				hoursLabel.SetValue(Label.TextColorProperty, ProvideValue(new StaticResourceExtension { Key = "BritetecGray" }, nameScope, Label.TextColorProperty, hoursLabel, grid, cell));
				hoursLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
				grid.Children.Add(hoursLabel);

				Grid.SetRow(amountLabel, 1);
				Grid.SetColumn(amountLabel, 2);
				amountLabel.SetValue(Element.AutomationIdProperty, ProvideValue(new SignatureAutomationIdExtension { Text = "Signature_CompanyEquipment_FooterTotalInvoiceAmount" }, nameScope, Element.AutomationIdProperty, amountLabel, grid, cell));
				amountLabel.FontAttributes = FontAttributes.Bold;
				amountLabel.SetValue(Label.FontFamilyProperty, ProvideValue(new StaticResourceExtension { Key = "OpenSansBold" }, nameScope, Label.FontFamilyProperty, amountLabel, grid, cell));
				amountLabel.FontSize = 16.0;
				// The amount label can be hidden on its own through CanShowPricing, even while the
				// grid is visible.
				amountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanShowPricing"));
				amountLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
				amountLabel.Padding = new Thickness(0.0, 0.0, 15.0, 0.0);
				Binding amountBinding = new Binding("TotalInvoiceAmount");
				// The cast throws if the resource under this key is not an IValueConverter.
				amountBinding.Converter = (IValueConverter)ProvideValue(new StaticResourceExtension { Key = "CurrencyNegativePatternConverter" }, nameScope, typeof(Binding).GetProperty(nameof(Binding.Converter)), amountBinding, amountLabel, grid, cell);
				amountLabel.SetBinding(Label.TextProperty, amountBinding);
				amountLabel.SetValue(Label.TextColorProperty, ProvideValue(new StaticResourceExtension { Key = "BritetecGray" }, nameScope, Label.TextColorProperty, amountLabel, grid, cell));
				amountLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
				grid.Children.Add(amountLabel);

				cell.View = grid;
				return cell;
			}

			/// <summary>
			/// Joins targets and parentValues into one array, nearest first. For example, 3 targets
			/// and 2 parents give 5 entries, with the targets at 0–2 and the parents at 3–4. The
			/// same provider is registered both as IProvideValueTarget and as IReferenceProvider.
			/// </summary>
			private object ProvideValue(IMarkupExtension extension, INameScope nameScope, object targetProperty, params object[] targets)
			{
				object[] objectAndParents = new object[targets.Length + parentValues.Length];
				targets.CopyTo(objectAndParents, 0);
				parentValues.CopyTo(objectAndParents, targets.Length);
				SimpleValueTargetProvider valueTarget = new SimpleValueTargetProvider(objectAndParents, targetProperty, new INameScope[] { nameScope }, false);
				XamlServiceProvider serviceProvider = new XamlServiceProvider();
				serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
				serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
				return extension.ProvideValue(serviceProvider);
			}
		}
	}
}
