using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Modules.Forms.Views;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.App.Jobs3;

[Collection(nameof(AppStartCollection))]
public class FormsJobTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-jobs3-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [Fact]
    public async Task A_site_form_of_the_work_order_opens_in_the_form_viewer()
    {
        var session = await Jobs2Session.OpenDemoWorkOrderAsync(_dataDirectory, "WO-1001");
        var landingPage = await session.TapTileAsync<FormsLandingPage>("FormsLandingPage");
        var landing = (FormsLandingViewModel)landingPage.BindingContext;
        var forms = await Jobs3Helpers.WaitForAsync(() => landing.ItemList?.ToList(), l => l is { Count: 2 });
        Assert.Contains(forms, f => f.FormTemplate.FormDescription == "Job safety analysis");
        var roofChecklist = await Jobs3Helpers.WaitForAsync(() => landing.ItemList.Single(f => f.FormTemplate.FormDescription == "Roof access checklist"),
            f => !f.ShowNotYetDownloadedText);

        landing.OpenFileCommand.Execute(roofChecklist.FormTemplate);
        var editPage = await session.WaitForPageAsync<EditFormsPage>();
        var edit = (EditFormsViewModel)editPage.BindingContext;
        await Jobs3Helpers.WaitForAsync(() => edit.EnableFormFilling, e => e);
        Assert.Equal("Roof access checklist", edit.EditedDescription);
        Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(((MemoryStream)edit.PdfStream).ToArray(), 0, 4));
        // Saving (EditFormsPage.SaveForm: flatten, save, queue) is left out: the viewer's
        // SaveDocument does not return here yet (reported).
    }
}
