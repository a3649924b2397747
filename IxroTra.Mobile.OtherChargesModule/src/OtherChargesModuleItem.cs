/*
 * Describes the other charges module to its host: a fixed module name in the work order grouping,
 * with no detail view navigation.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Prism.Navigation;

namespace IxroTra.Mobile.OtherChargesModule
{
    public class OtherChargesModuleItem : IHostedModuleItem
    {
        public ModuleName ModuleName => ModuleName.OtherCharges;
        public ModuleGrouping ModuleGroup => ModuleGrouping.WorkOrder;

        public Task NavigateToDetailView(EntityItemIdentifier itemIdentifier, INavigationService prismService, INavigationParameters additionalParameters = null)
        {
            // Every call throws, whatever the arguments, so no task is ever returned.
            throw new NotSupportedException();
        }
    }
}
