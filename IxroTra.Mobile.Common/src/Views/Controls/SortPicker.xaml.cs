/*
 * Declares the bindable properties behind a sort picker: the picker's open state, the sort
 * direction and the chosen SortOption are two-way so a bound view model sees the user's changes,
 * alongside a command and five visibility flags that all start as false.
 */
using System.Windows.Input;
using IxroTra.Mobile.Common.Enums;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    public partial class SortPicker : ContentView
    {
        #region Properties

        #region BindableProperties

        /// <summary>
        /// Two-way so that opening or closing the picker inside the control is written back to
        /// whatever the property is bound to.
        /// </summary>
        public static readonly BindableProperty IsPickingSortProperty = BindableProperty.Create(nameof(IsPickingSort), typeof(bool), typeof(SortPicker), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsDescendingSortProperty = BindableProperty.Create(nameof(IsDescendingSort), typeof(bool), typeof(SortPicker), false, BindingMode.TwoWay);

        /// <summary>
        /// Starts at SortOption.StartDateTime when nothing is bound; two-way so a newly picked
        /// option flows back to the source.
        /// </summary>
        public static readonly BindableProperty CurrentSortProperty = BindableProperty.Create(nameof(CurrentSort), typeof(SortOption), typeof(SortPicker), SortOption.StartDateTime, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to no command, so nothing is invoked until a command is bound.
        /// </summary>
        public static readonly BindableProperty SortCommandProperty = BindableProperty.Create(nameof(SortCommand), typeof(ICommand), typeof(SortPicker), null, BindingMode.Default);

        /// <summary>
        /// This and the following four flags use the default binding mode and start false, so a
        /// sort option stays hidden unless its flag is set.
        /// </summary>
        public static readonly BindableProperty ShowStartDateTimeProperty = BindableProperty.Create(nameof(ShowStartDateTime), typeof(bool), typeof(SortPicker), false, BindingMode.Default);

        public static readonly BindableProperty ShowPriorityProperty = BindableProperty.Create(nameof(ShowPriority), typeof(bool), typeof(SortPicker), false, BindingMode.Default);

        public static readonly BindableProperty ShowSiteNameProperty = BindableProperty.Create(nameof(ShowSiteName), typeof(bool), typeof(SortPicker), false, BindingMode.Default);

        public static readonly BindableProperty ShowWorkOrderNumberProperty = BindableProperty.Create(nameof(ShowWorkOrderNumber), typeof(bool), typeof(SortPicker), false, BindingMode.Default);

        public static readonly BindableProperty ShowLastWorkedProperty = BindableProperty.Create(nameof(ShowLastWorked), typeof(bool), typeof(SortPicker), false, BindingMode.Default);
        #endregion

        #endregion
    }
}
