/*
 * Builds the data templates for the labor landing list: an item row whose clock-in, clock-out and
 * details commands come from the page's view model, a divider that hides itself when there is only
 * one item, and a skeleton placeholder row. Each factory delegate creates new views every time a
 * template is used.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class LaborLandingPage : ContentPage
    {
        private DataTemplate CreateLaborItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemCell = new LaborLandingItemCell();
                // An item row's BindingContext is its own item, so these bindings use
                // laborLandingPage as the source and the BindingContext path to reach the shared
                // page-level commands.
                itemCell.SetBinding(LaborLandingItemCell.ClockInCommandProperty, new Binding("BindingContext.ClockInCommand", source: laborLandingPage));
                itemCell.SetBinding(LaborLandingItemCell.ClockOutCommandProperty, new Binding("BindingContext.ClockOutCommand", source: laborLandingPage));
                itemCell.SetBinding(LaborLandingItemCell.OpenDetailsCommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: laborLandingPage));
                return new ViewCell { View = itemCell };
            });
        }

        private DataTemplate CreateDividerTemplate()
        {
            return new DataTemplate(() =>
            {
                var divider = new BoxView { Margin = new Thickness(0, 0, 0, 15) };
                divider.SetDynamicResource(VisualElement.StyleProperty, "HorizontalDividerStyle");

                // The divider's BindingContext supplies ItemsCount. When it equals "1", for
                // example in a one-entry list, the setter hides the divider.
                var singleItemTrigger = new DataTrigger(typeof(BoxView))
                {
                    Binding = new Binding("ItemsCount"),
                    Value = "1"
                };
                singleItemTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                divider.Triggers.Add(singleItemTrigger);

                return divider;
            });
        }

        private DataTemplate CreateSkeletonItemTemplate()
        {
            return new DataTemplate(() => new LaborLandingItemCellSkeleton());
        }
    }
}
