/*
 * Code-behind for a full-screen menu that slides up from the bottom with camera, gallery and files
 * choices. The camera and gallery handlers close the menu without animation, then run the matching
 * command on the list view model taken from the parent's binding context. The files choice only
 * closes the menu.
 */
using System;
using Prism.Commands;
using IxroTra.Mobile.DocsAndImagesModule.ViewModels;
using SlideOverKit;
using Xamarin.Forms;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
    public partial class AddDocsImagesView : SlideMenuView
    {
        /// <summary>
        /// Registered as OneWay, so values flow only from the binding source into the view.
        /// </summary>
        public static readonly BindableProperty EditDescriptionCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(EditDescriptionCommand),
                returnType: typeof(DelegateCommand<DocsImagesItemCellViewModel>),
                declaringType: typeof(DocsImagesItemCell),
                defaultBindingMode: BindingMode.OneWay);

        public DelegateCommand<DocsImagesItemCellViewModel> EditDescriptionCommand
        {
            get => (DelegateCommand<DocsImagesItemCellViewModel>) GetValue(EditDescriptionCommandProperty);
            set
            {
                // Re-assigning an equal command skips both the store and the change notification.
                if (Equals(EditDescriptionCommand, value))
                {
                    return;
                }

                SetValue(EditDescriptionCommandProperty, value);
                OnPropertyChanged(nameof(EditDescriptionCommand));
            }
        }

        /// <summary>
        /// Looked up on every access. The 'as' cast gives null unless the parent is bound to a
        /// DocsImagesListViewModel.
        /// </summary>
        private DocsImagesListViewModel ViewModel => Parent.BindingContext as DocsImagesListViewModel;
        
        public AddDocsImagesView()
        {
            InitializeComponent();
            MenuOrientations = MenuOrientation.BottomToTop;
            IsFullScreen = true;
            BackgroundColor = Color.White;
            // The ARGB value's 80 alpha byte makes the black backdrop about half transparent.
            BackgroundViewColor = Color.FromHex("#80000000");
            HeightRequest = 105;
        }

        private void HandleCameraTapped(object sender, EventArgs e)
        {
            // The menu is closed before the command runs.
            HideWithoutAnimations();
            ViewModel.SelectCameraCommand.Execute(null);
        }

        private void HandleGalleryTapped(object sender, EventArgs e)
        {
            HideWithoutAnimations();
            ViewModel.SelectGalleryCommand.Execute(null);
        }

        private void HandleFilesTapped(object sender, EventArgs e)
        {
            HideWithoutAnimations();
        }
    }
}
