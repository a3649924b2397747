/*
 * Collects string constants under the DailyLogNavParams name, and every value equals its member
 * name, so the constant and the same literal give an identical string.
 */
namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// No value here is also used by CreateEditNavParams, FilterNavParams, NavParams or
    /// UserSettingsNavParams, so each of these literals leads back to this one struct.
    /// </summary>
    public struct DailyLogNavParams
    {
        public const string WorkLogClientId = "WorkLogClientId";
        public const string WorkLogsChanged = "WorkLogsChanged";
        public const string WeatherChanged = "WeatherChanged";
        public const string VisibleActivityTypes = "VisibleActivityTypes";
        public const string EquipmentLogClientId = "EquipmentLogClientId";
        public const string EquipmentLogChanged = "EquipmentLogChanged";
        public const string SelectedContactGusId = "SelectedContactGusId";
        public const string SelectedOrganizationId = "SelectedOrganizationId";
        public const string SelectedEquipmentId = "SelectedEquipmentId";
        public const string SelectedLogToCopy = "SelectedLogToCopy";
        public const string IsFirstCreate = "IsFirstCreate";
        public const string NotesChanged = "NotesChanged";
        public const string NoteType = "NoteType";
        public const string VisibleNoteTypes = "VisibleNoteTypes";
        public const string NoteClientId = "NoteClientId";
        public const string CallLogClientId = "CallLogClientId";
        public const string CallLogsChanged = "CallLogsChanged";
        public const string WeatherClientId = "WeatherClientId";
    }
}
