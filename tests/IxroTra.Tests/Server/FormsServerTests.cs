/*
 * Drives a signed-in app session against the server: reset the server, open work order 1001 and
 * its forms tile, open the single form template, fill two fields in the PDF viewer, save, push,
 * then check the server's copy of the file and how the docs and images list shows it. Downloads,
 * saving, pushing and pulling finish out of step with the UI, so each step polls with
 * ServerApp.WaitForAsync or waits for syncs to end. _server, _session and _dataDirectory come from
 * ServerAppTests.
 */
using IxroTra.Commons.Interface;
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.Modules.DocsAndImages.Views;
using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Modules.Forms.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Tests.App.JobHelpers;
using IxroTra.Tests.Pdf;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prism.Ioc;
using Prism.Navigation;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Tests.Server;

/// <summary>The site's form template of a work order filled on the server stand-in.</summary>
[Collection("AppStartCollection")]
public class FormsServerTests : ServerAppTests
{
    public FormsServerTests(StandInServer server) : base(server) { }

    [RetryFact]
    public async Task A_server_form_filled_in_the_viewer_reaches_the_server_flattened_with_the_push_and_is_listed_as_a_form_after_the_pull()
    {
        // The reset gives the server its starting data, so the single template asserted below is
        // the only one listed.
        await _server.Admin(HttpMethod.Post, "reset");
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        // Registers Allowed as the alert popup service in the session's container before any page
        // is opened.
        _session.App.Container.Resolve<IContainerRegistry>().RegisterInstance<IAlertPopupService>(new Allowed());
        var detail = await _session.OpenWorkOrderAsync("1001");
        await _session.App.WaitForStackAsync(ServerApp.Wait);
        var landing = (FormsLandingViewModel)(await UserSteps.TapTileAsync<FormsLandingPage>(_session.App, detail, "FormsLandingPage")).BindingContext;
        // Waits until the single listed form is downloaded, when ShowNotYetDownloadedText is
        // false, before opening it.
        var form = await ServerApp.WaitForAsync(() => Task.FromResult(landing.ItemList?.ToList().SingleOrDefault()), f => f is { ShowNotYetDownloadedText: false });
        Assert.Equal("Rooftop unit inspection checklist", form.FormTemplate.FormDescription);

        landing.OpenFileCommand.Execute(form.FormTemplate);
        var editPage = await _session.App.WaitForPageAsync<EditFormsPage>(ServerApp.Wait);
        Assert.True(editPage is not null, "The page stack is " + _session.App.DescribeStack());
        // Fields are touched only after EnableFormFilling turns true.
        await ServerApp.WaitForAsync(() => Task.FromResult(((EditFormsViewModel)editPage.BindingContext).EnableFormFilling), e => e);
        var workOrderId = ((EditFormsViewModel)editPage.BindingContext).WorkOrderId;
        Task<List<IxroTra.Models.Document>> Documents() => _session.App.Container.Resolve<IDocumentService>().GetDocumentsAsync(workOrderId);
        // Document ids taken before saving, so the saved form can be picked out as the one new id.
        var before = (await Documents()).Select(d => d.Id).ToList();
        var viewer = editPage.FindByName<SfPdfViewer>("pdfViewerControl");
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 400, 700));
        // Exactly two fields are expected; both are filled below before the save button is
        // clicked.
        await ServerApp.WaitForAsync(() => Task.FromResult(viewer.FormFields.Count), c => c == 2);
        ((TextFormField)viewer.FormFields.Single(f => f.Name == "Technician")).Text = "Sam Ortiz";
        ((CheckboxFormField)viewer.FormFields.Single(f => f.Name == "Harness checked")).IsChecked = true;
        ((IButtonController)PdfViewerHost.Descendants(editPage).OfType<Button>().Single(b => b.IsVisible && b.Text is { Length: > 0 })).SendClicked();
        // Clicking save must bring the app back to the forms landing page.
        Assert.NotNull(await _session.App.WaitForPageAsync<FormsLandingPage>(ServerApp.Wait));
        // The saved form is a new document (a push may take it at once, so it is found by being new).
        var saved = (await ServerApp.WaitForAsync(Documents, l => l.Any(d => !before.Contains(d.Id)))).Single(d => !before.Contains(d.Id));
        _session.Push();

        // The server returns the file as base64 text; polling until it is not null waits for the
        // push to deliver it.
        var held = await ServerApp.WaitForAsync(() => _server.AdminGet("files/" + saved.Id), f => f != null);
        using var pdf = UglyToad.PdfPig.PdfDocument.Open(Convert.FromBase64String((string)held));
        Assert.Contains("Sam Ortiz", pdf.GetPage(1).Text);
        // Flattened means no form, or a form with no fields, while the filled text is in the page.
        Assert.False(pdf.TryGetForm(out var filled) && filled.Fields.Count > 0, "the form is not flattened");

        // Docs and images pulls the work order's documents when opened: the filled form is listed as a form.
        await _session.WaitForSyncsToEndAsync();
        // Going back to the work order detail lets the docs and images tile be tapped.
        await _session.App.Container.Resolve<INavigationService>().GoBackAsync();
        Assert.NotNull(await _session.App.WaitForPageAsync<WorkOrderDetailPage>(ServerApp.Wait));
        var docs = (DocsImagesListViewModel)(await UserSteps.TapTileAsync<DocsImagesListPage>(_session.App, detail, "DocsImagesListPage")).BindingContext;
        // This second wait covers the sync that opening the list starts, before the list is read.
        await _session.WaitForSyncsToEndAsync();
        var listed = await ServerApp.WaitForAsync(() => Task.FromResult(docs.ItemList?.ToList().SingleOrDefault(c => c.Document.Id == saved.Id)), c => c is not null);
        Assert.True(listed is not null, "the filled form is not listed");
        // The listing must mark the saved file as a forms template and give it the forms
        // thumbnail, not a plain file's.
        Assert.True(listed.IsFormsTemplate, "the filled form is listed as a plain file");
        Assert.Equal("forms.png", listed.FileThumbnail);
    }
}
