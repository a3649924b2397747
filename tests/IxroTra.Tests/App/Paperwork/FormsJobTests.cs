using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Modules.Forms.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using IxroTra.Tests.Pdf;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prism.Events;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Tests.App.Paperwork;

[Collection(nameof(AppStartCollection))]
public class FormsJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-paperwork-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task A_site_form_filled_in_the_viewer_is_saved_flattened_and_queued_for_the_next_push()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var landingPage = await session.TapTileAsync<FormsLandingPage>("FormsLandingPage");
        var landing = (FormsLandingViewModel)landingPage.BindingContext;
        var forms = await UserSteps.WaitForAsync(() => landing.ItemList?.ToList(), l => l is { Count: 2 });
        Assert.Contains(forms, f => f.FormTemplate.FormDescription == "Job safety analysis");
        var roofChecklist = await UserSteps.WaitForAsync(() => landing.ItemList.Single(f => f.FormTemplate.FormDescription == "Roof access checklist"),
            f => !f.ShowNotYetDownloadedText);

        landing.OpenFileCommand.Execute(roofChecklist.FormTemplate);
        var editPage = await session.WaitForPageAsync<EditFormsPage>();
        var edit = (EditFormsViewModel)editPage.BindingContext;
        await UserSteps.WaitForAsync(() => edit.EnableFormFilling, e => e);
        Assert.Equal("Roof access checklist", edit.EditedDescription);
        // The phone's screen lays the viewer out; then it reads the form's fields.
        var viewer = editPage.FindByName<SfPdfViewer>("pdfViewerControl");
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 400, 700));
        await UserSteps.WaitForAsync(() => viewer.FormFields.Count, c => c == 2, TimeSpan.FromSeconds(60));
        ((TextFormField)viewer.FormFields.Single(f => f.Name == "Technician")).Text = "Dana Reyes";
        ((CheckboxFormField)viewer.FormFields.Single(f => f.Name == "Harness checked")).IsChecked = true;

        session.Answer = buttons => IxroTraLocalization.Confirm;
        var finish = PdfViewerHost.Descendants(editPage).OfType<Button>().Single(b => b.IsVisible && b.Text is { Length: > 0 });
        ((IButtonController)finish).SendClicked();
        await session.WaitForPageAsync<FormsLandingPage>();

        // A new document of the work order, waiting for the next push (the demo never reaches a
        // server), its file the filled form with the values drawn into the page.
        var documents = await session.Resolve<IDocumentService>().GetDocumentsAsync(edit.WorkOrderId);
        var saved = Assert.Single(documents, d => d.FormTemplate);
        Assert.Equal(("Roof access checklist", true, false), (saved.Description, saved.IsPendingSend, saved.IsSynced));
        var cached = await session.Resolve<IDocsImagesCacheService>().GetFilePathResultAsync(saved);
        using var pdf = UglyToad.PdfPig.PdfDocument.Open(cached.FilePath);
        Assert.Contains("Dana Reyes", pdf.GetPage(1).Text);
        Assert.False(pdf.TryGetForm(out var form) && form.Fields.Count > 0, "the form is not flattened");

        // The work order deleted on the server, as its pull reports it, while the forms list shows
        // again after the form: one alert. Deleted again once the user is back on the work order
        // (its page, opened before the session's alerts, shows its alert on the window): the
        // closed forms list shows none.
        var events = session.Resolve<IEventAggregator>().GetEvent<WorkOrderDeletedEvent>();
        var deleted = new WorkOrder { Id = landing.WorkOrderId, WorkOrderCode = "1001", IsDeleted = true };
        var message = string.Format(WorkOrderLocalization.WorkOrder_Deleted_Message, "1001");
        events.Publish(deleted);
        Assert.Equal(1, await UserSteps.WaitForAsync(() => session.Shown.Count(m => m == message), c => c > 1, TimeSpan.FromSeconds(5)));
        landingPage.SendBackButtonPressed();
        await session.WaitForPageAsync<WorkOrderDetailPage>();
        events.Publish(deleted);
        Assert.Equal(1, await UserSteps.WaitForAsync(() => session.Shown.Count(m => m == message), c => c > 1, TimeSpan.FromSeconds(5)));
    }
}
