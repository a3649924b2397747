using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Models;

namespace IxroTra.Entityframework.Database;

/// <summary>
/// This is our data context for abstracting away creating database models
/// </summary>
public interface IDatabaseContext : IDisposable
{
    DbSet<WorkOrder> WorkOrderItems { get; }
    DbSet<Assignment> Assignments { get; }
    DbSet<Status> Statuses { get; }
    DbSet<CustomerCostCenter> CustomerCostCenters { get; }
    DbSet<Customer> Customers { get; }
    DbSet<PayType> PayTypes { get; }
    DbSet<PayPeriod> PayPeriods { get; set; }
    DbSet<PreTimeCard> PreTimeCards { get; }
    DbSet<Technician> Technicians { get; }
    DbSet<TechnicianDetail> TechnicianDetails { get; }
    DbSet<TechnicianCostCenter> TechnicianCostCenters { get; }
    DbSet<Site> Sites { get; }
    DbSet<Phase> Phases { get; }
    DbSet<Job> Jobs { get; }
    DbSet<Note> Note { get; }
    DbSet<Document> Documents { get; }
    DbSet<Labor> Labors { get; }
    DbSet<Material> Materials { get; }
    DbSet<MaterialMarkup> MaterialMarkups { get; }
    DbSet<Profile> Profiles { get; }
    DbSet<SyncInfo> SyncInfoCollection { get; }
    DbSet<Enterprise> Enterprises { get; }
    DbSet<BillingCode> BillingCode { get; }
    DbSet<BillingHeader> BillingHeaders { get; }
    DbSet<BackendVersion> Version { get; }
    DbSet<Signature> Signature { get; }
    DbSet<SignatureDetail> SignatureDetail { get; }
    DbSet<SignatureNote> SignatureNote { get; }
    DbSet<Payment> Payments { get; }
    DbSet<Warehouse> Warehouses { get; }
    DbSet<Item> WarehouseItems { get; }
    DbSet<PurchaseOrder> PurchaseOrders { get; }
    DbSet<PurchaseOrderItem> PurchaseOrderItems { get; }
    DbSet<Vendor> Vendors { get; }
    DbSet<WorkOrderType> WorkOrderTypes { get; }
    DbSet<OtherCharge> OtherCharges { get; }
    DbSet<OtherChargeItem> OtherChargeItems { get; }
    DbSet<SiteEquipment> SiteEquipments { get; }
    DbSet<SiteEquipmentType> SiteEquipmentTypes { get; }
    DbSet<SiteEquipmentMake> SiteEquipmentMake { get; }
    DbSet<CompanyEquipmentItem> CompanyEquipmentItems { get; set; }
    DbSet<CustomItem> CustomItems { get; }
    DbSet<CustomItemTemplate> CustomItemTemplates { get; }
    DbSet<CustomItemOption> CustomItemOptions { get; }
    DbSet<WorkOrderTask> WorkOrderTask { get; set; }
    DbSet<TaskItem> TaskItem { get; set; }
    DbSet<ServiceContract> ServiceContracts { get; }
    DbSet<SiteContacts> SiteContacts { get; }
    DbSet<SiteServiceContract> SiteServiceContract { get; set; }
    DbSet<FormTemplate> FormTemplates { get; }

    /// <summary>
    /// Tracked entries, so repositories can adjust what is about to be saved.
    /// </summary>
    ChangeTracker ChangeTracker { get; }

    DbSet<TEntity> Set<TEntity>() where TEntity : class;

    EntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class;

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
    Task<int> SaveChangesAsync();

    /// <summary>
    /// Sets up our database if it doesn't already exist.
    /// </summary>
    /// <returns>A value indicating if the database exists.</returns>
    bool EnsureDatabaseExists();

    /// <summary>
    /// Save all <see cref="ModelBase"/> destined for the database and save it.
    /// </summary>
    /// <returns>Count of objects saved</returns>
    int SaveChanges();
}
