/*
 * Keeps user identity values in the app's persistent settings and reports them to App Center as
 * the user id. Each setter compares the new value with the stored one. Only on a change does it
 * store the value and call TransmitUserTelemetry, which composes the id from three stored values
 * and passes it to AppCenter.SetUserId. A shared default instance over CrossSettings.Current is
 * exposed through Current.
 */
using Plugin.Settings.Abstractions;
using Microsoft.AppCenter;
using System;
using System.Collections.Generic;
using Plugin.Settings;

namespace IxroTra.Mobile.Common.Services
{
	public class UserTelemetryService
	{
		readonly ISettings AppSettings;

		public UserTelemetryService(ISettings appSettings)
		{
			AppSettings = appSettings;
		}

		/// <summary>
		/// Has a setter, so the shared instance can be swapped for another.
		/// </summary>
		public static UserTelemetryService Current { get; set; } = new UserTelemetryService(CrossSettings.Current);

		/// <summary>
		/// This method is responsible for building a single string delimited with the AppCenter Telemetry delimiter
		/// in order that we will be able to break it apart and view it in the AppCenter dashboard.
		///
		/// It will only transmit the value to AppCenter if any part of the string has changed since the last transmission.
		/// </summary>
		public virtual void TransmitUserTelemetry()
		{
			// Sends on every call; the change check lives in the setters.
			var appCenterUserId = GetAppCenterUserId();

			AppCenter.SetUserId(appCenterUserId);
		}

		string GetAppCenterUserId()
		{
			var salesforceId = GetSalesforceId();        // 18 character Salesforce Id

			var technicianCode = GetTechnicianCode();    // 3 character String

			var companyCode = GetCompanyCode();         // 3 character String

			// The delimiter wraps each value on both sides. For example, an id X with technician
			// T01 and company C02 gives "(X(T01(C02(". Environment, enterprise name and user key
			// id are stored but are not part of this string.
			var userString =
				$"{APP_CENTER_DELIMITER}{salesforceId}{APP_CENTER_DELIMITER}{technicianCode}{APP_CENTER_DELIMITER}{companyCode}{APP_CENTER_DELIMITER}";

			return userString;
		}

		string GetPersistentKeyValue(string key, string defaultValue)
		{
			// Returns defaultValue when the key has never been stored.
			return AppSettings.GetValueOrDefault(key, defaultValue);
		}

		protected string GetSalesforceId(string defaultValue = SalesforceIdDefault)
		{
			return GetPersistentKeyValue(SalesforceIdKey, defaultValue);
		}

		const string APP_CENTER_DELIMITER = "(";

		const string SalesforceIdKey = "UserTelemetry.SalesforceId";
		/// <summary>
		/// Returned until a real value is stored, and sent in its place until then.
		/// </summary>
		const string SalesforceIdDefault = "000000000000000000";

		protected string GetTechnicianCode()
		{
			return GetPersistentKeyValue(TechnicianCodeKey, TechnicianCodeDefault);
		}

		const string TechnicianCodeKey = "UserTelemetry.TechnicianCode";
		protected const string TechnicianCodeDefault = "000";

		const string CompanyCodeKey = "UserTelemetry.CompanyCode";
		const string CompanyCodeDefault = "000";

		protected string GetEnvironment()
		{
			return GetPersistentKeyValue(EnvironmentKey, EnvironmentDefault);
		}

		const string EnvironmentKey = "UserTelemetry.Environment";
		const string EnvironmentDefault = "Demo";

		protected string GetCompanyCode()
		{
			return GetPersistentKeyValue(CompanyCodeKey, CompanyCodeDefault);
		}

		protected string GetEnterpriseName()
		{
			return GetPersistentKeyValue(EnterpriseNameKey, EnterpriseNameDefault);
		}

		const string EnterpriseNameKey = "UserTelemetry.EnterpriseName";
		const string EnterpriseNameDefault = "000000";

		protected string GetUserKeyId()
		{
			return GetPersistentKeyValue(UserKeyIdKey, UserKeyIdDefault);
		}

		const string UserKeyIdKey = "UserTelemetry.UserKeyId";

		protected const string UserKeyIdDefault = "00000000-0000-0000-0000-000000000000";

		public void SetSalesforceId(string salesforceId)
		{
			var currentValue = GetSalesforceId(SalesforceIdDefault);
			// C# string inequality is ordinal, so a value differing only in case is stored and
			// sent again.
			if(salesforceId != currentValue)
			{
				SetPersistentKeyValue(SalesforceIdKey, salesforceId);
				TransmitUserTelemetry();
			}
		}

		private void SetPersistentKeyValue(string key, string value)
		{
			AppSettings.AddOrUpdateValue(key, value);
		}

		public void SetTechnicianCode(string technicianCode)
		{
			var currentValue = GetTechnicianCode();
			if(technicianCode != currentValue)
			{
				SetPersistentKeyValue(TechnicianCodeKey, technicianCode);
				TransmitUserTelemetry();
			}
		}

		public void SetCompanyCode(string companyCode)
		{
			var currentValue = GetCompanyCode();
			if(companyCode != currentValue)
			{
				SetPersistentKeyValue(CompanyCodeKey, companyCode);
				TransmitUserTelemetry();
			}
		}

		public void SetEnterpriseName(string enterpriseName)
		{
			var currentValue = GetEnterpriseName();
			if(enterpriseName != currentValue)
			{
				SetPersistentKeyValue(EnterpriseNameKey, enterpriseName);
				// The enterprise name is not in the sent id, yet a change still retransmits the
				// same composed id.
				TransmitUserTelemetry();
			}
		}

		public void SetEnvironment(string environment)
		{
			var currentValue = GetEnvironment();
			if(environment != currentValue)
			{
				SetPersistentKeyValue(EnvironmentKey, environment);
				TransmitUserTelemetry();
			}
		}

		public void SetUserKeyId(string userKeyId)
		{
			var currentValue = GetUserKeyId();
			if(userKeyId != currentValue)
			{
				SetPersistentKeyValue(UserKeyIdKey, userKeyId);
				TransmitUserTelemetry();
			}
		}
	}
}
