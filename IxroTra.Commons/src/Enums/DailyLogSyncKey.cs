namespace IxroTra.Commons.Enums
{
    /// <summary>
    /// Defines sync job keys (aka sync IDs) which can be used across Android Background Worker, UI Sync, and Save Action
    /// </summary>
    public enum DailyLogSyncKey
    {
        None,
        DailyLogs,
        CoreData,
        Attachments,
        WorkLogs,
        ActivityLogs,
        EquipmentLogs,
        Notes,
		/// <summary>
		/// The enum's ordinal values depend on member order, so insert new members at the end if a
		/// value is ever stored as a number.
		/// </summary>
		CallLogs,
		Weather,
		CapturedWeather,
		CapturedWeatherSummary,
        Settings
	}
}
