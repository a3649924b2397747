namespace IxroTra.Mobile.TimekeepingModule.Views {
    using IxroTra.Mobile.Common.Views;

    public partial class PayrollListPage : TelemetryMenuContainerPage {
    }
}
