/*
 * Drives the signed-in app through a work order's documents, signature and payment pages, and
 * checks each outcome on the test server through its admin routes. Every test starts with
 * OpenAsync, which keeps the session in _session so the base class signs it out after the test.
 * Each test then works on view models and commands the way taps would. It waits on the app with
 * ServerApp.WaitForAsync and reads back what the server holds.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.Modules.DocsAndImages.Views;
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.Modules.Payments.Views;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.Modules.Signatures.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prism.Ioc;
using Prism.Navigation;

namespace IxroTra.Tests.Server;

/// <summary>
/// Documents, signature and payment of a work order on the server stand-in, signed in on the
/// localhost data centre.
/// </summary>
[Collection("AppStartCollection")]
public class PaperworkServerTests : ServerAppTests
{
    public PaperworkServerTests(StandInServer server) : base(server) { }

    /// <summary>
    /// Order matters: the server's data is reset before sign-in, so the first download sees the
    /// seeded records. The two services are registered after sign-in, into the container of the app
    /// that sign-in starts, so permission requests are granted and alerts get their first button
    /// tapped.
    /// </summary>
    private async Task<IxroTra.Modules.Workorder.ViewModels.WorkOrderDetailViewModel> OpenAsync(string workOrderCode)
    {
        await _server.Admin(HttpMethod.Post, "reset");
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        var registry = _session.App.Container.Resolve<IContainerRegistry>();
        registry.RegisterInstance<IPermissionService>(new Allowed());
        registry.RegisterInstance<IAlertPopupService>(new Allowed());
        var detail = await _session.OpenWorkOrderAsync(workOrderCode);
        // The detail view model is returned only after the page stack has been waited on with the
        // shared limit, so the tile taps that follow act on a loaded page.
        await _session.App.WaitForStackAsync(ServerApp.Wait);
        return detail;
    }

    [RetryFact]
    public async Task The_work_orders_documents_come_from_the_server_and_a_picked_file_is_uploaded_on_the_push()
    {
        var detail = await OpenAsync("1001");
        var page = await UserSteps.TapTileAsync<DocsImagesListPage>(_session.App, detail, "DocsImagesListPage");
        var list = (DocsImagesListViewModel)page.BindingContext;
        // The list fills asynchronously, so the poll returns once it has any item. Assert.Single
        // then requires exactly one document for 1001 before taking its Document.
        var listed = Assert.Single(await ServerApp.WaitForAsync(() => Task.FromResult(list.ItemList?.ToList()), l => l is { Count: > 0 })).Document;
        Assert.Equal("Rooftop unit nameplate", listed.Description);
        // The picked file lives in this test's data folder, which SignOutAsync deletes at the end.
        var picked = Path.Combine(_dataDirectory, "meter-reading.txt");
        await File.WriteAllTextAsync(picked, "meter 4B: 1234.5 kWh");
        list.AddDocsAndImagesCommand.Execute(null);
        // The add command shows a popup on the Mopups stack rather than a page, so the newest
        // popup must be the add view.
        var popup = Assert.IsType<AddDocsImagesView>(Mopups.Services.MopupService.Instance.PopupStack.Last());
        popup.Animation = null;
        // The host's file picker hands back NextFile on the next pick, so it must be set before
        // the Files tap handler runs.
        IxroTra.Host.FilePickerStandIn.NextFile = picked;
        popup.HandleFilesTapped(null, EventArgs.Empty);
        var add = await PageAsync<AddFilesListPage, AddFilesListViewModel>();
        // Single requires the picked file to be the only entry on the add list. Its Document Id is
        // the key under which the server later holds the upload.
        var added = (await ServerApp.WaitForAsync(() => Task.FromResult(add.ItemList?.ToList()), l => l is { Count: > 0 })).Single().Document;
        add.SaveCommand.Execute();

        // After the save, the server's files route is polled with the shared limit until it holds
        // content under the new document's Id.
        var held = await ServerApp.WaitForAsync(() => _server.AdminGet("files/" + added.Id), f => f != null);
        // The server keeps file content as base64, so it is decoded and compared with the text
        // written above. The document record must also keep the picked file's name.
        Assert.Equal("meter 4B: 1234.5 kWh", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)held)));
        Assert.Equal("meter-reading.txt", (string)(await _server.AdminGet("data/documents/" + added.Id))["filename"]);

        // The server's document is fetched when opened, and kept in the cache.
        await _session.App.WaitForPageAsync<DocsImagesListPage>(ServerApp.Wait);
        // Back on the list, the row of the server's document, not the one just added, is found by
        // Id and its open command is tapped.
        page.FindByName<CollectionView>("DocsImagesListView").Row(list.ItemList.Single(i => i.Document.Id == listed.Id)).TapCommand(list.OpenFileCommand);
        var preview = await PageAsync<ImagePreviewPage, ImagePreviewViewModel>();
        var shown = await ServerApp.WaitForAsync(() => Task.FromResult(preview.ImageFilePath), p => p != null && File.Exists(p));
        // The comparison is done in base64, the server's storage form, so equal strings mean the
        // preview shows the server's bytes unchanged.
        Assert.Equal((string)await _server.AdminGet("files/" + listed.Id), Convert.ToBase64String(File.ReadAllBytes(shown)));
        Assert.Contains(Path.Combine("DocumentCache", "RecentlyUsed"), shown);
    }

    [RetryFact]
    public async Task The_signature_bills_the_work_orders_records_on_the_server_at_its_prices()
    {
        // The wait that follows makes the site contacts stored before the signature page reads
        // them. The later checks of the customer name and email rely on that.
        var detail = await OpenAsync("1001");
        // The signer offered is the site's primary contact, once the site contacts are downloaded.
        await ServerApp.WaitForAsync(() => ServerApp.Stored<IxroTra.Models.SiteContacts>(_session.App), c => c.Count > 0);
        var page = await UserSteps.TapTileAsync<SignatureLandingPage>(_session.App, detail, "SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        // The prices shown come from the server's billing header (2 h at the REG rate of 95).
        Assert.Equal(190, await ServerApp.WaitForAsync(() => Task.FromResult(signature.UnbilledLaborsTotalPrice), p => p == 190));
        // 1001 has no work-completed note: the page offers no Notes row, and the signature carries no note.
        await ServerApp.WaitForAsync(() => Task.FromResult(signature.CanViewNotes), c => c);
        Assert.False(page.Descendants().OfType<Label>().Any(l => l.Text == IxroTra.Strings.SignatureLocalization.Notes && l.IsShownAndEnabled()), "the Notes row is shown");
        // The pad is driven through the graphics view interface: start, drag and end touches at
        // three points draw a stroke, and the next wait expects it to enable confirming.
        IGraphicsView pad = page.FindByName<Syncfusion.Maui.SignaturePad.SfSignaturePad>("SignaturePadView");
        pad.StartInteraction(new[] { new PointF(10, 40) });
        pad.DragInteraction(new[] { new PointF(60, 10) });
        pad.EndInteraction(new[] { new PointF(120, 45) }, true);
        await ServerApp.WaitForAsync(() => Task.FromResult(signature.CanConfirmSignature), c => c);
        page.TapCommand(signature.ClickConfirmButtonCommand);
        // The test waits until the repository holds the signature as pending before Push. A push
        // started earlier could find nothing queued.
        await ServerApp.WaitForAsync(() => _session.App.Container.Resolve<ISignatureRepository>().GetAllRecordsPendingSend<IxroTra.Models.Signature>(), l => l.Count > 0);
        _session.Push();

        // Single means the push sent exactly one signature. Its name and email are those of the
        // site's primary contact from the downloaded contacts.
        var stored = (await ServerApp.WaitForAsync(() => _server.AdminGet("data/signatures"), s => s?.AsArray().Count > 0)).AsArray().Single();
        Assert.Equal("Dana Front", (string)stored["customerName"]);
        Assert.Equal("dana@harbor.example", (string)stored["customerEmails"].AsArray().Single());
        Assert.StartsWith("iVBORw0KGgo", (string)stored["base64Signature"]);
        // A missing notes field counts as an empty list, so the check holds whether the server
        // stores an empty list or omits it.
        Assert.Equal("[]", stored["notes"]?.ToJsonString() ?? "[]");
        // The details must carry one labor line at 190 and one other-charge line at 49. The labor
        // record on the server, found by that line's id, must then be marked billed.
        var details = stored["signatureDetails"].AsArray();
        Assert.Equal(190m, (decimal)details.Single(d => (string)d["type"] == "labor")["amount"]);
        Assert.Equal(49m, (decimal)details.Single(d => (string)d["type"] == "othercharge")["amount"]);
        Assert.True((bool)(await _server.AdminGet("data/labors/" + (string)details.Single(d => (string)d["type"] == "labor")["id"]))["billed"]);
    }

    /// <summary>
    /// No tile or menu leads to payments: the page is opened by its registered name, as for the
    /// work order's module pages. The account is connected and the payment completed only by the
    /// test's own admin calls; until then the app shows the payment as not made.
    /// </summary>
    [RetryFact]
    public async Task A_payment_requested_from_the_app_shows_as_paid_once_the_server_completes_it()
    {
        // Work order 1002 is opened first, and only then is the payment account enabled and marked
        // valid on the server.
        var workOrder = (await OpenAsync("1002")).WorkOrderData;
        await _server.Admin(HttpMethod.Put, "accountStatus", "{\"isPaymentEnabled\": true, \"isPaidStatusValid\": true}");
        // The parameters give the page the work order's code, status flag and Id, as module pages
        // receive them.
        await _session.App.Container.Resolve<ITeamNavigationService>().PushWorkOrderModuleDetailPage("PaymentsLandingPage", new EntityItemIdentifier(workOrder),
            new NavigationParameters { { "WorkOrderCode", workOrder.WorkOrderCode }, { "WorkorderStatusFlag", workOrder.StatusFlag }, { "WorkOrderId", workOrder.Id } });
        var payments = await PageAsync<PaymentsLandingPage, PaymentsLandingViewModel>();
        Assert.True(await ServerApp.WaitForAsync(() => Task.FromResult(payments.IsMakePaymentEnabled), e => e), "Make payment stays disabled");
        // A tap before the account status has come in shows the account as not available; the
        // user taps OK and again.
        PaymentStatusPage statusPage = null;
        // Each pass taps and waits up to 10 seconds for the status page. After 6 taps without it
        // the loop ends with statusPage null, and PageAsync below then fails with the page stack.
        for (var tap = 0; statusPage == null && tap < 6; tap++)
        {
            payments.ClickMakePaymentButtonCommand.Execute();
            statusPage = await _session.App.WaitForPageAsync<PaymentStatusPage>(TimeSpan.FromSeconds(10));
        }

        var status = await PageAsync<PaymentStatusPage, PaymentStatusViewModel>();
        // The view model's error message becomes the failure text if initiation does not succeed.
        // Exactly one payment must then exist on the server.
        Assert.True(await ServerApp.WaitForAsync(() => Task.FromResult(status.IsPaymentInitiationSuccessful), i => i), status.ErrorMessage);
        var payment = (await _server.AdminGet("data/payments")).AsArray().Single();
        // netAmount is held in hundredths, so a stored 14250 divided by 100 gives 142.5.
        Assert.Equal(142.5m, (decimal)payment["netAmount"] / 100);
        // Before the server completes the payment, a status check still offers the check button
        // and reports no success.
        status.CheckStatusCommand.Execute(null);
        Assert.True(await ServerApp.WaitForAsync(() => Task.FromResult(status.ShowCheckStatusButton), s => s));
        Assert.False(status.IsPaymentSuccessful);

        // Completing the transaction by its id on the server and checking again must change the
        // title to the localized payment-successful text.
        await _server.Admin(HttpMethod.Post, "payments/" + (string)payment["transactionId"] + "/complete");
        status.CheckStatusCommand.Execute(null);
        var paid = IxroTra.Strings.SignatureLocalization.PaymentSuccessfulTitle;
        Assert.Equal(paid, await ServerApp.WaitForAsync(() => Task.FromResult(status.PaymentStatusTitleNotifyText), t => t == paid));
    }
}
