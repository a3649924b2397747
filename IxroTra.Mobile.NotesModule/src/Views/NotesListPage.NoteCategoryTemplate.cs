/*
 * Builds, in code, the view cell used for each note category row in the notes list, binding it to
 * the row item's NoteId, NoteCategory and ParsedNotesContent properties. LoadDataTemplate
 * assembles the cell and pulls colours, fonts, styles and a converter through FindResource. It
 * reaches the page-level tap command through FindReference. Both helpers search parentValues in
 * order, and both throw KeyNotFoundException when nothing matches, so a missing key fails while
 * the cell is being built rather than later. Automation ids come from a markup extension evaluated
 * directly, without a service provider.
 */
using System.Collections.Generic;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.NotesModule.Views
{
    public partial class NotesListPage : ContentPage
    {
        private sealed partial class NoteCategoryItemTemplate
        {
            /// <summary>
            /// Returns a new cell on each call; the result is typed object and is a
            /// SelectionStyleViewCell whose view is a vertical stack: a hidden id label above the
            /// visible grid.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var selectionStyleViewCell = new SelectionStyleViewCell();
                // Gives each cell its own name scope, separate from the page's scope.
                Xamarin.Forms.Internals.NameScope.SetNameScope(selectionStyleViewCell, new Xamarin.Forms.Internals.NameScope());

                var notesLabel = new StackLayout();
                notesLabel.Orientation = StackOrientation.Vertical;

                // Carries the row's NoteId under an automation id while staying invisible, so it
                // takes no visible space in the row.
                var label = new Label();
                label.AutomationId = AutomationId("HiddenNotesId");
                label.SetBinding(Label.TextProperty, "NoteId");
                label.IsVisible = false;
                notesLabel.Children.Add(label);

                var notesHorizontalGrid = new Grid();
                notesHorizontalGrid.AutomationId = AutomationId("NotesPage_NoteCategoryItem");
                notesHorizontalGrid.BackgroundColor = (Color)FindResource("BritetecWhite");
                notesHorizontalGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
                notesHorizontalGrid.VerticalOptions = LayoutOptions.FillAndExpand;
                // Two rows, a 70-unit content row and a 1-unit divider row, and three columns:
                // star for the category text, then two auto columns sized by the icons.
                notesHorizontalGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
                notesHorizontalGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                notesHorizontalGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                notesHorizontalGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                notesHorizontalGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.AutomationId = AutomationId("NotesPage_NoteCategoryTapped");
                // The command binds to the element named notesPage rather than to the row item.
                // The command therefore lives on the page's binding context, and each tap calls
                // that one shared command.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: FindReference("notesPage")));
                // The "." path passes the row's own binding context, the whole item, as the
                // command parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                notesHorizontalGrid.GestureRecognizers.Add(tapGestureRecognizer);

                var notesType = new Label();
                Grid.SetRow(notesType, 0);
                Grid.SetColumn(notesType, 0);
                notesType.HorizontalOptions = LayoutOptions.FillAndExpand;
                notesType.VerticalOptions = LayoutOptions.FillAndExpand;
                notesType.TextColor = (Color)FindResource("BritetecAsphaltDark");
                notesType.HorizontalTextAlignment = TextAlignment.Start;
                notesType.VerticalTextAlignment = TextAlignment.Center;
                notesType.FontSize = 16d;
                notesType.LineBreakMode = LineBreakMode.TailTruncation;
                notesType.FontFamily = (string)FindResource("FiraSansRegular");
                notesType.SetBinding(Label.TextProperty, "NoteCategory");
                notesType.Margin = new Thickness(20, 23, 0, 18);
                notesType.AutomationId = AutomationId("NotesPage_CategoryText");
                notesHorizontalGrid.Children.Add(notesType);

                var notesIcon = new SvgIcon();
                Grid.SetRow(notesIcon, 0);
                Grid.SetColumn(notesIcon, 1);
                notesIcon.HeightRequest = 26d;
                notesIcon.WidthRequest = 26d;
                notesIcon.Margin = new Thickness(0, 10, 5, 0);
                notesIcon.HorizontalOptions = LayoutOptions.Center;
                notesIcon.VerticalOptions = LayoutOptions.Center;
                notesIcon.IconColor = (Color)FindResource("BritetecBlue");
                notesIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.CategoryNote.svg");
                // Visibility follows ParsedNotesContent passed through the
                // StringNullOrEmptyConverter resource. The icon shows or hides according to what
                // that converter returns for the string.
                notesIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("ParsedNotesContent", converter: (IValueConverter)FindResource("StringNullOrEmptyConverter")));
                notesIcon.AutomationId = AutomationId("NotesPage_DocumentIcon");
                notesHorizontalGrid.Children.Add(notesIcon);

                var notesChevronRightIcon = new SvgIcon();
                Grid.SetRow(notesChevronRightIcon, 0);
                Grid.SetColumn(notesChevronRightIcon, 2);
                notesChevronRightIcon.HeightRequest = 18d;
                notesChevronRightIcon.WidthRequest = 18d;
                notesChevronRightIcon.Margin = new Thickness(0, 0, 10, 0);
                notesChevronRightIcon.HorizontalOptions = LayoutOptions.Center;
                notesChevronRightIcon.VerticalOptions = LayoutOptions.Center;
                notesChevronRightIcon.IconColor = (Color)FindResource("BritetecGrayLight");
                notesChevronRightIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.ChevronRight.svg");
                notesChevronRightIcon.AutomationId = AutomationId("ChevronRightIcon");
                notesHorizontalGrid.Children.Add(notesChevronRightIcon);

                var notesHorizontalDivider = new BoxView();
                Grid.SetRow(notesHorizontalDivider, 1);
                Grid.SetColumn(notesHorizontalDivider, 0);
                // Spans all three columns of the 1-unit second row, so the divider runs under both
                // the text and the icons.
                Grid.SetColumnSpan(notesHorizontalDivider, 3);
                notesHorizontalDivider.Style = (Style)FindResource("HorizontalDividerStyle");
                notesHorizontalGrid.Children.Add(notesHorizontalDivider);

                notesLabel.Children.Add(notesHorizontalGrid);
                selectionStyleViewCell.View = notesLabel;
                return selectionStyleViewCell;
            }

            /// <summary>
            /// Evaluates the extension with a null service provider and casts the result to string;
            /// keys are passed as Text unchanged.
            /// </summary>
            private static string AutomationId(string key)
            {
                return (string)((IMarkupExtension)new NotesAutomationIdsExtension { Text = key }).ProvideValue(null);
            }

            /// <summary>
            /// Checks each entry of parentValues in order and returns the first match found in a
            /// VisualElement's or an Application's resource dictionary. Entries of other types are
            /// skipped. Only after that does it fall back to Application.Current, so a key defined
            /// both on an element and in the app resolves to the element's value.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                    if (value is Application application && application.Resources != null && application.Resources.TryGetValue(key, out var applicationResource))
                        return applicationResource;
                }

                var current = Application.Current;
                // The null-conditional covers the case where no Application.Current exists.
                if (current?.Resources != null && current.Resources.TryGetValue(key, out var currentResource))
                    return currentResource;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// Returns the first non-null FindByName result among the Element entries of
            /// parentValues, in their order. Other entries are skipped, and if no entry matches,
            /// the method throws instead of returning null.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (var value in parentValues)
                {
                    if (value is Element element)
                    {
                        var found = element.FindByName<object>(name);
                        if (found != null)
                            return found;
                    }
                }

                throw new KeyNotFoundException($"Can not find the object referenced by {name}");
            }
        }
    }
}
