/*
 * Describes how one selection list is configured: its own, primary and secondary list types,
 * templates, headers, search text and predicate, sizes, column names, commands, navigation service
 * and left button. GetItemSourceAsync builds selectable item view models from navigation
 * parameters and an optional list of already selected objects. StartInitialPull is handed the sync
 * manager rather than holding one, and Destroy ends the settings' use.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Views.Controls;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.ViewModels
{
	public interface ISelectionListSettings
	{
		ICommand UpdateListCommand { get; set; }

		ICommand CustomItemSelectionCommand { get; set; }

		ITeamNavigationService TeamNavigationService { get; set; }

		SelectionListType SelectionListType { get; }

		SelectionListType PrimarySelectionListType { get; }

		SelectionListType SecondarySelectionListType { get; }

		DataTemplate ItemTemplate { get; }

		bool ShowSelectedItemSection { get; }

		bool ShowSecondarySelectedItemSection { get; }

		string SecondarySelectedItemSectionHeader { get; }

		string SelectedItemSectionHeader { get; }
		string ListHeader { get; }

		bool ShowExpanded { get; }

		bool IsGrouped { get; }

		bool IsSubSelectionNavigationRequired { get; }

		string EditListTitle { get; set; }

		string EditListSubTitle { get; set; }

		bool IsSearchVisible { get; }

		string SearchPlaceHolder { get; }

		string EmptyListPlaceHolder { get; }

		double ItemHeight { get; }

		string PrimaryColumnName { get; }

		string SecondaryColumnName { get; }

		int HeaderHeight { get; }

		DataTemplate HeaderTemplate { get; }

		TeamNavigationBar.LeftButtonType LeftButtonType { get; set; }

		Func<object, string, bool> SearchPredicate { get; }

		/// <summary>
		/// selectedItemsInList defaults to null, so implementations must handle calls that pass no
		/// prior selection.
		/// </summary>
		Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null);
		void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false);

		void Destroy();
	}
}
