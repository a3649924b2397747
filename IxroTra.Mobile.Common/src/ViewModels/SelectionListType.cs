/*
 * Lists selection list kinds. None comes first, so it is the value 0 that an unset field of this
 * enum holds.
 */
namespace IxroTra.Mobile.Common.ViewModels
{
	public enum SelectionListType
	{
		None,
		DocumentType,
		StatusCode,
		BillingCode,
		Customer,
		PayType,
		SpecSection,
		ToContact,
		FromContact,
		Participant,
		DailyLogActivityType,
		OrganizationOrContact,
		Equipment,
		NoteType,
		Drawing,
		LaborWorkDate,
		Technician,
		CostType,
		PhaseCode,
        Vendor,
        TaskItem,
        CustomItemOption,
}
}
