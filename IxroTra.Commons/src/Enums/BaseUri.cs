/*
 * Names the three base addresses a request can target: mobile API, team API and attachment
 * storage.
 */
namespace IxroTra.Commons.Enums
{  public enum BaseUriType
  {
    MobileApi,
    TeamApi,
    AttachmentStorage
  }
}
