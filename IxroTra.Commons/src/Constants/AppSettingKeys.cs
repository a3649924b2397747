/*
 * Keys, in snake case, under which app settings such as state restoration, the daily-log rolling
 * window and the recent-record limit are stored.
 */
namespace IxroTra.Commons.Constants
{
    public static class AppSettingKeys
    {
        public const string ShouldRestoreStateKey = "should_restore_state_key";
		public const string DailyLogRollingWindowDaysKey = "daily_log_rolling_window_days_key";
		public const string RecentRecordLimit = "recent_record_limit";
	}
}
