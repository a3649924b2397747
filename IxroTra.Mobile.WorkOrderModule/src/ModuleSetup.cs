/*
 * Registers the work order module with the Prism container: services and sync processors are bound
 * to their interfaces, and pages are made reachable by navigation key. The module's entry route is
 * the relative URI "WorkOrder". That route resolves to the assignment list page registered under
 * the same key, so the two strings must stay matched.
 */
using System;
using System.Diagnostics;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.WorkOrderModule.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Sync;
using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Views;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.WorkOrderModule
{
    public partial class ModuleSetup : IModule, IModuleHasNavigation
    {
        /// <summary>
        /// Notifies the module that initialization is complete.
        /// The module should access code in the project here, when it can
        /// be sure that the initialization sequence is complete.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            // Debug.WriteLine is compiled only into debug builds, so release builds write nothing
            // here.
            Debug.WriteLine("OnInitialized the WorkOrder Module");
        }

        public Uri InitialUri()
        {
            return new Uri($"WorkOrder", UriKind.Relative);
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Plain Register gives transient lifetime in Prism, so each resolve builds a new
            // instance and consumers share no state through these services.
            containerRegistry.Register<IWorkOrderNavigationService, WorkOrderNavigationService>();
            containerRegistry.Register<IAssignmentService, AssignmentService>();
            containerRegistry.Register<ICompanySiteService, CompanySiteService>();
            containerRegistry.Register<ILaborService, LaborService>();
            containerRegistry.Register<ISiteContactsService, SiteContactsService>();
            containerRegistry.Register<IWorkOrderService, WorkOrderService>();
            containerRegistry.Register<ICompanyEquipmentItemSyncProcessor, CompanyEquipmentItemSyncProcessor>();
            containerRegistry.Register<ICompanySiteSyncProcessor, CompanySiteSyncProcessor>();
            containerRegistry.Register<ILaborSyncProcessor, LaborSyncProcessor>();
            containerRegistry.Register<ISiteContactsSyncProcessor, SiteContactsSyncProcessor>();
            containerRegistry.Register<IWorkOrderSyncProcessor, WorkOrderSyncProcessor>();
            containerRegistry.Register<IWorkOrderTypeSyncProcessor, WorkOrderTypeSyncProcessor>();

            // Keyed "WorkOrder" instead of by type name, so it matches the route returned by
            // InitialUri.
            containerRegistry.RegisterForNavigation<AssignmentListPage>("WorkOrder");
            // With no explicit key, Prism registers each page under its type name, for example
            // "WorkOrderDetailPage".
            containerRegistry.RegisterForNavigation<WorkOrderDetailPage>();
            containerRegistry.RegisterForNavigation<WorkOrderAssignmentsPage>();
            containerRegistry.RegisterForNavigation<WorkOrderTypePage>();
            containerRegistry.RegisterForNavigation<SelectNewWOStatusPage>();
            containerRegistry.RegisterForNavigation<SyncDownloadStatusDetailPage>();
        }
    }
}
