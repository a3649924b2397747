/*
 * Loads the current person's notes when the page is navigated to, subscribes to the view model so
 * the no-notes message tracks the note count, and pops the page when it disappears while still
 * topmost. OnNavigatingTo resets the view model's list, and both navigation handlers cast
 * BindingContext to NotesViewModel.
 */
using System;
using System.Globalization;
using Prism.Navigation;
using IxroTra.Mobile.Common.Constants;
using IxroTra.Mobile.Common.DataEntities;
using IxroTra.Mobile.NotesModule.ViewModels;
using IxroTra.Mobile.Services.Interfaces;
using IxroTra.Mobile.Services.Interfaces.Domain;
using Unity;
using Viewpoint.Mobile.Common.Abstractions;
using Viewpoint.Mobile.Common.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.NotesModule.Views
{
    public partial class NotesListPage : ContentPage
    {
        private readonly INotesDomainService notesDomainService;

        public NotesListPage(INotesDomainService notesDomainService)
        {
            this.notesDomainService = notesDomainService;
            InitializeComponent();
        }

        public void OnNavigatedTo(NavigationParameters parameters)
        {
            // Invariant culture keeps the ID string the same whatever the device locale.
            string personnelIDString = notesDomainService.GetPersonnelId().ToString(CultureInfo.InvariantCulture);
            notesDomainService.RetrieveNotesAsync(false, personnelIDString, false, null);

            ((NotesViewModel)BindingContext).PropertyChanged += OnViewModelPropertyChanged;
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            ((NotesViewModel)this.BindingContext).ResetList();
        }

        /// <summary>
        /// Leaving the page while it is still on top of the navigation stack pops it off the stack.
        /// </summary>
        protected async override void OnDisappearing()
        {
            base.OnDisappearing();
            var stack = Navigation.NavigationStack;
            // Only pops when this page is still topmost; if another page was pushed over it, the
            // page stays on the stack.
            if (stack.Count > 0 && stack[stack.Count - 1] == this)
            {
                await App.NavigationPageRef.PopAsync();
            }
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // The literal name must match the view model's property, or the message stops
                // updating.
                case "NotesCount":
                    // A count of zero shows the message; any other count hides it.
                    if ((BindingContext as NotesViewModel).Notes.Count == 0)
                    {
                        NoNotesExistMessage.IsVisible = true;
                    }
                    else
                    {
                        NoNotesExistMessage.IsVisible = false;
                    }
                    break;
            }
        }
    }
}
