/*
 * Supplies the additional-contacts item template, binding each new cell's selection command to the
 * command on the page's binding context.
 */
using DryIoc;
using Prism.Common;
using Prism.Ioc;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using Prism.Behaviors;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Rectangle = Microsoft.Maui.Controls.Shapes.Rectangle;
using Microsoft.Maui.Layouts;
using IxroTra.Effects;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Modules.Signatures.Views.CustomControl;

namespace IxroTra.Modules.Signatures.Views;

public partial class ViewAdditionalContactsPage : BasePage
{
    private DataTemplate CreateAdditionalContactItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var cell = new ViewAdditionalContactsListItemCell();
            // The source is the page rather than the cell's own binding context, which holds its
            // item, so the path reaches the page view model's command; OneWay keeps the cell from
            // writing back.
            cell.SetBinding(
                ViewAdditionalContactsListItemCell.SiteContactSelectedCommandProperty,
                new Binding("BindingContext.SiteContactSelectedCommand", BindingMode.OneWay, source: this));
            return cell;
        });
    }
}
