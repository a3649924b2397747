namespace IxroTra.Mobile.Common.Services.Interfaces.Database
{
    using System;
    using System.Threading.Tasks;
    using IxroTra.Models;
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// This is our data context for abstracting away creating database models
    /// </summary>
    public interface IDatabaseContext : IDisposable
    {
        /// <summary>
        /// Gets the WorkOrders DataSet.
        /// </summary>
        DbSet<WorkOrder> WorkOrderItems { get; }

        /// <summary>
        /// Gets Assignments DataSet.
        /// </summary>
        DbSet<Assignment> Assignments { get; }

        /// <summary>
        /// Gets Statuses DataSet.
        /// </summary>
        DbSet<Status> Statuses { get; }

        /// <summary>
        /// Gets CustomerCodes DataSet.
        /// </summary>
        DbSet<CustomerCostCenter> CustomerCostCenters { get; }

        /// <summary>
        /// Gets Customers DataSet.
        /// </summary>
        DbSet<Customer> Customers { get; }

        /// <summary>
        /// Gets PayTypes DataSet.
        /// </summary>
        DbSet<PayType> PayTypes { get; }

        /// <summary>
        /// Gets PayPeriods DataSet.
        /// </summary>
        DbSet<PayPeriod> PayPeriods { get; set; }

        /// <summary>
        /// Gets PreTimeCards DataSet.
        /// </summary>
        DbSet<PreTimeCard> PreTimeCards { get; }

        /// <summary>
        /// Gets Technicans DataSet.
        /// </summary>
        DbSet<Technician> Technicians { get; }

        /// <summary>
        /// Gets TechnicianDetail DataSet.
        /// </summary>
        DbSet<TechnicianDetail> TechnicianDetails { get; }

        /// <summary>
        /// Gets TechnicianCostCenters DataSet.
        /// </summary>
        DbSet<TechnicianCostCenter> TechnicianCostCenters { get; }

        /// <summary>
        /// Gets Sites DataSet.
        /// </summary>
        DbSet<Site> Sites { get; }

        /// <summary>
        /// Gets Phase DataSet.
        /// </summary>
        DbSet<Phase> Phases { get; }

        /// <summary>
        /// Gets Job DataSet.
        /// </summary>
        DbSet<Job> Jobs { get; }

        /// <summary>
        /// Gets Note DataSet.
        /// </summary>
        DbSet<Note> Note { get; }

        /// <summary>
        /// Gets Document DataSet.
        /// </summary>
        DbSet<Document> Documents { get; }

        /// <summary>
        /// Gets Labor DataSet.
        /// </summary>
        DbSet<Labor> Labors { get; }

        /// <summary>
        /// Gets Material DataSet.
        /// </summary>
        DbSet<Material> Materials { get; }

        /// <summary>
        /// Gets Profile DataSet.
        /// </summary>
        DbSet<Profile> Profiles { get; }

        /// <summary>
        /// Gets SyncInfo DataSet.
        /// </summary>
        DbSet<SyncInfo> SyncInfoCollection { get; }

        /// <summary>
        /// Gets Enterprise DataSet.
        /// </summary>
        DbSet<Enterprise> Enterprises { get; }

        /// <summary>
        /// Gets BillingCode DataSet
        /// </summary>
        DbSet<BillingCode> BillingCode { get; }

        /// <summary>
        /// Gets BackendVersion DataSet.
        /// </summary>
        DbSet<BackendVersion> Version { get; }

        /// <summary>
        /// Gets Signature DataSet.
        /// </summary>
        DbSet<Signature> Signature { get; }

        /// <summary>
        /// Gets Warehouse DataSet.
        /// </summary>
        DbSet<Warehouse> Warehouses { get; }

        /// <summary>
        /// Gets WarehouseItems DataSet.
        /// </summary>
        DbSet<Item> WarehouseItems { get; }

        /// <summary>
        /// Gets PurchaseOrder DataSet.
        /// </summary>
        DbSet<PurchaseOrder> PurchaseOrders { get; }

        /// <summary>
        /// Gets the Purchase Order Items DataSet.
        /// </summary>
        DbSet<PurchaseOrderItem> PurchaseOrderItems { get; }

        /// <summary>
        /// Gets Vendor DataSet.
        /// </summary>
        DbSet<Vendor> Vendors { get; }

        /// <summary>
        /// Gets WorkOrderTypes DataSet.
        /// </summary>
        DbSet<WorkOrderType> WorkOrderTypes { get; }

        /// <summary>
        /// Gets OtherCharges DataSet.
        /// </summary>
        DbSet<OtherCharge> OtherCharges { get; }

        /// <summary>
        /// Gets OtherChargeItems DataSet.
        /// </summary>
        DbSet<OtherChargeItem> OtherChargeItems { get; }

        /// <summary>
        /// Gets SitesEquipments DataSet.
        /// </summary>
        DbSet<SiteEquipment> SiteEquipments { get; }

        /// <summary>
        /// Gets SiteEquipmentTypes DataSet.
        /// </summary>
        DbSet<SiteEquipmentType> SiteEquipmentTypes { get; }

        /// <summary>
        /// Gets CompanyEquipmentItems DataSet.
        /// </summary>
        DbSet<CompanyEquipmentItem> CompanyEquipmentItems { get; set; }

        /// <summary>
        /// Gets CustomItems DataSet.
        /// </summary>
        DbSet<CustomItem> CustomItems { get; }

        /// <summary>
        /// Gets CustomItemTemplates DataSet.
        /// </summary>
        DbSet<CustomItemTemplate> CustomItemTemplates { get; }

        /// <summary>
        /// Gets CustomItemOptions DataSet.
        /// </summary>
        DbSet<CustomItemOption> CustomItemOptions { get; }

        /// <summary>
        /// Gets WorkOrderTask Dataset.
        /// </summary>
        DbSet<WorkOrderTask> WorkOrderTask { get; set; }

        /// <summary>
        /// Gets TaskItem Dataset.
        /// </summary>
        DbSet<TaskItem> TaskItem { get; set; }

        /// <summary>
        /// Gets ServiceContracts DataSet.
        /// </summary>
        DbSet<ServiceContract> ServiceContracts { get; }

        /// <summary>
        /// Gets SiteContacts DataSet.
        /// </summary>
        DbSet<SiteContacts> SiteContacts { get; }
        
        /// <summary>
        /// Gets SiteServiceContract DataSet.
        /// </summary>
        DbSet<SiteServiceContract> SiteServiceContract { get; set; }

        /// <summary>
        /// Creates the database if it doesn't exist yet.
        /// </summary>
        /// <returns>A boolean value indicating if the database was created or not.</returns>
        bool EnsureDatabaseCreated();

        /// <summary>
        /// Deletes the database
        /// </summary>
        /// <returns>Awaitable boolean indicating if it was deleted or not.</returns>
        Task<bool> EnsureDatabaseDeleted();

        /// <summary>
        /// Saves all changes to data asynchronously.
        /// </summary>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<int> SaveChangesAsync();

        /// <summary>
        /// Sets up our database if it doesn't already exist.
        /// </summary>
        /// <returns>A value indicating if the database was created.</returns>
        bool EnsureDatabaseExists();

        /// <summary>
        /// Save all <see cref="ModelBase"/> destined for the database and save it.
        /// </summary>
        /// <returns>Count of objects saved</returns>
        int SaveChanges();
    }
}
