/*
 * Registers the material module as a hosted module item with a fixed name in the workflows group.
 * The constructor takes the material navigation service and keeps it in a read-only field.
 */
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.MaterialModule.Services.Interfaces;

namespace IxroTra.Mobile.MaterialModule
{
    public class MaterialModuleItem : IHostedModuleItem
    {
        readonly IMaterialNavigationService _materialNavigationService;

        public MaterialModuleItem(IMaterialNavigationService materialNavigationService)
        {
            _materialNavigationService = materialNavigationService;
        }

        /// <summary>
        /// Both properties return constants, so every instance reports the same values.
        /// </summary>
        public ModuleName ModuleName { get => ModuleName.MaterialModule; }
        public ModuleGrouping ModuleGroup { get => ModuleGrouping.Workflows; }
    }
}
