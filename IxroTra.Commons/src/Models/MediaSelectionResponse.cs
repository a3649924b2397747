/*
 * Outcome of a media pick: chosen files, an error code defaulting to None, and a message.
 */
namespace IxroTra.Commons.Models;
public class MediaSelectionResponse
{

	public List<FileResult> MediaFiles { get; set; }
	public MediaErrorCode MediaErrorCode { get; set; } = MediaErrorCode.None;
	public string ErrorMessage { get; set; }
	public IEnumerable<FileResult> ImageSources { get; set; }

	public MediaSelectionResponse()
	{
	}
}
