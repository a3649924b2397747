/*
 * Backs a list cell for one attached file with an inline description editor. The page binds in the
 * delete, open-file and description-changed commands through bindable properties. Tapping the edit
 * button sets the view model's IsEditingDescription and focuses the editor. Focusing selects the
 * whole text, each text change updates an "n/40" counter and notifies the page, and losing focus
 * clears the flag and resets the cursor. The view model's EditDescriptionCompletedCommand runs
 * from the Completed event, and also on unfocus on Android. Tapping the thumbnail closes editing
 * and passes the cell's Document to OpenFileCommand.
 */
#nullable disable
using Microsoft.Maui.Devices;
using Prism.Commands;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Models;
using System.Windows.Input;
using IxroTra.Modules.DocsAndImages.ViewModels;

namespace IxroTra.Modules.DocsAndImages.Views.CustomControl;

public partial class AddFilesItemCell : ContentView
{
    // ✅ Delete Command Binding
    public static readonly BindableProperty DeleteCommandProperty =
        BindableProperty.Create(
            nameof(DeleteCommand),
            typeof(DelegateCommand<AddFilesItemCellViewModel>),
            typeof(AddFilesItemCell),
            default(DelegateCommand<AddFilesItemCellViewModel>),
            BindingMode.OneWay);

    public DelegateCommand<AddFilesItemCellViewModel> DeleteCommand
    {
        get => (DelegateCommand<AddFilesItemCellViewModel>)GetValue(DeleteCommandProperty);
        set => SetValue(DeleteCommandProperty, value);
    }

    public static readonly BindableProperty OpenFileCommandProperty =
        BindableProperty.Create(
            nameof(OpenFileCommand),
            typeof(DelegateCommand<Document>),
            typeof(AddFilesItemCell),
            default(DelegateCommand<Document>),
            BindingMode.OneWay);

    public DelegateCommand<Document> OpenFileCommand
    {
        get => (DelegateCommand<Document>)GetValue(OpenFileCommandProperty);
        set => SetValue(OpenFileCommandProperty, value);
    }

    public static readonly BindableProperty CanImageCellDeletedProperty =
        BindableProperty.Create(
            nameof(CanImageCellDeleted),
            typeof(bool),
            typeof(AddFilesItemCell),
            default(bool),
            BindingMode.OneWay);

    public bool CanImageCellDeleted
    {
        get => (bool)GetValue(CanImageCellDeletedProperty);
        set => SetValue(CanImageCellDeletedProperty, value);
    }

    /// <summary>
    /// Defaults to null; it is run with a null parameter after each description text change, and
    /// the ?. call skips it when nothing is bound.
    /// </summary>
    public static readonly BindableProperty DescriptionChangedCommandProperty =
        BindableProperty.Create(
            nameof(DescriptionChangedCommand),
            typeof(ICommand),
            typeof(AddFilesItemCell),
            null,
            BindingMode.OneWay);

    public ICommand DescriptionChangedCommand
    {
        get => (ICommand)GetValue(DescriptionChangedCommandProperty);
        set => SetValue(DescriptionChangedCommandProperty, value);
    }

    public AddFilesItemCell()
    {
        InitializeComponent();
    }

    void Handle_EditDescriptionButtonTapped(object sender, System.EventArgs e)
    {
        MainThreadHelper.BeginInvokeOnMainThread(() => 
        {
            if (BindingContext is { })
            {
                ((AddFilesItemCellViewModel)BindingContext).IsEditingDescription = true;
            }
        });
        
        DescriptionEditor.Focus();
    }

    void Handle_DescriptionText_Changed(object sender, TextChangedEventArgs e)
    {
        MainThreadHelper.BeginInvokeOnMainThread(() => 
        {
            // The line-break character checked depends on the platform: "\r" on WinUI and "\n"
            // everywhere else.
            var EnterCharacter = Device.RuntimePlatform == "WinUI" ? "\r" : "\n";
            if (e is { NewTextValue: { } })
            {
                var isEnterCharPreset = e.NewTextValue.EndsWith(EnterCharacter, StringComparison.InvariantCultureIgnoreCase);
                // A text ending in the line break is put back to its previous value, so pressing
                // Enter adds no new line at the end; setting Text raises this handler again with
                // the restored text.
                if (isEnterCharPreset)
                {
                    DescriptionEditor.Text = e.OldTextValue;
                }
            }
            // The counter shows the current length over 40, so 12 characters give "12/40"; a null
            // Text counts as 0.
            if (BindingContext != null)
            {
                ((AddFilesItemCellViewModel)BindingContext).DescriptionLength =
                              $"{DescriptionEditor.Text?.Length ?? 0}/40";
            }
            DescriptionChangedCommand?.Execute(null); 
        });
    }
    
    async void Handle_DescriptionEditor_Unfocused(object sender, FocusEventArgs e)
    {
        MainThreadHelper.BeginInvokeOnMainThread(() => 
        {
            if (BindingContext is { })
            {
                ((AddFilesItemCellViewModel)BindingContext).IsEditingDescription = false;
            }

            DescriptionEditor?.Unfocus();
        });
        // ✅ Delay to allow text commit
        await Task.Delay(100);
        
        // After the 100 ms wait the cursor goes back to the start with nothing selected.
        Dispatcher.Dispatch(() => 
        {
            DescriptionEditor.CursorPosition = 0;
            DescriptionEditor.SelectionLength = 0;
        });

        // On Android the completed command runs here after unfocus; on other platforms only the
        // Completed event handler runs it.
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            // ✅ Execute safely after unfocus
            if (((AddFilesItemCellViewModel)BindingContext)?.EditDescriptionCompletedCommand != null)
            {
                ((AddFilesItemCellViewModel)BindingContext)?.EditDescriptionCompletedCommand?.Execute();
            }
        }
    }
    
    /// <summary>
    /// Handler to trigger to open a file in platform allowed viewer
    /// </summary>
    void HandleThumbnailTapped(object sender, System.EventArgs e)
    {
        MainThreadHelper.BeginInvokeOnMainThread(() => 
        {
            DescriptionEditor?.Unfocus();
        });
        // A null BindingContext passes null as the document.
        OpenFileCommand.Execute(((AddFilesItemCellViewModel)this.BindingContext)?.Document);
    }
    
    /// <summary>
    /// For Android keyboard "Done" button trigger
    /// to Unfocus the EditText component
    /// </summary>
    void DescriptionEditor_Completed(object sender, EventArgs e)
    {
        ((AddFilesItemCellViewModel)BindingContext)?.EditDescriptionCompletedCommand?.Execute();
    }
    
    async void DescriptionEditor_Focused(object sender, FocusEventArgs e)
    {
        // After the delay the whole text is selected from position 0, so "Invoice" gives a
        // 7-character selection and typing replaces it.
        await Task.Delay(100);
        Dispatcher.Dispatch(() => 
        {
            DescriptionEditor.CursorPosition = 0;
            DescriptionEditor.SelectionLength = DescriptionEditor?.Text?.Length ?? 0;
        });
    }
}
