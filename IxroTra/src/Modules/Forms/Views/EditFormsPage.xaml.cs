/*
 * Hosts a PDF viewer for filling in a form and asks the user what to do when saving or leaving.
 * The save and back handlers hide the keyboard and stop if the view model disallows navigation.
 * Otherwise they show an alert whose buttons are routed through AlertActionForFinish or
 * AlertAction. SaveForm flattens the fields and writes the viewer's document to a new GUID-named
 * file when the view model's stream has content. It then reads the file back into memory and hands
 * it to the view model. Keyboard hiding is paused while a form field holds focus, and a tap
 * outside resumes it.
 */
using System.Collections.ObjectModel;
using IxroTra.MVVM.Views.Base;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.PdfViewer;
using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Commons.Models;
using IxroTra.Strings;
using Microsoft.Maui.Controls.Shapes;

namespace IxroTra.Modules.Forms.Views;

public partial class EditFormsPage : BasePage
{
    public EditFormsPage()
    {
        InitializeComponent();
        pdfViewerControl.ShowScrollHead = false;
        pdfViewerControl.ShowToolbars = false;
    }
    public EditFormsViewModel ViewModel => BindingContext as EditFormsViewModel;
    /// <summary>
    /// Returning true reports the press as handled, so leaving the page only goes through
    /// BackButtonClickedAction's prompt or BackCommand.
    /// </summary>
    public override bool OnBackButtonPressedCallback()
    {
        BackButtonClickedAction();
        return true;
    }

    private void OnBackButtonReleased(object sender, EventArgs e)
    {
    }

    private async void SaveButtonClicked(object sender, EventArgs args)
    {
        if (ViewModel is not null)
        {
            ViewModel.KeyBoardHelper.HideKeyboard();

            // When navigation is blocked, no dialog appears and nothing is saved.
            if (!ViewModel.CanNavigate)
            {
                return;
            }

            List<AlertButton> buttons = new List<AlertButton>()
            {
                new AlertButton()
                {
                    // Both buttons call AlertActionForFinish, which saves only when the pressed
                    // name equals Confirm, so Cancel simply closes the alert.
                    ButtonName = IxroTraLocalization.Confirm,
                    ButtonAction = async (action) => { await AlertActionForFinish(action); },
                    ButtonType = Commons.Enums.AlertButtonType.PrimaryButton
                },
                new AlertButton()
                {
                    ButtonName = IxroTraLocalization.Cancel,
                    ButtonAction = async (action) => { await AlertActionForFinish(action); },
                    ButtonType = Commons.Enums.AlertButtonType.SecondaryButton
                }
            };

            await ViewModel.AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Confirm_Editing_Changes, IxroTraLocalization.Confirm_Editing_Changes_Message, buttons);
        }
    }


    private void BackButtonSaveClicked(object sender, EventArgs args)
    {
        BackButtonClickedAction();
    }
    public async void BackButtonClickedAction()
    {

        if (ViewModel is not null)
        {
            ViewModel.KeyBoardHelper.HideKeyboard();
            if (!ViewModel.CanNavigate)
            {
                return;
            }
            // Leaves without prompting when form filling is off, or when NotLoadingNoError and
            // IsSaveEnabled are both false; for example, filling enabled with both flags false
            // goes straight back.
            if (!ViewModel.EnableFormFilling || ((ViewModel.NotLoadingNoError || ViewModel.IsSaveEnabled) == false))
            {

                ViewModel.BackCommand.Execute(null);
                return;
            }
            var buttons = new List<AlertButton>();
            buttons.Add(new AlertButton
            {
                ButtonName = IxroTraLocalization.Save,
                ButtonAction = async (action) => { await AlertAction(action); },
                ButtonType = Commons.Enums.AlertButtonType.PrimaryButton
            });

            buttons.Add(new AlertButton
            {
                ButtonName = IxroTraLocalization.Discard,
                ButtonAction = async (action) => { await AlertAction(action); },
                ButtonType = Commons.Enums.AlertButtonType.SecondaryButton
            });
            await ViewModel.AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
        }
    }


    private async Task AlertActionForFinish(string action)
    {
        if (action == IxroTraLocalization.Confirm)
        {
            await SaveForm();
        }
    }
    /// <summary>
    /// Any action other than Save, including Discard, runs BackCommand without saving.
    /// </summary>
    private async Task AlertAction(string action)
    {
        if (action == IxroTraLocalization.Save)
        {
            await SaveForm();
        }
        else
        {
            ViewModel.BackCommand.Execute(null);
        }
    }

    public async Task SaveForm()
    {
        // Every field is marked to flatten, so the saved copy carries the entered values as page
        // content rather than editable fields.
        ReadOnlyObservableCollection<FormField> formFields = pdfViewerControl.FormFields;
        foreach (FormField item in formFields)
        {
            item.FlattenOnSave = true;
        }

        Guid fileNameId = Guid.NewGuid(); // Create fileNameId Identifier
        // This starts as a directory and only becomes a file path when the stream has content;
        // otherwise File.Exists sees the directory, returns false, and an empty MemoryStream is
        // passed on.
        string path = ViewModel.GetFilePath();
        if (ViewModel is not null)
        {
            if(ViewModel.PdfStream.Length > 0 )
            {
                path = System.IO.Path.Combine(path, $"{fileNameId}.pdf");
                using (var fileStream = File.Create(path))
                {
                    pdfViewerControl.SaveDocument(fileStream);
                }
            }
        }

        // The written file is read fully into memory so the view model gets a stream independent
        // of the disposed file stream.
        var stream = File.Exists(path) ? new MemoryStream(File.ReadAllBytes(path)) : new MemoryStream();

        // The same fileNameId used for the file name is passed along with the bytes.
        await ViewModel.SaveDocument(stream, fileNameId);
    }
    private void Handle_DescriptionText_Changed(object sender, TextChangedEventArgs e)
    {
        // The description is set before the form has loaded (no stream, no document yet).
        if (ViewModel?.Document is not null)
        {
            // Description edits only drive the save button when there is no PDF content; with
            // length 0, text differing from Document.Description enables saving and matching text
            // disables it again.
            if ((ViewModel.PdfStream?.Length ?? 0) <= 0)
            {
                ViewModel.IsSaveEnabled = e.NewTextValue != ViewModel.Document.Description;
            }
        }
    }


    protected override void OnDisappearing()
    {
        // Do not remove this. This will release the pdfViewer object when the user navigate.
        pdfViewerControl?.UnloadDocument();
    }
    private void Tapped_Outside(object sender, TappedEventArgs e)
    {
        // Suppression is cleared first; otherwise a suppression set by field focus would keep
        // HideKeyboard from taking effect.
        ViewModel?.KeyBoardHelper.SuppressHideKeyboard(false);
        ViewModel?.KeyBoardHelper.HideKeyboard();
    }
    private void PdfViewerControl_OnFormFieldFocusChanged(object sender, FormFieldFocusChangedEvenArgs e)
    {
        // Only gaining focus sets suppression, and losing focus leaves it set until Tapped_Outside
        // clears it.
        if(e.HasFocus)
        {
            ViewModel?.KeyBoardHelper.SuppressHideKeyboard(true);
        }
    }
}
