/*
 * Presents the docs-and-images feature as a hosted module item, identified by
 * ModuleName.DocsAndImages and placed in the Work module group.
 */
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;

namespace IxroTra.Mobile.DocsAndImagesModule
{
    public class DocsImagesModuleItem : IHostedModuleItem
    {
        private readonly IDocsImagesNavigationService _docsImagesNavigationService;

        public DocsImagesModuleItem(IDocsImagesNavigationService docsImagesNavigationService)
        {
            _docsImagesNavigationService = docsImagesNavigationService;
        }

        /// <summary>
        /// Both properties are fixed expressions, so every instance reports the same name and
        /// group.
        /// </summary>
        public ModuleName ModuleName => ModuleName.DocsAndImages;

        public ModuleGrouping ModuleGroup => ModuleGrouping.Work;
    }
}
