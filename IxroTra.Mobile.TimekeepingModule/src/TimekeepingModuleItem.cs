using IxroTra.Mobile.TimekeepingModule.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Enums;

namespace IxroTra.Mobile.TimekeepingModule
{
    /// <summary>
    /// Describes the timekeeping module as a hosted module item, tagged Timekeeping and grouped
    /// under BackOffice, holding a navigation service passed in at construction.
    /// </summary>
    public class TimekeepingModuleItem : IHostedModuleItem
    {
        private readonly ITimekeepingNavigationService _timekeepingNavigationService;
        public ModuleName ModuleName => ModuleName.Timekeeping;
        public ModuleGrouping ModuleGroup => ModuleGrouping.BackOffice;

        /// <summary>
        /// Keeps the given navigation service as is; a null argument is stored without any check.
        /// </summary>
        public TimekeepingModuleItem(ITimekeepingNavigationService timekeepingNavigationService)
        {
            _timekeepingNavigationService = timekeepingNavigationService;
        }
    }
}
