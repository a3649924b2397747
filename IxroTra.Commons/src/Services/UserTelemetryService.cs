/*
 * Keeps several user identity values in app preferences and pushes a combined user ID to the crash
 * analytics instance when one of them changes. Each setter reads the stored value with its
 * default, and writes and retransmits only if the new value differs. Three of the stored values
 * make up the combined ID; the others are only stored, but changing them still triggers a
 * retransmit. A static Current instance uses the platform default preferences store, while the
 * constructor accepts any IPreferences.
 */
using Microsoft.Maui.Storage;

namespace IxroTra.Commons.Services;

public class UserTelemetryService
{
    private readonly IPreferences _appSettings;

    /// <summary>
    /// Settable, so the shared instance can be replaced; it starts on Preferences.Default.
    /// </summary>
    public static UserTelemetryService Current { get; set; }
        = new UserTelemetryService(Preferences.Default);

    private const string SalesforceIdKey = "UserTelemetry.SalesforceId";
    private const string SalesforceIdDefault = "000000000000000000";
    private const string TechnicianCodeKey = "UserTelemetry.TechnicianCode";
    /// <summary>
    /// Protected, like UserKeyIdDefault, so subclasses can see it.
    /// </summary>
    protected const string TechnicianCodeDefault = "000";
    private const string CompanyCodeKey = "UserTelemetry.CompanyCode";
    private const string CompanyCodeDefault = "000";
    private const string EnterpriseNameKey = "UserTelemetry.EnterpriseName";
    private const string EnterpriseNameDefault = "000000";
    private const string EnvironmentKey = "UserTelemetry.Environment";
    private const string EnvironmentDefault = "Demo";
    private const string UserKeyIdKey = "UserTelemetry.UserKeyId";
    protected const string UserKeyIdDefault = "00000000-0000-0000-0000-000000000000";

    public UserTelemetryService(IPreferences appSettings)
    {
        _appSettings = appSettings;
    }
    /// <summary>
    /// Virtual, so subclasses can change what is sent. The null-conditional call skips sending when
    /// no crash analytics instance exists.
    /// </summary>
    public virtual void TransmitUserTelemetry()
    {
        var appCenterUserId = GetAppCenterUserId();
        Trimble.Firebase.CrashAnalytics.Instance?.SetUserId(appCenterUserId);
    }

    /// <summary>
    /// For example, stored values A, 7 and 1 give "(A(7(1(". Any value never set falls back to its
    /// default constant.
    /// </summary>
    private string GetAppCenterUserId()
    {
        var salesforceId = GetSalesforceId();
        var technicianCode = GetTechnicianCode();
        var companyCode = GetCompanyCode();
        return "(" + salesforceId + "(" + technicianCode + "(" + companyCode + "(";
    }

    private string GetPersistentKeyValue(string key, string defaultValue)
    {
        return _appSettings.Get(key, defaultValue);
    }

    /// <summary>
    /// Unlike the other getters, this one lets each call override the default.
    /// </summary>
    protected string GetSalesforceId(string defaultValue = SalesforceIdDefault)
    {
        return GetPersistentKeyValue(SalesforceIdKey, defaultValue);
    }
    protected string GetTechnicianCode()
    {
        return GetPersistentKeyValue(TechnicianCodeKey, TechnicianCodeDefault);
    }
    protected string GetEnvironment()
    {
        return GetPersistentKeyValue(EnvironmentKey, EnvironmentDefault);
    }
    protected string GetCompanyCode()
    {
        return GetPersistentKeyValue(CompanyCodeKey, CompanyCodeDefault);
    }
    protected string GetEnterpriseName()
    {
        return GetPersistentKeyValue(EnterpriseNameKey, EnterpriseNameDefault);
    }
    protected string GetUserKeyId()
    {
        return GetPersistentKeyValue(UserKeyIdKey, UserKeyIdDefault);
    }
    public void SetSalesforceId(string salesforceId)
    {
        var currValue = GetSalesforceId();
        // If nothing is stored and the new value equals the default, Get already returns that
        // default. The value then counts as unchanged and is neither written nor transmitted.
        if (salesforceId != currValue)
        {
            SetPersistentKeyValue(SalesforceIdKey, salesforceId);
            // The transmit comes after the write because TransmitUserTelemetry reads the values
            // back from preferences rather than taking the new value.
            TransmitUserTelemetry();
        }
    }

    private void SetPersistentKeyValue(string key, string value)
    {
        _appSettings.Set(key, value);
    }

    public void SetTechnicianCode(string technicianCode)
    {
        var currValue = GetTechnicianCode();
        if (technicianCode != currValue)
        {
            SetPersistentKeyValue(TechnicianCodeKey, technicianCode);
            TransmitUserTelemetry();
        }
    }
    public void SetCompanyCode(string companyCode)
    {
        var currValue = GetCompanyCode();
        if (companyCode != currValue)
        {
            SetPersistentKeyValue(CompanyCodeKey, companyCode);
            TransmitUserTelemetry();
        }
    }
    /// <summary>
    /// Enterprise name, environment and user key id are not part of the combined ID, yet changing
    /// any of them still retransmits it.
    /// </summary>
    public void SetEnterpriseName(string enterpriseName)
    {
        var currValue = GetEnterpriseName();
        if (enterpriseName != currValue)
        {
            SetPersistentKeyValue(EnterpriseNameKey, enterpriseName);
            TransmitUserTelemetry();
        }
    }
    public void SetEnvironment(string environment)
    {
        var currValue = GetEnvironment();
        if (environment != currValue)
        {
            SetPersistentKeyValue(EnvironmentKey, environment);
            TransmitUserTelemetry();
        }
    }
    public void SetUserKeyId(string userKeyId)
    {
        var currValue = GetUserKeyId();
        if (userKeyId != currValue)
        {
            SetPersistentKeyValue(UserKeyIdKey, userKeyId);
            TransmitUserTelemetry();
        }
    }
}
