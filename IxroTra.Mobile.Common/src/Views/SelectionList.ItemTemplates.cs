/*
 * Builds the page's list templates in code: group headers show each group's Key above a thin
 * divider along the bottom, and item rows are SelectableListItem cells. Colors and fonts come from
 * FindResource, which checks the page's own resources before the application's.
 */
using IxroTra.Mobile.Common.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ContentPage = Xamarin.Forms.ContentPage;

namespace IxroTra.Mobile.Common.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SelectionList : ContentPage
	{
        private DataTemplate CreateGroupHeaderTemplate()
        {
            // The factory runs once per header cell the list creates, so each header gets its own
            // Grid, Label and divider.
            return new DataTemplate(() =>
            {
                var header = new Grid
                {
                    BackgroundColor = (Color)FindResource("VcsAluminum"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 40d
                };

                var title = new Label
                {
                    VerticalTextAlignment = TextAlignment.End,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // Binds to "Key", so each group object must expose a Key property.
                title.SetBinding(Label.TextProperty, "Key");
                title.TextColor = (Color)FindResource("VcsAsphaltDark");
                title.Margin = new Thickness(15d, 0d, 0d, 5d);
                title.VerticalOptions = LayoutOptions.FillAndExpand;
                title.FontSize = 20d;
                title.FontFamily = (string)FindResource("FiraSansRegular");
                header.Children.Add(title);

                // End alignment pins this 1-unit line to the bottom of the 40-unit header.
                var divider = new BoxView
                {
                    BackgroundColor = (Color)FindResource("VcsSteelDark"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1d,
                    VerticalOptions = LayoutOptions.End
                };
                header.Children.Add(divider);

                return new SelectionStyleViewCell { View = header };
            });
        }

        private DataTemplate CreateItemTemplate()
        {
            return new DataTemplate(() => new SelectableListItem());
        }

        private object FindResource(string key)
        {
            // Page resources win over application resources with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }
    }
}
