/*
 * Reads and writes the user's custom home page through the injected app setting service. Setting
 * from a module stores that module's name and group. Deleting stores null.
 * SetCustomHomePageToProjectHome stores a record with both values set to None, which is a
 * different stored state from the null left by DeleteCustomHomePage.
 */
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public class SettingsService : ISettingsService
    {
        [Dependency]
        public IAppSettingService AppSettingService { get; set; }

        public SettingsService()
        {

        }

        public CustomHomePage GetCustomHomePage()
        {
            return AppSettingService.CustomHomePage;
        }

        public void SetCustomHomePage(IHostedModuleItem module)
        {
            // A new record is built and assigned each time rather than changing the stored one.
            var newHomePage = new CustomHomePage
            {
                Module = module.ModuleName,
                ModuleGroup = module.ModuleGroup
            };

            AppSettingService.CustomHomePage = newHomePage;
        }

        public void DeleteCustomHomePage()
        {
            AppSettingService.CustomHomePage = null;
        }

        public void SetCustomHomePageToProjectHome()
        {
            var newHomePage = new CustomHomePage
            {
                Module = ModuleName.None,
                ModuleGroup = ModuleGrouping.None
            };

            AppSettingService.CustomHomePage = newHomePage;
        }
    }
}
