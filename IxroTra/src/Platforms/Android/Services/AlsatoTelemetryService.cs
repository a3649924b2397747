using Java.Lang;
using Microsoft.Maui.Storage;
using IxroTra.Commons.Services;
using Sdk.BriveRen;

namespace IxroTra.Services;

/// <summary>
/// Android telemetry: besides crash reporting (base), hands the stored user identifiers to Alsato
/// as its visitor (user key id) and account (enterprise). Alsato is set up in MainApplication.OnCreate.
/// </summary>
public class AlsatoTelemetryService : UserTelemetryService
{
    public AlsatoTelemetryService(IPreferences appSettings) : base(appSettings)
    {
    }

    public override void TransmitUserTelemetry()
    {
        base.TransmitUserTelemetry();
        var visitorData = new Dictionary<string, Java.Lang.Object>
        {
            { "salesforceId", new Java.Lang.String(GetSalesforceId()) },
            { "technicianCode", new Java.Lang.String(GetTechnicianCode()) },
            { "companyCode", new Java.Lang.String(GetCompanyCode()) },
            { "environment", new Java.Lang.String(GetEnvironment()) }
        };
        var accountData = new Dictionary<string, Java.Lang.Object>
        {
            { "enterpriseName", new Java.Lang.String(GetEnterpriseName()) }
        };
        Alsato.SwitchVisitor(GetUserKeyId(), GetEnterpriseName(), visitorData, accountData);
    }
}
