/*
 * Builds, in code, the grid for one contact item: a name row and an email row separated by a
 * divider row, each row holding a localized caption in a 140-wide left column and a bound text
 * entry filling the rest. CreateContactItemView drives the work, calling the caption and entry
 * helpers, which pull automation ids and localized text through the signature markup extensions
 * and fonts and colors through GetStaticResource. The entries bind to ContactsInformation's
 * ContactName and Email, so the grid shows whichever contact is its binding context.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Commons.Models;
using IxroTra.CustomControls;
using IxroTra.Effects;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views
{
    public partial class ViewAdditionalContactsPage : BasePage
    {

        /// <summary>
        /// Returns a new grid on each call; rows are 52, 1 and 52 units, so the divider sits alone
        /// in row 1 between the two input rows. Edits raise ContactName_TextChanged for the name
        /// entry and Entry_TextChanged for the email entry.
        /// </summary>
        private Grid CreateContactItemView()
        {
            var grid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(140)),
                    new ColumnDefinition(GridLength.Star)
                },
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(52)),
                    new RowDefinition(new GridLength(1)),
                    new RowDefinition(new GridLength(52))
                }
            };
            grid.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));

            var nameLabel = CreateCaptionLabel("Signature_NameText", "Name");
            Grid.SetRow(nameLabel, 0);
            Grid.SetColumn(nameLabel, 0);
            grid.Children.Add(nameLabel);

            var nameEntry = CreateValueEntry("Signature_NameValue", "Name_Placeholder");
            Grid.SetRow(nameEntry, 0);
            Grid.SetColumn(nameEntry, 1);
            // The binding path is resolved against the binding context the grid inherits, which
            // must expose ContactName for the entry to show a value.
            nameEntry.SetBinding(Entry.TextProperty, new Binding(nameof(ContactsInformation.ContactName)));
            nameEntry.TextChanged += ContactName_TextChanged;
            FinishValueEntry(nameEntry);
            grid.Children.Add(nameEntry);

            // Spans both columns in row 1; the 5-unit side margins keep the line off the grid's
            // left and right edges.
            var divider = new BoxView
            {
                Margin = new Thickness(5, 0, 5, 0),
                HeightRequest = 0.5
            };
            Grid.SetRow(divider, 1);
            Grid.SetColumn(divider, 0);
            Grid.SetColumnSpan(divider, 2);
            divider.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
            divider.SetValue(VisualElement.StyleProperty, GetStaticResource("HorizontalDividerStyle"));
            grid.Children.Add(divider);

            var emailLabel = CreateCaptionLabel("Signature_EmailText", "Email");
            Grid.SetRow(emailLabel, 2);
            Grid.SetColumn(emailLabel, 0);
            grid.Children.Add(emailLabel);

            var emailEntry = CreateValueEntry("Signature_EmailValue", "Email_Placeholder");
            Grid.SetRow(emailEntry, 2);
            Grid.SetColumn(emailEntry, 1);
            emailEntry.Keyboard = Keyboard.Text;
            emailEntry.SetBinding(Entry.TextProperty, new Binding(nameof(ContactsInformation.Email)));
            emailEntry.TextChanged += Entry_TextChanged;
            FinishValueEntry(emailEntry);
            grid.Children.Add(emailEntry);

            return grid;
        }

        /// <summary>
        /// The two keys go to different extensions: automationKey yields the AutomationId and
        /// textKey the localized caption text.
        /// </summary>
        private Label CreateCaptionLabel(string automationKey, string textKey)
        {
            var label = new Label
            {
                Padding = new Thickness(14, 0, 0, 0),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetValue(Element.AutomationIdProperty, ProvideAutomationId(automationKey));
            label.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
            label.SetValue(Label.TextProperty, ProvideLocalizedText(textKey));
            label.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
            return label;
        }

        /// <summary>
        /// Sets the look shared by both entries; text color, vertical layout and the borderless
        /// effect are added afterwards by FinishValueEntry, once the caller has set the row,
        /// column, binding and handler.
        /// </summary>
        private STMEntry CreateValueEntry(string automationKey, string placeholderKey)
        {
            var entry = new STMEntry
            {
                Margin = new Thickness(0, 0, 20, 0),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };
            entry.SetValue(Element.AutomationIdProperty, ProvideAutomationId(automationKey));
            entry.SetValue(Entry.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
            entry.SetValue(Entry.PlaceholderProperty, ProvideLocalizedText(placeholderKey));
            entry.SetValue(Entry.PlaceholderColorProperty, GetStaticResource("BritetecAluminumLight"));
            return entry;
        }

        private void FinishValueEntry(STMEntry entry)
        {
            entry.SetValue(Entry.TextColorProperty, GetStaticResource("BritetecGray"));
            entry.VerticalOptions = LayoutOptions.CenterAndExpand;
            entry.VerticalTextAlignment = TextAlignment.Center;
            entry.Effects.Add(new BorderlessEntryRoutingEffect());
        }

        /// <summary>
        /// Creates a one-off extension instance and resolves it directly with no service provider,
        /// turning the key into a value outside XAML parsing.
        /// </summary>
        private static object ProvideAutomationId(string key)
        {
            return new SignatureAutomationIdExtension { Text = key }.ProvideValue(null);
        }

        private static object ProvideLocalizedText(string key)
        {
            return new SignatureLocalizationExtension { Text = key }.ProvideValue(null);
        }

        /// <summary>
        /// Looks in the page's own resources first, so a page-level key hides an app-level one of
        /// the same name. When neither dictionary holds the key the result is null, and callers
        /// pass that null straight to SetValue.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
