/*
 * Drives the documents-and-images module of the app, started without a screen in demo mode. Each
 * test opens a demo work order through UserSteps or WorkOrderSession. It then either reaches the
 * documents list from the work order's tile or pushes a document preview directly through
 * ITeamNavigationService. Finally it checks the page, view model or stored data that results.
 * Files a preview should find are written straight into local storage's DocumentCache/RecentlyUsed
 * folder, named by the document's Id, before the preview opens. Each test instance passes its own
 * temporary data directory to the app and deletes it in Dispose.
 */
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.Modules.DocsAndImages.Views;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Tests.App.JobHelpers;
using IxroTra.Tests.Pdf;
using Microsoft.Maui.Controls;
using Prism.Ioc;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Tests.App.Paperwork;

/// <summary>
/// Being in AppStartCollection, xUnit runs these tests one at a time with the other app tests in
/// that collection, never in parallel with them.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class DocsImagesJobTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh folder and never sees
    /// another test's database or document cache.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-paperwork-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // Only IOException is swallowed, which includes a folder already gone
        // (DirectoryNotFoundException) or still in use; other exceptions, such as
        // UnauthorizedAccessException, still propagate.
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task The_work_orders_documents_are_listed_and_an_image_opens_in_the_preview()
    {
        var (app, detail) = await UserSteps.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var page = await UserSteps.TapTileAsync<DocsImagesListPage>(app, detail, "DocsImagesListPage");
        // The page's navigation bar goes back to the work order (its mode, Text, lays it out as Back).
        await app.WaitForStackAsync(UserSteps.Timeout);
        // The list is left and reopened before it is checked, so the assertions below run against
        // the page's second opening rather than only its first.
        page.TapCommand(((DocsImagesListViewModel)page.BindingContext).BackCommand);
        Assert.NotNull(await app.WaitForPageAsync<IxroTra.Modules.Workorder.Views.WorkOrderDetailPage>(UserSteps.Timeout));
        await app.WaitForStackAsync(UserSteps.Timeout);
        page = await UserSteps.TapTileAsync<DocsImagesListPage>(app, detail, "DocsImagesListPage");
        var list = (DocsImagesListViewModel)page.BindingContext;
        // ItemList fills asynchronously; the wait polls a ToList copy until it holds at least one
        // item.
        var items = await UserSteps.WaitForAsync(() => list.ItemList?.ToList(), l => l is { Count: > 0 });
        // Assert.Single fails on zero or several items: demo work order 1001 must hold exactly
        // this one image.
        var image = Assert.Single(items);
        Assert.Equal("Main switchboard before the repair", image.Description);

        page.FindByName<CollectionView>("DocsImagesListView").Row(image).TapCommand(list.OpenFileCommand);
        var previewPage = await app.WaitForPageAsync<ImagePreviewPage>(UserSteps.Timeout);
        // If the preview never appears, the failure message lists the page stack, showing where
        // navigation ended instead.
        Assert.True(previewPage is not null, "The page stack is " + app.DescribeStack());
        var preview = (ImagePreviewViewModel)previewPage.BindingContext;
        // ImageFilePath is set once the preview has its file; the wait holds until the path names
        // a file that exists on disk.
        var shown = await UserSteps.WaitForAsync(() => preview.ImageFilePath, p => p is not null && File.Exists(p));
        // Reading a byte back proves the path points at real content rather than an empty file,
        // and HasError shows the preview reported no failure.
        Assert.Equal(0xFF, File.ReadAllBytes(shown)[0]);
        Assert.False(preview.HasError);
    }

    [RetryFact]
    public async Task Every_field_of_a_form_opened_from_the_documents_is_drawn_and_a_tapped_text_field_takes_typed_text()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1010", daysAhead: 1);
        var page = await session.TapTileAsync<DocsImagesListPage>("DocsImagesListPage");
        var list = (DocsImagesListViewModel)page.BindingContext;
        var document = Assert.Single(await UserSteps.WaitForAsync(() => list.ItemList?.ToList(), l => l is { Count: > 0 }));
        // The work order's PDF, downloaded before, is a fill-in form of nine text fields.
        var cacheFolder = Path.Combine(session.Resolve<Viewpoint.Mobile.MAUI.Storage.IFileSystem>().LocalStorage.Path, "DocumentCache", "RecentlyUsed");
        // CreateDirectory does nothing if the folder exists; the form is written under the
        // document's Id with a .pdf extension, so the open finds it already cached.
        Directory.CreateDirectory(cacheFolder);
        await File.WriteAllBytesAsync(Path.Combine(cacheFolder, document.Document.Id + ".pdf"), PdfViewerHost.MakeFormPdf(9));

        // The same form is opened four times and must draw all nine text-field widgets each time;
        // only the fourth opening also types into a field, proving fields still take input after
        // repeated openings.
        for (int opening = 1; opening <= 4; opening++)
        {
            page.FindByName<CollectionView>("DocsImagesListView").Row(document).TapCommand(list.OpenFileCommand);
            var pdfPage = await session.WaitForPageAsync<PdfViewPage>();
            var viewer = pdfPage.FindByName<SfPdfViewer>("pdfViewerControl");
            PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400));
            await PdfViewerHost.WaitUntil(() => viewer.PageCount > 0 && viewer.DocumentView?.Pages.Count > 0);
            // One TextBoxWidgetView per text field, so 9 matches the nine fields MakeFormPdf(9)
            // builds.
            await PdfViewerHost.WaitUntil(() => viewer.DocumentView.Descendants().OfType<TextBoxWidgetView>().Count() == 9);
            if (opening == 4)
            {
                // The "Name" field spans x 50..250 and, from the top of the page, y 200..230.
                PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400));
                foreach (var entry in viewer.DocumentView.Descendants().OfType<TextInputView>())
                    entry.Handler = new PdfViewerHost.FocusHandler();
                // (150, 215) on page 1 lies inside the Name field's box: 50 ≤ 150 ≤ 250 and 200 ≤
                // 215 ≤ 230.
                PdfViewerHost.TapPage(viewer, 1, 150, 215);
                // Single fails unless exactly one input took focus from the tap.
                viewer.DocumentView.Descendants().OfType<TextInputView>().Single(e => e.IsFocused).Text = "Riverside clinic";
                // x 20 is left of the field's 50..250, so this tap lands outside it; the text
                // typed above must then show on the viewer's Name form field.
                PdfViewerHost.TapPage(viewer, 1, 20, 215);
                Assert.Equal("Riverside clinic", ((TextFormField)viewer.FormFields.Single(f => f.Name == "Name")).Text);
            }
            pdfPage.TapCommand(((PdfViewPageViewModel)pdfPage.BindingContext).BackCommand);
            // Each round ends back on the list, so the next opening starts from the same page.
            await session.WaitForPageAsync<DocsImagesListPage>();
        }
    }

    /// <summary>Which preview a document opens in, by its file name (and size, for images).</summary>
    [Theory]
    [InlineData("drawing.PDF", typeof(PdfViewPage))]
    [InlineData("photo.jpeg", typeof(ImagePreviewPage))]
    [InlineData("scan.heic", typeof(ImagePreviewPage))]
    [InlineData("photo.webp", typeof(UnSupportedDocPreviewPage))]
    [InlineData("quote.docx", typeof(UnSupportedDocPreviewPage))]
    [InlineData("README", typeof(UnSupportedDocPreviewPage))]
    public async Task A_document_opens_in_the_preview_its_file_type_calls_for(string fileName, Type previewPage)
    {
        var (app, _) = await UserSteps.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        // The document exists only in memory and nothing is cached for its new Id, so the page
        // chosen follows from Filename alone; "drawing.PDF" shows that an upper-case extension
        // still picks the PDF viewer.
        var document = new IxroTra.Models.Document { Id = Guid.NewGuid(), Filename = fileName, WorkOrderId = Guid.NewGuid() };

        await app.Container.Resolve<ITeamNavigationService>().PushDocumentViewModal(new EntityItemIdentifier(document), document);

        // A null CurrentPage gives a null type, which fails the comparison instead of throwing.
        Assert.Equal(previewPage, app.CurrentPage?.GetType());
    }

    [RetryFact]
    public async Task A_cached_image_of_ten_megabytes_opens_as_unsupported()
    {
        var (app, _) = await UserSteps.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var document = new IxroTra.Models.Document { Id = Guid.NewGuid(), Filename = "big.jpg", WorkOrderId = Guid.NewGuid() };
        var cacheFolder = Path.Combine(app.Container.Resolve<Viewpoint.Mobile.MAUI.Storage.IFileSystem>().LocalStorage.Path, "DocumentCache", "RecentlyUsed");
        Directory.CreateDirectory(cacheFolder);
        // 10 × 1024 × 1024 = 10,485,760 zero bytes, named like a small .jpeg that the theory above
        // opens as an image; here the size alone leads to the unsupported page.
        await File.WriteAllBytesAsync(Path.Combine(cacheFolder, document.Id + ".jpg"), new byte[10 * 1024 * 1024]);

        await app.Container.Resolve<ITeamNavigationService>().PushDocumentViewModal(new EntityItemIdentifier(document), document);

        Assert.IsType<UnSupportedDocPreviewPage>(app.CurrentPage);
    }

    [RetryFact]
    public async Task A_picked_file_is_added_to_the_work_order_and_queued_for_the_next_push()
    {
        var (app, detail) = await UserSteps.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var page = await UserSteps.TapTileAsync<DocsImagesListPage>(app, detail, "DocsImagesListPage");
        var list = (DocsImagesListViewModel)page.BindingContext;
        // The existing document loads first, so the later count of 2 means exactly one file was
        // added.
        await UserSteps.WaitForAsync(() => list.ItemList?.Count, c => c > 0);
        var picked = Path.Combine(_dataDirectory, "meter-reading.txt");
        await File.WriteAllTextAsync(picked, "meter 4B: 1234.5 kWh");

        list.AddDocsAndImagesCommand.Execute(null);
        // The add command shows its popup on the Mopups stack; Last is the one just pushed.
        var popup = Assert.IsType<AddDocsImagesView>(Mopups.Services.MopupService.Instance.PopupStack.Last());
        // Without a screen the popup's closing animation has no animation manager to run on.
        popup.Animation = null;
        // The host's file picker returns NextFile, here the file written above.
        IxroTra.Host.FilePickerStandIn.NextFile = picked;
        // The handler is called directly with no sender, as tapping Files would run it.
        popup.HandleFilesTapped(null, EventArgs.Empty);
        var addPage = await app.WaitForPageAsync<AddFilesListPage>(UserSteps.Timeout);
        Assert.True(addPage is not null, "The page stack is " + app.DescribeStack());
        var add = (AddFilesListViewModel)addPage.BindingContext;
        await UserSteps.WaitForAsync(() => add.ItemList?.Count, c => c > 0);
        add.SaveCommand.Execute();

        await app.WaitForPageAsync<DocsImagesListPage>(UserSteps.Timeout);
        // This is the first list's view model, polled until it shows the old document and the new
        // one.
        var items = await UserSteps.WaitForAsync(() => list.ItemList?.ToList(), l => l.Count == 2);
        var added = Assert.Single(items, i => i.Document.Filename == "meter-reading.txt").Document;
        // The description ends in a space followed by work order code 1001.
        Assert.EndsWith(" 1001", added.Description);

        // Kept in the database, waiting for the next push (the demo never reaches a server), with
        // the picked file's bytes in the document cache, from where the push uploads them.
        var stored = (await app.Container.Resolve<IDocumentService>().GetDocumentsAsync(added.WorkOrderId)).Single(d => d.Id == added.Id);
        Assert.True(stored.IsPendingSend && !stored.IsSynced);
        var cached = await app.Container.Resolve<IDocsImagesCacheService>().GetFilePathResultAsync(added);
        // The cache holds the picked file's exact text, read back through the path the cache
        // service returns.
        Assert.Equal("meter 4B: 1234.5 kWh", await File.ReadAllTextAsync(cached.FilePath));
    }
}
