/*
 * Holds the fill and stroke colors for a secondary annotation toolbar and raises PropertyChanged
 * with the property's name whenever either one is set to a different value, so bound views can
 * refresh. Both colors start transparent.
 */
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    internal class SecondaryAnnotationToolbarViewModel : INotifyPropertyChanged
    {
        #region Fields

        Color fillColor;
        Color color;

        #endregion

        #region Properties

        public Color FillColor
        {
            get => fillColor;
            set
            {
                // The event fires only when the != comparison finds a different value, so setting
                // the same color again raises no notification.
                if (this.fillColor != value)
                {
                    this.fillColor = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FillColor)));
                }
            }
        }
        public Color Color
        {
            get => color;
            set
            {
                if (this.color != value)
                {
                    this.color = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Color)));
                }
            }
        }

        #endregion

        #region Constructor

        public SecondaryAnnotationToolbarViewModel()
        {
            // Both colors start as transparent rather than null, so the getters return a usable
            // color before anything is assigned.
            this.fillColor = Colors.Transparent;
            this.color = Colors.Transparent;
        }

        #endregion
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
