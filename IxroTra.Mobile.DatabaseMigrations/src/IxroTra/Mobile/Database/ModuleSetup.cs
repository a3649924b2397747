/*
 * Prism module that registers the database layer in the container. IDatabaseContext is registered
 * with Register, so each resolve builds a new context, IDatabaseService is registered as a
 * singleton, and each repository interface is mapped to its implementation, also built per
 * resolve. RegisterTypes does all the work; both initialization hooks are empty.
 */
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Services.Interfaces.Navigation;
using IxroTra.Mobile.Database.Repositories;

namespace IxroTra.Mobile.Database
{
    public class ModuleSetup : IModule
    {
        IContainerRegistry _register;

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Per-resolve contexts let DatabaseService and repositories such as
            // EnterpriseRepository open and dispose their own context in a using block, so tracked
            // entities are not shared.
            containerRegistry.Register<IDatabaseContext, DatabaseContext>();

            containerRegistry.RegisterSingleton<IDatabaseService, DatabaseService>();

            containerRegistry.Register<IWorkOrderRepository, WorkOrderRepository>();

            containerRegistry.Register<ILaborRepository, LaborRepository>();
          
            containerRegistry.Register<IPhaseRepository, PhaseRepository>();
      
            containerRegistry.Register<IAssignmentRepository, AssignmentRepository>();

            containerRegistry.Register<IStatusRepository, StatusRepository>();

            containerRegistry.Register<IProfileRepository, ProfileRepository>();

            containerRegistry.Register<INoteRepository, NoteRepository>();

            containerRegistry.Register<IEnterpriseRepository, EnterpriseRepository>();

            containerRegistry.Register<ISyncInfoRepository, SyncInfoRepository>();

            containerRegistry.Register<ICustomerRepository, CustomerRepository>();

            containerRegistry.Register<IPayTypeRepository, PayTypeRepository>();

            containerRegistry.Register<IBillingCodeRepository, BillingCodeRepository>();

            containerRegistry.Register<IPayPeriodRepository, PayPeriodRepository>();

            containerRegistry.Register<ITechnicianRepository, TechnicianRepository>();

            containerRegistry.Register<ICompanySiteRespository, CompanySiteRespository>();

            containerRegistry.Register<IWorkOrderTypeRepository, WorkOrderTypeRepository>();

            // Keeps the registry that Prism passed in on this instance.
            _register = containerRegistry;
        }

        public void Initialize()
        {
           
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            
        }
    }
}
