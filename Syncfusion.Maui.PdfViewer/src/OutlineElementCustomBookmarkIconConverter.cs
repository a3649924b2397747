using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
#if IOS
using UIKit;
using CoreGraphics;
#elif ANDROID
using Android.Widget;
using Color = Android.Graphics.Color;
using TextAlignment = Android.Views.TextAlignment;
#endif
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a converter for handling the creation and return of icons in the outline view.
    /// </summary>
    internal class OutlineElementCustomBookmarkIconConverter : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// A field that represents the current status of the custom bookmark.
        /// </summary>
        private bool isEnabled = true;

        /// <summary>
        /// Event triggered when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the custom bookmark createion is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if the custom bookmark creation is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the PropertyChanged event for a specified property.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
