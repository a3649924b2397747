/*
 * Filters job other-charge records by work order, master work order, job status, work center and
 * search text, and publishes the result to the view model's JobOtherCharges list. OnPageLoaded
 * fills the pickers from the view model. Choosing or typing a work order loads jocs through
 * GetJobOtherCharges. The status and work-center picker handler then rebuilds filteredjocs from
 * jocs. The selected* string fields carry filter state between handlers, an empty string meaning
 * no filter, and connectivity handlers are attached on load and appearing and removed on
 * disappearing.
 */
using IxroTra.Commons.Helpers;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.PullToRefresh;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Trimble.Firebase;

namespace IxroTra.Modules.OtherCharges.Views;

/// <summary>
/// OtherChargesLandingPage
/// </summary>
public partial class OtherChargesLandingPage : BasePage
{
    /// <summary>
    /// Set once in the constructor and also used as the binding context, so XAML bindings and
    /// code-behind share one instance.
    /// </summary>
    OtherChargesViewModel _viewModel;

    /// <summary>
    /// Unfiltered charges for the current work order; replaced on each work order load and emptied
    /// by ClearSelections.
    /// </summary>
    List<JobOtherCharge> jocs = new List<JobOtherCharge>();
    List<Models.Dispatch.JobItem> jitems = new List<Models.Dispatch.JobItem>();
    List<Models.Dispatch.JobMaterial> jmats = new List<Models.Dispatch.JobMaterial>();

    /// <summary>
    /// Output of the status/work-center filter; each run starts from a fresh list rather than
    /// clearing this one.
    /// </summary>
    List<JobOtherCharge> filteredjocs = new List<JobOtherCharge>();
    /// <summary>
    /// Emptied by ClearForm.
    /// </summary>
    List<Models.Dispatch.JobItem> filteredjitems = new List<Models.Dispatch.JobItem>();
    List<Models.Dispatch.JobMaterial> filteredjmats = new List<Models.Dispatch.JobMaterial>();

    /// <summary>
    /// Current filter values; an empty string means that filter is off.
    /// </summary>
    string selectedWorkOrder = "";
    string selectedMasterWorkOrder = "";
    string selectedJobStatusId = "";
    string selectedWorkCenter = "";

    /// <summary>
    /// Initializes the new instance of the <see cref="OtherChargesLandingPage"/> class.
    /// </summary>
    public OtherChargesLandingPage(OtherChargesViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        BindingContext = _viewModel;
    }

    protected override bool OnBackButtonPressed()
    {
        return base.OnBackButtonPressed();
    }

    /// <summary>
    /// Method invoked when the Page is Loaded
    /// </summary>
    protected override void OnPageLoaded()
    {
        // Removing before adding keeps the handler from being attached twice when the page loads
        // again or OnAppearing has already attached it.
        Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        // Reports the current network state once so the view model is correct before any change
        // event arrives.
        _viewModel.OnConnectionChanged(Connectivity.NetworkAccess);

        WorkOrderEntry.IsEnabled = false;
        MasterWorkOrderEntry.IsEnabled = false;
        JobStatusPicker.IsEnabled = false;
        WorkCenterPicker.IsEnabled = false;
        MaterialsTab.IsEnabled = false;
        ItemsTab.IsEnabled = false;

        List<Job> jobs = _viewModel.GetJobs();
        List<JobStatus> jobStatuses = _viewModel.GetJobStatuses();
        List<WorkCenter> workCenters = _viewModel.GetWorkCenters();

        // Sorting by JobId decides which job seeds the form: with ids 3, 1 and 2 where only 2 and
        // 3 have a UserField1, job 2 is used.
        jobs.Sort((Job x, Job y) => x.JobId.CompareTo(y.JobId));

        foreach (var item in jobs)
        {
            if (!string.IsNullOrEmpty(item.UserField1) && item.UserField1.Length > 0)
            {
                // After the first match sets index 0 this test fails, so only one job fills the
                // work order, master work order, status and work center fields.
                if (WorkOrderEntry.SelectedIndex == -1)
                {
                    WorkOrderEntry.SelectedIndex = 0;
                    WorkOrderEntry.SelectedItem = item.UserField1;

                    MasterWorkOrderEntry.Text = item.MasterWorkOrder;
                    JobStatusPicker.SelectedItem = _viewModel.StatusDisplayNameDict[item.JobStatusId];
                    WorkCenterPicker.SelectedItem = item.WorkCenter;
                    selectedWorkOrder = item.UserField1;
                }
            }
        }

        // Statuses are listed in id order, and only those whose display name is non-empty are
        // added.
        jobStatuses.Sort((JobStatus x, JobStatus y) => x.JobStatusId.CompareTo(y.JobStatusId));

        foreach (var item in jobStatuses)
        {
            var displayName = _viewModel.StatusDisplayNameDict[item.JobStatusId];
            if (!string.IsNullOrEmpty(displayName) && displayName.Length > 0)
                JobStatusPicker.Items.Add(displayName);
        }

        // Work centers are listed by display name using a culture-sensitive string comparison,
        // skipping empty names.
        workCenters.Sort((WorkCenter x, WorkCenter y) => x.DisplayName.CompareTo(y.DisplayName));

        foreach (var item in workCenters)
        {
            if (!string.IsNullOrEmpty(item.DisplayName) && item.DisplayName.Length > 0)
                WorkCenterPicker.Items.Add(item.DisplayName);
        }
    }

