/*
 * Exercises the signature module of a demo work order. Tests draw on the pad and confirm, check
 * that a signature is held back until it has a drawing and valid e-mails, review the unbilled
 * labor and other-charge lines, edit the work-completed note, remove the default contact and
 * search site contacts. Each test opens its work order through WorkOrderSession and taps the
 * SignatureLandingPage tile. It then drives the view model's commands or the page's controls,
 * checking results in repositories resolved from the session or in visible labels. Draw feeds one
 * stroke straight into the pad's touch methods, so no screen is needed. Each test instance uses
 * its own temporary data directory, deleted in Dispose.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Strings;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.Modules.Notes.ViewModels;
using IxroTra.Modules.Notes.Views.CustomControl;
using IxroTra.Modules.Signatures.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace IxroTra.Tests.App.Paperwork;

[Collection(nameof(AppStartCollection))]
public class SignatureJobTests : IDisposable
{
    /// <summary>
    /// xUnit makes an instance per test, so each test works in its own fresh folder.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-paperwork-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // A missing or busy folder (IOException and its subtypes) is ignored; other exceptions
        // propagate.
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task The_customer_signs_and_the_signature_with_its_billing_lines_is_queued_for_the_server()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        // Every alert the session shows is answered with its first button, or null when it has
        // none.
        session.Answer = buttons => buttons.FirstOrDefault();
        var page = await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        // The signer's name loads asynchronously and is kept to compare with the stored record.
        var signer = await UserSteps.WaitForAsync(() => signature.ContactNameForDisplay, n => !string.IsNullOrEmpty(n));
        // Nothing is drawn yet, so confirming must not be allowed.
        Assert.False(signature.CanConfirmSignature);

        // One stroke: down at (10, 40), dragged through (60, 10) to (120, 45), lifted there.
        Draw(page, new PointF(10, 40), new PointF(60, 10), new PointF(120, 45));
        await UserSteps.WaitForAsync(() => signature.CanConfirmSignature, c => c);
        signature.ClickConfirmButtonCommand.Execute(null);

        await session.WaitForPageAsync<WorkOrderDetailPage>();
        // Queued for the push (the demo never reaches a server) with its detail lines.
        var stored = (await session.Resolve<ISignatureRepository>().GetAllRecordsPendingSend<IxroTra.Models.Signature>()).Single();
        Assert.Equal(signer, stored.CustomerName);
        var png = Convert.FromBase64String(stored.Base64Signature);
        // The decoded Base64 bytes must start with the PNG signature's first four bytes.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        Assert.Contains(stored.SignatureDetails, d => d.Type == "labor");
        // Both a labor line and an other-charge line are stored among the signature's details.
        Assert.Contains(stored.SignatureDetails, d => d.Type == "othercharge");
    }

    /// <summary>
    /// A signature is submitted only once the pad holds a drawing and every e-mail it goes to
    /// (the signer's and the additional contacts') is well formed; a bad address is reported.
    /// </summary>
    [Theory]
    [InlineData(false, null, false)]
    [InlineData(true, "facilities@harborview.example", true)]
    [InlineData(true, "facilities(at)harborview", false)]
    public async Task A_signature_needs_a_drawing_and_valid_emails_before_it_is_submitted(bool drawn, string additionalEmail, bool submitted)
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var page = await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        // The page lists the signer first once it has loaded them; an added contact comes after.
        await UserSteps.WaitForAsync(() => signature.SelectedContactsForCommunication?.Count ?? 0, c => c > 0);
        if (additionalEmail is not null)
        {
            // Marked selected, so its address is among the e-mails the signature goes to and is
            // checked with them.
            signature.SelectedContactsForCommunication.Add(new ContactsInformation { ContactName = "Facilities", Email = additionalEmail, IsSelected = true });
        }

        if (drawn)
        {
            Draw(page, new PointF(10, 40), new PointF(60, 10));
            await UserSteps.WaitForAsync(() => signature.CanConfirmSignature, c => c);
        }

        signature.ClickConfirmButtonCommand.Execute(null);

        var pending = await UserSteps.WaitForAsync(() => session.Resolve<ISignatureRepository>().GetAllRecordsPendingSend<IxroTra.Models.Signature>(),
            l => l.Count > 0, TimeSpan.FromSeconds(submitted ? 30 : 2));
        Assert.Equal(submitted, pending.Count == 1);
        // Row by row: not drawn gives no submission and no e-mail alert; drawn with a valid
        // address gives one submission and no alert; drawn with "facilities(at)harborview" gives
        // no submission but the invalid e-mail alert.
        Assert.Equal(drawn && !submitted, session.Shown.Contains(IxroTraLocalization.InvalidEmailAlertMessage));
        if (submitted)
        {
            // The addresses are joined with "; ", and the added contact's address comes last.
            Assert.EndsWith("; " + additionalEmail, pending[0].CustomerEmails);
        }
    }

    [RetryFact]
    public async Task The_signature_page_reviews_the_unbilled_labor_and_other_charges()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var page = await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        // The unbilled count loads asynchronously; it must be above zero before the list is
        // opened.
        await UserSteps.WaitForAsync(() => signature.UnbilledOtherChargesCount, c => c > 0);

        // The localized heading passed to the command picks which list opens: other charges here,
        // labor below.
        signature.NavigateRecordDetailsCommand.Execute(IxroTraLocalization.OtherCharges);
        var chargesPage = await session.WaitForPageAsync<SignatureOtherChargesListPage>();
        var charges = (SignatureOtherChargesListViewModel)chargesPage.BindingContext;
        // The list must reach the count the landing page shows, which for work order 1001 is 2.
        var lines = await UserSteps.WaitForAsync(() => charges.ItemList?.Count ?? 0, c => c == signature.UnbilledOtherChargesCount);
        Assert.Equal(2, lines);
        // Popping returns to the landing page, whose view model is reused for the labor list.
        await session.Resolve<IxroTra.Interfaces.ITeamNavigationService>().Pop();
        await session.WaitForPageAsync<SignatureLandingPage>();

        signature.NavigateRecordDetailsCommand.Execute(IxroTraLocalization.Labor);
        var laborPage = await session.WaitForPageAsync<SignatureLaborListPage>();
        var labor = (SignatureLaborListViewModel)laborPage.BindingContext;
        Assert.NotEmpty(await UserSteps.WaitForAsync(() => labor.ItemList?.ToList(), l => l is { Count: > 0 }));
    }

    [RetryFact]
    public async Task The_work_completed_note_edited_from_the_signature_page_is_stored_and_shown()
    {
        // Work order 1003 already has a work-completed note starting "Flame sensor cleaned".
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1003");
        var page = await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        await UserSteps.WaitForAsync(() => signature.CanViewNotes && signature.CanNavigate, c => c);

        page.TapCommand(signature.OpenNotesEditorCommand);
        var editorPage = await session.WaitForPageAsync<NoteCategoryDetailPage>();
        var detail = (NoteCategoryDetailViewModel)editorPage.BindingContext;
        await UserSteps.WaitForAsync(() => detail.CategoryNotes, n => n is not null);
        var editor = editorPage.Find<Editor>();
        Assert.True(editor.IsShownAndEnabled());
        Assert.StartsWith("Flame sensor cleaned", editor.Text);
        // The new line is appended after a newline, keeping the existing text.
        editor.Text += "\nBoiler ran an hour without a trip.";
        editorPage.TapCommand(detail.RightButtonCommand);

        await session.WaitForPageAsync<SignatureLandingPage>();
        var note = await session.Resolve<INoteRepository>().GetWorkCompletedNote(session.Detail.WorkOrderData.Id);
        // The stored rich text carries the editor's newline as <br>, so the added line ends the
        // note right after it.
        Assert.EndsWith("<br>Boiler ran an hour without a trip.", note.NoteRichText);
        await UserSteps.WaitForAsync(() => signature.IsNoteEnteredForWorkCompleted, e => e);
        // The Work completed label shows once IsNoteEnteredForWorkCompleted turns true.
        Assert.True(page.Find<Label>(l => l.Text == SignatureLocalization.WorkCompleted).IsShownAndEnabled());
    }

    [RetryFact]
    public async Task The_default_contact_is_removed_from_the_signatures_contacts()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var page = await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        var signer = await UserSteps.WaitForAsync(() => signature.ContactNameForDisplay, n => !string.IsNullOrEmpty(n));
        await UserSteps.WaitForAsync(() => signature.CanNavigate, c => c);

        page.TapCommand(signature.ViewAdditionalContactsCommand);
        var contactsPage = await session.WaitForPageAsync<ViewAdditionalContactsPage>();
        var contacts = (ViewAdditionalContactsViewModel)contactsPage.BindingContext;
        // Removing the default contact makes CanSave true, and the right button then saves the
        // change.
        contactsPage.TapCommand(contacts.RemoveDefaultContactCommand);
        await UserSteps.WaitForAsync(() => contacts.CanSave, c => c);
        contactsPage.TapCommand(contacts.RightButtonCommand);

        await session.WaitForPageAsync<SignatureLandingPage>();
        // The contacts come back before the page's default-contact flag does.
        await UserSteps.WaitForAsync(() => signature.CanShowRemoveDefaultContact, c => !c);
        // The signer is gone both from the view model's contacts and from every visible label.
        Assert.DoesNotContain(signature.SelectedContactsForCommunication, c => c.ContactName == signer);
        Assert.DoesNotContain(page.Descendants().OfType<Label>(), l => l.Text == signer && l.IsShownAndEnabled());
    }

    [RetryFact]
    public async Task The_site_contacts_are_searched_while_one_has_no_email()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        // Two active contacts at the work order's site; Sam Ortiz has no e-mail.
        await session.Resolve<ISiteContactsRepository>().UpsertSiteContacts(new[]
        {
            new IxroTra.Models.SiteContacts { CompanyCode = "DEMO", SiteCode = session.Detail.SiteCode, ContactId = 8, ContactName = "Robin Hale", Email = "robin@harborview.example", Status = "A" },
            new IxroTra.Models.SiteContacts { CompanyCode = "DEMO", SiteCode = session.Detail.SiteCode, ContactId = 9, ContactName = "Sam Ortiz", Status = "A" }
        });
        var page = await session.TapTileAsync<SignatureLandingPage>("SignatureLandingPage");
        var signature = (SignatureLandingViewModel)page.BindingContext;
        await UserSteps.WaitForAsync(() => signature.CanNavigate && !string.IsNullOrEmpty(signature.ContactNameForDisplay), c => c);

        page.TapCommand(signature.ViewAdditionalContactsCommand);
        var contactsPage = await session.WaitForPageAsync<ViewAdditionalContactsPage>();
        var contacts = (ViewAdditionalContactsViewModel)contactsPage.BindingContext;
        // At least the two upserted contacts must be listed before the search runs.
        await UserSteps.WaitForAsync(() => contacts.ItemList?.Count ?? 0, c => c >= 2);
        contactsPage.FindByName<SearchBar>("SearchBar").Text = "robin";
        // ItemsSource is read right after the search text is set, with no wait.
        var shown = (IEnumerable<ContactsInformation>)contactsPage.FindByName<Syncfusion.Maui.ListView.SfListView>("SiteContactsListView").ItemsSource;
        // "robin" occurs in Robin Hale's name and e-mail, and the contact with no e-mail is left
        // out without the search failing.
        Assert.Equal("Robin Hale", Assert.Single(shown).ContactName);
    }

    /// <summary>A finger stroke on the page's signature pad.</summary>
    private static void Draw(SignatureLandingPage page, params PointF[] points)
    {
        // Held as IGraphicsView, whose StartInteraction, DragInteraction and EndInteraction take
        // touch points as a finger would send them.
        IGraphicsView pad = page.FindByName<Syncfusion.Maui.SignaturePad.SfSignaturePad>("SignaturePadView");
        // The stroke starts at the first point; an empty points array throws here.
        pad.StartInteraction(new[] { points[0] });
        foreach (var point in points.Skip(1))
        {
            // Every later point, the last one included, is a drag.
            pad.DragInteraction(new[] { point });
        }

        // The stroke ends at the last point, with isInsideBounds true.
        pad.EndInteraction(new[] { points[^1] }, true);
    }
}
