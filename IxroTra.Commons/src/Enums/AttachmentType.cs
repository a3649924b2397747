/*
 * Classifies attachments by file kind, with explicit numbers 0 to 4 that reordering the members
 * leaves unchanged.
 */
namespace IxroTra.Commons.Enums
{
	public enum AttachmentType
	{
		Pdf = 0,
		Word = 1, 
		Excel = 2,
		Image = 3,
		Other = 4
	}
}
