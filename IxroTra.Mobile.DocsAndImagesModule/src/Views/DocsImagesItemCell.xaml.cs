/*
 * A list cell that exposes two command slots, one for editing a description and one for opening a
 * document, so a parent view can hand its commands down to each row through bindings. Both values
 * live in bindable properties that start as null and bind two-way.
 */
using FFImageLoading.Forms;
using Prism.Commands;
using IxroTra.Mobile.DocsAndImagesModule.ViewModels;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocsImagesItemCell : ViewCell
    {
        /// <summary>
        /// The command takes the cell's view model, not a document.
        /// </summary>
        public static readonly BindableProperty EditDescriptionCommandProperty =
            BindableProperty.Create(
                nameof(EditDescriptionCommand),
                typeof(DelegateCommand<DocsImagesItemCellViewModel>),
                typeof(DocsImagesItemCell),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty OpenFileCommandProperty =
            BindableProperty.Create(
                nameof(OpenFileCommand),
                typeof(DelegateCommand<Document>),
                typeof(DocsImagesItemCell),
                null,
                BindingMode.TwoWay);

        public DelegateCommand<DocsImagesItemCellViewModel> EditDescriptionCommand
        {
            get { return (DelegateCommand<DocsImagesItemCellViewModel>)GetValue(EditDescriptionCommandProperty); }
            set {
                    // Returns early when the same command is assigned again, so no change is
                    // raised. Bindings write through the bindable property directly and skip this
                    // check.
                    if (Equals(EditDescriptionCommand, value))
                    {
                        return;
                    }

                    SetValue(EditDescriptionCommandProperty, value);
                    OnPropertyChanged(nameof(EditDescriptionCommand));
                }
        }

        public DelegateCommand<Document> OpenFileCommand
        {
            get { return (DelegateCommand<Document>)GetValue(OpenFileCommandProperty); }
            set
            {
                if (Equals(OpenFileCommand, value))
                {
                    return;
                }

                SetValue(OpenFileCommandProperty, value);
                OnPropertyChanged(nameof(OpenFileCommand));
            }
        }

        public DocsImagesItemCell()
        {
            // Loads the compiled XAML layout, which the cell needs before it can show anything.
            InitializeComponent();           
        }
    }
}
