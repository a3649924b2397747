/*
 * Enumerates three base URI kinds: MobileApi, TeamApi and AttachmentStorage.
 */
namespace IxroTra.Mobile.Common.Services
{
	public enum BaseUriType
	{
		MobileApi,
		TeamApi,
		AttachmentStorage
	}
}
