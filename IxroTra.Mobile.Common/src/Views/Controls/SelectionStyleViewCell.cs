using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views.Controls
{
    /// <summary>
    /// To show the black selection background on list view cells, only the Cell Appearance value can be changed
    /// So we need to make a custom cell to change the selection colors
    /// </summary>
    public class SelectionStyleViewCell : ViewCell
    {

        /// <summary>
        /// Adds no behaviour itself; platform code targets this type to set list-row selection
        /// colours.
        /// </summary>
        public SelectionStyleViewCell() : base()
        {

        }
    }
}
