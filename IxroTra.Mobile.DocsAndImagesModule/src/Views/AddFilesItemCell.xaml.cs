/*
 * A Xamarin.Forms view for one entry in a list of added files. It exposes bindable commands and a
 * delete flag for the parent to bind, and handles the taps and text edits wired in its XAML. Its
 * handlers treat the binding context as an AddFilesItemCellViewModel: they set its editing flag,
 * update its length counter and report description changes through DescriptionChangedCommand.
 * Tapping the thumbnail passes the view model's Document to OpenFileCommand.
 */
using System;
using System.Windows.Input;
using Prism.Commands;
using IxroTra.Mobile.DocsAndImagesModule.ViewModels;
using IxroTra.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DocsAndImagesModule.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class AddFilesItemCell : ContentView
  {
    /// <summary>
    /// Each bindable property here defaults to TwoWay binding, so the parent's bound value is
    /// updated when the cell changes it.
    /// </summary>
    public static readonly BindableProperty DeleteCommandProperty =
      BindableProperty.Create(
        nameof(DeleteCommand),
        typeof(DelegateCommand<AddFilesItemCellViewModel>),
        typeof(AddFilesItemCell),
        null,
        BindingMode.TwoWay);

    public DelegateCommand<AddFilesItemCellViewModel> DeleteCommand
    {
      get => (DelegateCommand<AddFilesItemCellViewModel>)GetValue(DeleteCommandProperty);
      set
      {
        // Equal values are ignored, so no redundant SetValue or PropertyChanged is raised;
        // bindings write through SetValue and skip this check.
        if (Equals(DeleteCommand, value)) return;

        SetValue(DeleteCommandProperty, value);
        OnPropertyChanged(nameof(DeleteCommand));
      }
    }

    public static readonly BindableProperty OpenFileCommandProperty =
      BindableProperty.Create(
        nameof(OpenFileCommand),
        typeof(DelegateCommand<Document>),
        typeof(AddFilesItemCell),
        null,
        BindingMode.TwoWay);

    public DelegateCommand<Document> OpenFileCommand
    {
      get => (DelegateCommand<Document>)GetValue(OpenFileCommandProperty);
      set
      {
        if (Equals(OpenFileCommand, value)) return;

        SetValue(OpenFileCommandProperty, value);
        OnPropertyChanged(nameof(OpenFileCommand));
      }
    }

    public static readonly BindableProperty CanImageCellDeletedProperty =
      BindableProperty.Create(
        nameof(CanImageCellDeleted),
        typeof(bool),
        typeof(AddFilesItemCell),
        false,
        BindingMode.TwoWay);

    public bool CanImageCellDeleted
    {
      get => (bool)GetValue(CanImageCellDeletedProperty);
      set
      {
        if (CanImageCellDeleted == value) return;

        SetValue(CanImageCellDeletedProperty, value);
        OnPropertyChanged(nameof(CanImageCellDeleted));
      }
    }

    public static readonly BindableProperty DescriptionChangedCommandProperty =
      BindableProperty.Create(
        nameof(DescriptionChangedCommand),
        typeof(ICommand),
        typeof(AddFilesItemCell),
        null,
        BindingMode.TwoWay);

    public ICommand DescriptionChangedCommand
    {
      get => (ICommand)GetValue(DescriptionChangedCommandProperty);
      set
      {
        if (Equals(DescriptionChangedCommand, value)) return;

        SetValue(DescriptionChangedCommandProperty, value);
        OnPropertyChanged(nameof(DescriptionChangedCommand));
      }
    }

    public AddFilesItemCell()
    {
      InitializeComponent();
    }

    void Handle_EditDescriptionButtonTapped(object sender, EventArgs e)
    {
      // Focusing the editor and setting the flag are queued on the main thread.
      Device.BeginInvokeOnMainThread(() =>
      {
        DescriptionEditor.Focus();

        if (BindingContext != null)
          (BindingContext as AddFilesItemCellViewModel).IsEditingDescription = true;
      });
    }

    void Handle_DescriptionText_Changed(object sender, TextChangedEventArgs e)
    {
      Device.BeginInvokeOnMainThread(() =>
      {
        // Platforms end an editor line differently: UWP uses "\r", the others "\n".
        var newLine = (Device.RuntimePlatform == Device.UWP) ? "\r" : "\n";

        // A trailing newline means Return was pressed; the text is reverted, e.g. "abc" then Enter
        // gives "abc\n", which is reset to "abc". The text is reverted rather than left with a
        // line break.
        if (e.NewTextValue.EndsWith(newLine, StringComparison.InvariantCultureIgnoreCase))
        {
          DescriptionEditor.Text = e.OldTextValue ?? string.Empty;
        }

        // The counter shows the current length against 40, e.g. "12/40"; the text itself is not
        // cut to 40 here.
        if (BindingContext != null)
          (BindingContext as AddFilesItemCellViewModel).DescriptionLength = string.Format("{0}/40", DescriptionEditor.Text.Length);

        // The command gets no parameter; listeners read the view model themselves.
        DescriptionChangedCommand.Execute(null);
      });
    }

    void Handle_DescriptionEditor_Unfocused(object sender, FocusEventArgs e)
    {
      // Losing focus ends edit mode in the view model.
      Device.BeginInvokeOnMainThread(() =>
      {
        (BindingContext as AddFilesItemCellViewModel).IsEditingDescription = false;

        DescriptionEditor.Unfocus();
      });
    }

    void HandleThumbnailTapped(object sender, EventArgs e)
    {
      Device.BeginInvokeOnMainThread(() =>
      {
        DescriptionEditor.Unfocus();
      });

      // This runs at once, while the unfocus above is only queued, so the file may open before the
      // editor loses focus.
      OpenFileCommand.Execute((BindingContext as AddFilesItemCellViewModel).Document);
    }
  }
}
