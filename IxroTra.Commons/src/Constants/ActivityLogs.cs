/*
 * Names the fields and events that activity-log entries refer to, as fixed strings. Most values
 * come from nameof, so each equals its own identifier, while three are dotted paths into a related
 * object's property.
 */
namespace IxroTra.Commons.Constants
{
	public static class ActivityLogs
	{
		/// <summary>
		/// nameof yields the identifier text, so Modified holds "Modified"; renaming any
		/// nameof-based field here also changes the string it carries.
		/// </summary>
		public const string Modified = nameof(Modified);
		public const string Created = nameof(Created);
		public const string Viewed = nameof(Viewed);
		public const string AttachmentUploaded = nameof(AttachmentUploaded);
		public const string Comment = nameof(Comment);
		public const string DocumentVersionUploaded = nameof(DocumentVersionUploaded);
		public const string DocumentVersionRestored = nameof(DocumentVersionRestored);
		public const string State = nameof(State);
		public const string StateChanged = nameof(StateChanged);
		public const string FileName = nameof(FileName);
		public const string AssignedToGlobalUserId = nameof(AssignedToGlobalUserId);
		public const string AssignedFromGlobalUserId = nameof(AssignedFromGlobalUserId);
		public const string RespondedDate = nameof(RespondedDate);
		public const string ForwardedDate = nameof(ForwardedDate);
		public const string Moved = nameof(Moved);
		public const string Number = nameof(Number);
		public const string IsScheduleImpact = nameof(IsScheduleImpact);
		public const string ScheduleImpactNumeric = nameof(ScheduleImpactNumeric);
		public const string ScheduleImpact = nameof(ScheduleImpact);
		public const string IsCostImpact = nameof(IsCostImpact);
		public const string CostImpactNumeric = nameof(CostImpactNumeric);
		public const string CostImpact = nameof(CostImpact);
		public const string IsDrawingImpact = nameof(IsDrawingImpact);
		public const string DueByDate = nameof(DueByDate);
		/// <summary>
		/// Unlike its neighbours, this value is not the field's own name: it joins the related
		/// object's name and a property name with a dot, as do the next two.
		/// </summary>
		public const string SpecSectionName = "SpecSection.SpecSectionName";
		public const string DrawingDescription = "Drawing.DrawingDescription";
		public const string StatusCodeDescription = "StatusCode.StatusCodeDescription";
		public const string AnswerMarkedDate = nameof(AnswerMarkedDate);
	}
}
