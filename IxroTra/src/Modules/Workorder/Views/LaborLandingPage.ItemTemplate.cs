/*
 * Builds a ViewCell around a LaborLandingItemCell whose clock-in, clock-out and open-details
 * commands are bound to commands on the page's BindingContext.
 */
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views
{
	/// <summary>
	/// The LaborLandingPage class
	/// </summary>
	public partial class LaborLandingPage : BasePage
	{
		/// <summary>
		/// Loads the data template view.
		/// </summary>
		/// <returns>The data template.</returns>
		private object LoadDataTemplate()
		{
			var itemCell = new LaborLandingItemCell();
			// Each binding uses this.laborLandingPage as its source, so the path reaches the
			// page's BindingContext rather than the cell's own data item.
			itemCell.SetBinding(LaborLandingItemCell.ClockInCommandProperty, new Binding("BindingContext.ClockInCommand", source: this.laborLandingPage));
			itemCell.SetBinding(LaborLandingItemCell.ClockOutCommandProperty, new Binding("BindingContext.ClockOutCommand", source: this.laborLandingPage));
			itemCell.SetBinding(LaborLandingItemCell.OpenDetailsCommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: this.laborLandingPage));
			return new ViewCell
			{
				View = itemCell,
			};
		}
	}
}
