/*
 * Maps a selection list type to the settings object for that list by asking the Prism container
 * for a concrete settings class. Callers pass a SelectionListType and get back an
 * ISelectionListSettings. The resolver holds no state except the container.
 */
using IxroTra.SelectionLists.ViewModels;
using IxroTra.Commons.Enums;
using Prism.Ioc;

namespace IxroTra.SelectionLists;

public class SelectionListResolver
{
    /// <summary>
    /// Every Resolve call asks this container again. Whether the same settings instance comes back
    /// or a new one is built depends on how each class was registered.
    /// </summary>
    private readonly IContainerProvider _serviceProvider;

    public SelectionListResolver(IContainerProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Each list type resolves its own settings class from the container, so every class must be
    /// registered. ExtendedProperty uses the CustomItemOptions settings. Any type not listed throws
    /// a SwitchExpressionException.
    /// </summary>
    public ISelectionListSettings Resolve(SelectionListType listType)
    {
        // Two list types share one settings class. CostType and CostTypeFinQueryFilteredByCostCode
        // both resolve SelectionListSettingsCostType, so any change to that class affects both
        // lists. For example, Vendor resolves SelectionListSettingsVendor, while
        // CostTypeFinQueryFilteredByCostCode yields the same settings type as CostType.
        return listType switch 
        {
            SelectionListType.StatusCodes => _serviceProvider.Resolve<SelectionListSettingsStatusCode>(),
            SelectionListType.Customer => _serviceProvider.Resolve<SelectionListSettingsCustomer>(),
            SelectionListType.CostType => _serviceProvider.Resolve<SelectionListSettingsCostType>(),
            SelectionListType.CostTypeFinQueryFilteredByCostCode => _serviceProvider.Resolve<SelectionListSettingsCostType>(),
            SelectionListType.PhaseCode => _serviceProvider.Resolve<SelectionListSettingsPhaseCode>(),
            SelectionListType.Vendor => _serviceProvider.Resolve<SelectionListSettingsVendor>(),
            SelectionListType.Technician => _serviceProvider.Resolve<SelectionListSettingsTechnician>(),
            SelectionListType.PayType => _serviceProvider.Resolve<SelectionListSettingsPayType>(),
            SelectionListType.BillingCode => _serviceProvider.Resolve<SelectionListSettingsBillingCode>(),
            SelectionListType.LaborWorkDate => _serviceProvider.Resolve<SelectionListSettingsLaborWorkDate>(),
            SelectionListType.ServiceContract => _serviceProvider.Resolve<SelectionListSettingsServiceContract>(),
            SelectionListType.SiteEquipmentMake => _serviceProvider.Resolve<SelectionListSettingsSiteEquipmentMake>(),
            SelectionListType.SiteEquipmentModel => _serviceProvider.Resolve<SelectionListSettingsSiteEquipmentModel>(),
            SelectionListType.SiteEquipmentType => _serviceProvider.Resolve<SelectionListSettingsSiteEquipmentType>(),
            SelectionListType.TaskItem => _serviceProvider.Resolve<SelectionListSettingsTaskItem>(),
            SelectionListType.ExtendedProperty => _serviceProvider.Resolve<SelectionListSettingsCustomItemOptions>()
        };
    }
}
