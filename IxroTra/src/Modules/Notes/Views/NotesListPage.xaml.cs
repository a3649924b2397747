/*
 * Routes the page's back-button callback to the back command of its NotesListViewModel binding
 * context.
 */
using Microsoft.Maui.Controls;
using IxroTra.Modules.Notes.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Notes.Views
{
    public partial class NotesListPage : BasePage
    {
        public NotesListPage()
        {
            InitializeComponent();
        }

        public override bool OnBackButtonPressedCallback()
        {
            // Any other binding context skips the command, yet true is still returned.
            if (BindingContext is NotesListViewModel viewModel)
                viewModel.BackCommand.Execute(null);
            return true;
        }
    }
}