    /// <summary>
    /// Looks in the page's own resources first and falls back to the application-level dictionary
    /// for the same key.
    /// </summary>
    private object FindResource(string key)
    {
        return Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
    }

    /// <summary>
    /// Clears only the work order and the loaded charges; status and work center selections stay as
    /// they are.
    /// </summary>
    private void ClearSelections()
    {
        selectedWorkOrder = "";
        jocs.Clear();
    }

    /// <summary>
    /// The view model is given Connectivity.Current's state, while the alert depends on the event's
    /// value; any state other than Internet shows it.
    /// </summary>
    private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        _viewModel.OnConnectionChanged(Connectivity.Current.NetworkAccess);

        if (e.NetworkAccess != NetworkAccess.Internet)
        {
            ContentPage contentPage = Application.Current.MainPage as ContentPage;
            // The alert task is discarded, so the handler returns without waiting for the user.
            _ = contentPage.DisplayAlert("Connection Issue", "No Internet", "OK");
        }
    }

    private void JobStatusPicker_SelectedIndexChanged(object sender, EventArgs e)
    {
        lsv.ResetPendingScroll();

        if (filteredjocs is null)
        {
            filteredjocs = new List<JobOtherCharge>();
        }

        filteredjocs = new List<JobOtherCharge>();

        // Maps the picked display name back to a status id through the first dictionary entry with
        // that value; with no selection the filter is off.
        selectedJobStatusId = JobStatusPicker.SelectedIndex >= 0 ? _viewModel.StatusDisplayNameDict.Where(x => x.Value == JobStatusPicker.SelectedItem.ToString()).FirstOrDefault().Key : "";
        selectedWorkCenter = WorkCenterPicker.SelectedIndex >= 0
            ? WorkCenterPicker.SelectedItem.ToString()
            : "";

        // Check if filters are applied
        bool hasWorkOrderFilter = !string.IsNullOrEmpty(selectedWorkOrder) && isShowAll == false;
        bool hasJobStatusFilter = !string.IsNullOrEmpty(selectedJobStatusId);
        bool hasWorkCenterFilter = !string.IsNullOrEmpty(selectedWorkCenter);
        // The filters combine with AND in the loop below: a record must pass every active one.
        bool hasAnyFilter = hasWorkOrderFilter || hasJobStatusFilter || hasWorkCenterFilter;

        lblNoData.IsVisible = false;

        // These early returns leave _viewModel.JobOtherCharges unchanged, although filteredjocs
        // has already been replaced with an empty list.
        if (!hasAnyFilter)
        {
            return;
        }

        if (jocs == null || jocs.Count == 0)
        {
            return;
        }


        foreach (var joc in jocs)
        {
            if (hasWorkOrderFilter)
            {
                if (joc.UserField1 != selectedWorkOrder)
                    continue;
            }

            if (hasJobStatusFilter)
            {
                if (joc.JobStatusId != selectedJobStatusId)
                    continue;
            }

            if (hasWorkCenterFilter)
            {
                if (joc.WorkCenter != selectedWorkCenter)
                    continue;
            }

            // With no search text, a record that passed the filters is kept as is.
            if (string.IsNullOrEmpty(txtSearch.Text))
            {
                filteredjocs.Add(joc);
                continue;
            }

            // Search is case-insensitive against item number, item id and description. For
            // example, "bolt" against ItemNum "B-100" and description "Hex Bolt" gives count 1, so
            // the record is kept.
            var itemNum = _viewModel.ItemDict[joc.ItemId].ItemNum;
            var itemId = joc.ItemId;
            var itemDesc = _viewModel.ItemDict[joc.ItemId].Description;

            var count = 0;

            if (!string.IsNullOrEmpty(itemNum) && itemNum.Length > 0)
                count += (itemNum.ToLower().Contains(txtSearch.Text.ToLower()) ? 1 : 0);

            if (!string.IsNullOrEmpty(itemId) && itemId.Length > 0)
                count += (itemId.ToLower().Contains(txtSearch.Text.ToLower()) ? 1 : 0);

            if (!string.IsNullOrEmpty(itemDesc) && itemDesc.Length > 0)
                count += (itemDesc.ToLower().Contains(txtSearch.Text.ToLower()) ? 1 : 0);



            if (count > 0)
            {
                filteredjocs.Add(joc);
            }

        }

        // The view model receives the filteredjocs instance itself, and a new instance is created
        // at the start of the next call.
        _viewModel.JobOtherCharges = filteredjocs;
    }

    /// <summary>
    /// Records the chosen work order. In show-all mode it stops there, and otherwise it reloads
    /// that work order's charges.
    /// </summary>
    private void WorkOrderEntry_SelectedIndexChanged(object sender, EventArgs e)
    {
        string workOrderSelected;

        if (WorkOrderEntry.SelectedIndex < 0)
        {
            return;
        }

        workOrderSelected = WorkOrderEntry.SelectedItem.ToString();

        selectedWorkOrder = workOrderSelected;
        if (isShowAll)
        {

            return;
        }

        lbUpperCount.Text = "1";
        lbLowerCount.Text = "1";

        lsv.ScrollTo(0);
        jocs = _viewModel.GetJobOtherCharges(selectedWorkOrder);

        // No charges: the reselect prompt is shown without awaiting it, and ClearForm is skipped.
        if (jocs.Count < 1)
        {
            _ = DisplayJobOtherChargesAlert();
            return;
        }

        // ClearForm empties the published list, so nothing is shown until the status/work-center
        // handler publishes filteredjocs.
        ClearForm();
    }

    private void MasterWorkOrderEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        SearchMasterWorkOrder();
    }

    /// <summary>
    /// Compares the trimmed, lowercased text with each trimmed, lowercased key. For example, "
    /// MWO1 " matches key "mwo1", and that entry's value becomes the selected work order; with no
    /// match the default pair's null value skips the update.
    /// </summary>
    private void SearchMasterWorkOrder()
    {
        selectedMasterWorkOrder = txtMasterWO.Text?.ToLower()?.Trim();

        if (!string.IsNullOrEmpty(selectedMasterWorkOrder) && selectedMasterWorkOrder.Length > 0)
        {
            var match = _viewModel.WorkOrderMasterToChildDict.Where(entry =>
                entry.Key.ToLower().Trim() == selectedMasterWorkOrder).FirstOrDefault();

            if (match.Value is not null)
            {
                WorkOrderEntry.SelectedItem = match.Value;
            }
        }
    }

    private async Task DisplayJobOtherChargesAlert()
    {
        var choice = await DisplayAlert(
            "No data",
            "Select Work order again?",
            "Yes",
            "No");

        if (choice)
        {
            // The master work order is looked up before the entry is cleared, so it can be put
            // back in txtMasterWO.
            var masterWorkOrderKey = _viewModel.Jobs.Where(x => x.UserField1 == selectedWorkOrder).FirstOrDefault()?.MasterWorkOrder;
            // Detaching TextChanged around the reset keeps clearing the text from triggering a
            // reload for an empty work order.
            WorkOrderEntry.TextChanged -= WorkOrderEntry_TextChanged;
            WorkOrderEntry.SelectedIndex = -1;
            WorkOrderEntry.Text = "";
            WorkOrderEntry.TextChanged += WorkOrderEntry_TextChanged;
            // txtMasterWO is refilled with its handler detached, so restoring the text does not
            // run SearchMasterWorkOrder.
            txtMasterWO.TextChanged -= MasterWorkOrderEntry_TextChanged;
            txtMasterWO.Text = masterWorkOrderKey;
            txtMasterWO.TextChanged += MasterWorkOrderEntry_TextChanged;
            ScanButton.IsEnabled = true;
            JobStatusPicker.SelectedIndex = -1;
            WorkCenterPicker.SelectedIndex = -1;
            MaterialsTab.IsEnabled = false;
            ItemsTab.IsEnabled = false;
        }
    }

    private void WorkOrderEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Gives the list the Id of the first published charge for the typed work order, or an
        // empty string when there is none.
        lsv.AutomationId = _viewModel.JobOtherCharges
            ?.Where(x => x.UserField1 == WorkOrderEntry.Text)
            .FirstOrDefault()
            ?.Id
            .ToString()
            ?? "";

        // The break means at most one matching record fills the master work order, status and work
        // center fields and enables both tabs.
        foreach (var item in _viewModel.JobOtherCharges
            .Where(x => x.UserField1 == WorkOrderEntry.Text))
        {
            JobOtherCharge foundJobOtherCharge = _viewModel.JobOtherCharges
                .Where(joc => joc.JobId == item.JobId)
                .FirstOrDefault();

            txtMasterWO.TextChanged -= MasterWorkOrderEntry_TextChanged;
            MasterWorkOrderEntry.Text = foundJobOtherCharge.MasterWorkOrder;
            JobStatusPicker.SelectedItem = _viewModel.StatusDisplayNameDict[foundJobOtherCharge.JobStatusId];
            WorkCenterPicker.SelectedItem = foundJobOtherCharge.WorkCenter;
            txtMasterWO.TextChanged += MasterWorkOrderEntry_TextChanged;
            MaterialsTab.IsEnabled = true;
            ItemsTab.IsEnabled = true;

            break;
        }

        // Typing a work order always leaves show-all mode and resets the button caption.
        isShowAll = false;
        btnShowAll.Text = "Show all work orders";
        #region filtering options
        lbUpperCount.Text = "1";
        lbLowerCount.Text = "1";

        BasePage.BlockUI();

        lsv.ScrollTo(0);
        jocs = _viewModel.GetJobOtherCharges(WorkOrderEntry.Text);

        BasePage.RetainUI();
        // The filters are reset after the load so the new work order starts unfiltered.
        WorkCenterPicker.SelectedIndex = -1;
        JobStatusPicker.SelectedIndex = -1;
        selectedWorkCenter = "";
        selectedJobStatusId = "";


        if (jocs.Count < 1)
        {
            _ = DisplayJobOtherChargesAlert();
            return;
        }

        // selectedWorkOrder changes only when the load found charges; null text becomes an empty
        // string.
        selectedWorkOrder = WorkOrderEntry.Text ?? "";
        selectedJobStatusId = "";

        ClearForm();
        #endregion
    }

    /// <summary>
    /// On "Show all" it reloads every charge for selectedWorkOrder, following the same steps as a
    /// work order selection.
    /// </summary>
    private async Task DisplayItemNotFoundAlert(string stockCode)
    {
        var choice = await DisplayAlert("Show all items?",
            $"No items with ID following items found {stockCode}",
            "Show all",
            "Cancel");

        if (choice)
        {
            lbUpperCount.Text = "1";
            lbLowerCount.Text = "1";
            lsv.ScrollTo(0);
            jocs = _viewModel.GetJobOtherCharges(selectedWorkOrder);
            if (jocs.Count < 1)
            {
                _ = DisplayJobOtherChargesAlert();
                return;
            }
            ClearForm();
        }
    }

    /// <summary>
    /// Empties the item and material lists and publishes a new empty charge list in place of the
    /// old one.
    /// </summary>
    private void ClearForm()
    {
        filteredjitems.Clear();
        filteredjmats.Clear();
        _viewModel.JobOtherCharges = new List<JobOtherCharge>();
        lsv.AutomationId = "";
    }

    private void btnClear_Clicked(object sender, EventArgs e)
    {
        txtSearch.Text = "";
    }

    private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
    {
    }

    /// <summary>
    /// Applies the same three-field, case-insensitive match as the filter loop and returns true
    /// when at least one field contains the search text.
    /// </summary>
    private bool GetSearchTextCriteria(JobOtherCharge otherCharge)
    {
        if (jocs == null || otherCharge == null)
            return false;

        var itemNum = _viewModel.ItemDict[otherCharge.ItemId].ItemNum;
        var itemId = otherCharge.ItemId;
        var itemDesc = _viewModel.ItemDict[otherCharge.ItemId].Description;

        var count = 0;

        if (!string.IsNullOrEmpty(itemNum) && itemNum.Length > 0)
            count += (itemNum.ToLower().Contains(txtSearch.Text.ToLower()) ? 1 : 0);

        if (!string.IsNullOrEmpty(itemId) && itemId.Length > 0)
            count += (itemId.ToLower().Contains(txtSearch.Text.ToLower()) ? 1 : 0);

        if (!string.IsNullOrEmpty(itemDesc) && itemDesc.Length > 0)
            count += (itemDesc.ToLower().Contains(txtSearch.Text.ToLower()) ? 1 : 0);


        if (count > 0)
            return true;

        return false;
    }

    /// <summary>
    /// Any exception from the dialer shows the same "not supported" alert, whatever its cause.
    /// </summary>
    private void BtnCall_Clicked(object sender, EventArgs e)
    {
        var callee = _viewModel.SupportNum.PhoneNumberOne;

        try
        {
            PhoneDialer.Open(callee);
        }
        catch (Exception ex)
        {
            // Other error has occurred.
            _ = DisplayAlert("Error", "Phone Dialer is not supported on this platform.", "OK");
        }
    }

    private void Btn_OnTabTapped(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Copies the horizontal offset to horizontalscroll with a vertical offset of 0 and no
    /// animation, keeping the two views aligned.
    /// </summary>
    private void HorizontalScrollView_Scrolled(object sender, ScrolledEventArgs e)
    {
        horizontalscroll.ScrollToAsync(e.ScrollX, 0, false);
    }

    private void lsv_ItemsLayoutVisibleRowIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Setting time to 0 ends Button_Tapped's loop on its next check.
    /// </summary>
    private void scrll_Scrolled(object sender, ScrolledEventArgs e)
    {
        time = 0;
    }

    protected override void OnAppearing()
    {
        time = 0;
        Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;

    }

    protected override void OnDisappearing()
    {
        time = 0;
        scrll.Scrolled -= scrll_Scrolled;
        Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
    }

    private void scrll_SizeChanged(object sender, EventArgs e)
    {
        time = 0;
    }

    /// <summary>
    /// Countdown for Button_Tapped's loop, starting at 50. Scrolling, size changes, appearing and
    /// disappearing all set it to 0, which stops or skips the loop.
    /// </summary>
    int time = 50;

    /// <summary>
    /// Static, so every instance of this page shares the guard; a pass that finds it set returns at
    /// once.
    /// </summary>
    static bool tf = false;

    /// <summary>
    /// Attaches the scroll handler, reads the button's AutomationId as an integer (int.Parse throws
    /// on non-numeric text), scrolls to the top without awaiting, then counts time down.
    /// </summary>
    private async void Button_Tapped(object sender, EventArgs e)
    {
        scrll.Scrolled += scrll_Scrolled;

        Button bt = (Button)sender;

        var id = int.Parse(bt.AutomationId.ToString());

        scrll.ScrollToAsync(0, 0, false);

        // With time at 50 and no scroll, this takes 50 passes, each waiting at least a
        // millisecond.
        while (time > 0)
        {
            try
            {
                if (tf)
                    return;

                tf = true;


                time--;


                await Task.Delay(TimeSpan.FromMilliseconds(1));

            }
            finally
            {
                // The finally block runs on every exit from the try, including the early return,
                // so tf is false after each pass.
                tf = false;
            }
        }
    }
}
