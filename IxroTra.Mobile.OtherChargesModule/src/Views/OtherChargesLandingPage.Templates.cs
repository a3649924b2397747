/*
 * Builds the data templates for the landing page's list: divider rows, list item cells and
 * skeleton placeholder cells. Divider templates get their style through FindStyle, which checks
 * the page's resources before the application's. Each template builds a new view every time the
 * list asks for one.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.OtherChargesModule.Views
{
    public partial class OtherChargesLandingPage : ContentPage
    {
        private const string HorizontalDividerStyleKey = "HorizontalDividerStyle";

        private Style FindStyle(string key)
        {
            // A page-level resource wins over an application-level one with the same key, and a
            // found value that is not a Style returns null instead of falling through to the
            // application lookup.
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
            {
                return localValue as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue as Style;
            }

            // When neither level has the key, the BoxView keeps its default look.
            return null;
        }

        private DataTemplate CreateDividerCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var divider = new BoxView
                {
                    HeightRequest = 1d,
                    Margin = new Thickness(0d, 17d, 0d, 0d),
                    Style = FindStyle(HorizontalDividerStyleKey)
                };

                return new ViewCell { View = divider };
            });
        }

        private DataTemplate CreateDividerTemplate()
        {
            return new DataTemplate(() => new BoxView
            {
                Style = FindStyle(HorizontalDividerStyleKey)
            });
        }

        private DataTemplate CreateOtherChargeItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new OtherChargeListItemCell();
                // Both commands bind through otherChargesLandingPage's BindingContext rather than
                // the cell's own item, so every row calls the same page-level command.
                cell.SetBinding(OtherChargeListItemCell.OpenDetailsCommandProperty,
                    new Binding("BindingContext.OpenDetailsCommand", source: otherChargesLandingPage));
                cell.SetBinding(OtherChargeListItemCell.DeleteCommandProperty,
                    new Binding("BindingContext.DeleteCommand", source: otherChargesLandingPage));
                return cell;
            });
        }

        private DataTemplate CreateSkeletonItemTemplate()
        {
            return new DataTemplate(() => new OtherChargesListLitemCellSkeleton());
        }
    }
}
