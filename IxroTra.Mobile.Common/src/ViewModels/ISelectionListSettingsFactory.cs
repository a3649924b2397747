/*
 * Maps a SelectionListType value to the matching ISelectionListSettings implementation.
 */
namespace IxroTra.Mobile.Common.ViewModels
{
	public interface ISelectionListSettingsFactory
	{
		ISelectionListSettings Resolve(SelectionListType type);
	}
}
