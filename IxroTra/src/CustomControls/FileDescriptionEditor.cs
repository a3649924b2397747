/*
 * Subclasses the MAUI Editor without adding state or behavior.
 */
namespace IxroTra.CustomControls;

public class FileDescriptionEditor : Editor
{
	public FileDescriptionEditor()
	{
	}

}
