/*
 * Builds a MAUI page whose item template makes labor rows that share the page's
 * OpenDetailsCommand.
 */
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views
{
    public partial class SingleTechLaborPage : BasePage
    {
        public SingleTechLaborPage()
        {
            InitializeComponent();
        }

        internal DataTemplate CreateLaborItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new SingleTechLaborItemCell();
                // The source is the page itself, so each cell reads the command from the page's
                // view model, not from its own row item.
                cell.SetBinding(SingleTechLaborItemCell.OpenDetailsCommandProperty,
                    new Binding("BindingContext.OpenDetailsCommand", BindingMode.TwoWay, source: this));
                return cell;
            });
        }
    }
}
