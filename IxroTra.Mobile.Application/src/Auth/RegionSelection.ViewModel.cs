/*
 * Lets the user pick a data center from a list and stores the choice on the connection service
 * before leaving the page. OnNavigatingTo fills RegionList with the production-viewable data
 * centers, sorted by name, and preselects the entry whose name matches the current data center.
 * Tapping an item sets CurrentDataCenter, waits briefly, then pops the page. CloseCommand pops
 * without changing anything. The constructor gives Prism's navigation service to the team
 * navigation service, which both commands then use to pop.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using IxroTra.Mobile.Common;
using Xamarin.Forms;
using IxroTra.Mobile.Common.Services.Interfaces;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace IxroTra.Mobile.Application.Auth
{
    public class RegionSelectionViewModel : BindableBase, INavigationAware
    {
        #region " Private Member Variables "

        private readonly ITeamNavigationService _teamNavigationService;
        private readonly IConnectionService _connectionService;

        #endregion

        #region " Public Properties "

        private DelegateCommand<ItemTappedEventArgs> _NavigateCommand;
        public DelegateCommand<ItemTappedEventArgs> NavigateCommand
        {
            get =>_NavigateCommand;
            set => SetProperty(ref _NavigateCommand, value);
        }

        private ICommand _CloseCommand;
        public ICommand CloseCommand
        {
            get => _CloseCommand;
            set => SetProperty(ref _CloseCommand, value);
        }


        private ObservableCollection<DataCenter> _regionList = new ObservableCollection<DataCenter>();
        public ObservableCollection<DataCenter> RegionList
        {
            get => _regionList;
            set => SetProperty(ref _regionList, value);
        }


        private DataCenter _selectedDataCenter;

        /// <summary>
        /// The IsSelected flag moves from the old item to the new one, so the flag follows the
        /// selection. A null value is ignored, so binding cannot clear the selection.
        /// </summary>
        public DataCenter SelectedDataCenter
        {
            get
            {
                return _selectedDataCenter;
            }
            set
            {
                if (Equals(_selectedDataCenter, value)) return;

                if (value != null)
                {
                    if (_selectedDataCenter != null)
                        _selectedDataCenter.IsSelected = false;

                    _selectedDataCenter = value;
                    RaisePropertyChanged();

                    if (_selectedDataCenter != null)
                        _selectedDataCenter.IsSelected = true;
                }
            }
        }

        #endregion

        #region " Constructor "
        public RegionSelectionViewModel(INavigationService navigationService, ITeamNavigationService teamNavigationService, IConnectionService connectionService)
        { 
            _teamNavigationService = teamNavigationService;
            // Pop on the team navigation service uses this Prism service, so it is assigned before
            // either command can run.
            _teamNavigationService.PrismNavigationService = navigationService;
            _connectionService = connectionService;
            CloseCommand = new Command(async () => await CloseCommandAction());

            NavigateCommand = new DelegateCommand<ItemTappedEventArgs>(async (a) => await Navigate(a));
        }
        #endregion

        #region " Private Methods "

        private async Task Navigate(ItemTappedEventArgs e)
        {
            var dataCenter = e.ItemData as DataCenter;
            // The tapped item becomes the current data center before the page is popped.
            _connectionService.CurrentDataCenter = dataCenter;
            await Task.Delay(350); // wait for the ui to give us a clean activate.
            await _teamNavigationService.Pop();
        }

        /// <summary>
        /// Leaves CurrentDataCenter unchanged, so the earlier region stays in effect.
        /// </summary>
        private async Task CloseCommandAction()
        {
            await _teamNavigationService.Pop();
        }
        #endregion

        #region " INavigationAware "
        /// <summary>
        /// Nothing happens on leaving or after arrival; all list setup is done in OnNavigatingTo.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {            
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            // Sorting by Name keeps the list alphabetical, for example "Asia" before "Europe".
            var regions = _connectionService.GetAvailableDataCenters().OrderBy(x => x.Name);

            // The list is cleared before it is refilled, so returning to the page does not
            // duplicate entries.
            RegionList.Clear();
            
            foreach (var r in regions)
            {
                if (r.ProductionViewable)
                {
                    RegionList.Add(r);
                }
            }
            // A data center that is not production-viewable is absent from the list, so there is
            // nothing to preselect. The match is by Name, not by reference. If no name matches,
            // FirstOrDefault gives null, which the setter ignores, and any earlier selection
            // stays.
            if (_connectionService.CurrentDataCenter.ProductionViewable)
            {
                SelectedDataCenter = RegionList.FirstOrDefault(x => x.Name == _connectionService.CurrentDataCenter.Name);
            }
        }
        #endregion
    }
}
