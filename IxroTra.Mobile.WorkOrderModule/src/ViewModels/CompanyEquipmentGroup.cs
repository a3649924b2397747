using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using IxroTra.Models;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// Creates a group of <see cref="Labor"/> for the given Equipment class, as defined in CompanyEquipment.  
    /// </summary>
    public class CompanyEquipmentGroup : ObservableCollection<Labor>
    {
        #region Fields
        /// <summary>
        /// The attribute hides the backing fields from the debugger so only the public properties
        /// show; the same holds for the next three fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _description;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<Labor> _companyEquipmentsList;
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the Company Equipment Item description.
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                // Ordinal comparison skips the change notification when the text is identical, so
                // bindings are not refreshed for a no-op set.
                if (string.Equals(_description, value, System.StringComparison.Ordinal))
                    return;
                _description = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Description)));
            }
        }

        /// <summary>
        /// Gets or sets the CompanyEquipmentItemCode.
        /// </summary>
        public string ItemCode
        {
            get => _itemCode;
            set
            {
                if (string.Equals(_itemCode, value, System.StringComparison.Ordinal))
                    return;
                _itemCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ItemCode)));
            }
        }

        /// <summary>
        /// Gets or sets the Company Equipment Item.
        /// </summary>
        public string ItemDescription
        {
            get => _itemDescription;
            set
            {
                if (string.Equals(_itemDescription, value, System.StringComparison.Ordinal))
                    return;
                _itemDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ItemDescription)));
            }
        }

        /// <summary>
        /// Gets or sets the Company Equipment ItemList.
        /// </summary>
        public ObservableCollection<Labor> CompanyEquipmentsList
        {
            get => _companyEquipmentsList;
            set
            {
                // Equals here compares references, so assigning a different collection with the
                // same items still raises the notification.
                if (Equals(_companyEquipmentsList, value))
                    return;
                _companyEquipmentsList = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CompanyEquipmentsList)));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public CompanyEquipmentGroup() { }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="companyEquipmentGroup">The labor entries grouped by company equipment.</param>
        public CompanyEquipmentGroup(IGrouping<string, Labor> companyEquipmentGroup)
        {
            Description = companyEquipmentGroup.Key;
            // The group's items are copied into CompanyEquipmentsList, while the group itself
            // stays empty because nothing is added to the base collection.
            CompanyEquipmentsList = new ObservableCollection<Labor>(companyEquipmentGroup.ToList());

            // An empty grouping leaves ItemCode and ItemDescription null instead of failing on
            // index 0.
            if (CompanyEquipmentsList.Count > 0) 
            {
                // The code and description come from the first entry only, on the assumption that
                // every labor entry in the group shares the same equipment item.
                ItemCode = CompanyEquipmentsList[0].CompanyEquipmentItemCode;
                // A missing CompanyEquipmentItem yields a null description rather than an
                // exception.
                ItemDescription = CompanyEquipmentsList[0].CompanyEquipmentItem?.Description;
            }
        }
        #endregion
    }
}
