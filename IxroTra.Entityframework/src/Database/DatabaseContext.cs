/*
 * An Entity Framework Core context over a SQLite file that holds the local copy of the synced
 * models. The constructor fixes the file path from the configured database name. OnConfiguring
 * builds a connection on that path when EF first configures the context, and OnModelCreating maps
 * composite keys, soft-delete filters, restricted deletes, table names and JSON columns.
 * EnsureDatabaseCreated applies migrations with foreign keys switched off; EnsureDatabaseExists
 * and EnsureDatabaseDeleted check for or remove the database. All three log exceptions and return
 * a result instead of throwing.
 */
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using IxroTra.Commons.Interface;
using IxroTra.Models;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;

namespace IxroTra.Entityframework.Database;

public class DatabaseContext : DbContext, IDatabaseContext
{
    private IFileSystem _fileSystem;
    private IAppSettingService _appSettingService;
    private ILogger _logger;
    /// <summary>
    /// Read by OnConfiguring; later reassignments change the connection only if they happen before
    /// the context is first configured.
    /// </summary>
    private string _dbPath;
    /// <summary>
    /// Created in OnConfiguring and disposed in Dispose by this context.
    /// </summary>
    private SqliteConnection _dbConnection;
    /// <summary>
    /// Read only in OnConfiguring, so it changes the connection string only when set before
    /// configuration happens.
    /// </summary>
    private bool _isMigrationInProgress;

    public DbSet<WorkOrder> WorkOrderItems { get; set; }
    public DbSet<Customer> Customers { get; set; }
    public DbSet<PayType> PayTypes { get; set; }
    public DbSet<PayPeriod> PayPeriods { get; set; }
    public DbSet<Phase> Phases { get; set; }
    public DbSet<Site> Sites { get; set; }
    public DbSet<Job> Jobs { get; set; }
    public DbSet<CustomerCostCenter> CustomerCostCenters { get; set; }
    public DbSet<TechnicianCostCenter> TechnicianCostCenters { get; set; }
    public DbSet<Assignment> Assignments { get; set; }
    public DbSet<Technician> Technicians { get; set; }
    public DbSet<Document> Documents { get; set; }
    public DbSet<Status> Statuses { get; set; }
    public DbSet<Note> Note { get; set; }
    public DbSet<Labor> Labors { get; set; }
    public DbSet<BillingCode> BillingCode { get; set; }
    public DbSet<BillingHeader> BillingHeaders { get; set; }
    public DbSet<SyncInfo> SyncInfoCollection { get; set; }
    public DbSet<Profile> Profiles { get; set; }
    public DbSet<Enterprise> Enterprises { get; set; }
    public DbSet<TechnicianDetail> TechnicianDetails { get; set; }
    public DbSet<PreTimeCard> PreTimeCards { get; set; }
    public DbSet<BackendVersion> Version { get; set; }
    public DbSet<Signature> Signature { get; set; }
    public DbSet<SignatureDetail> SignatureDetail { get; set; }
    public DbSet<SignatureNote> SignatureNote { get; set; }
    public DbSet<Payment> Payments { get; set; }
    public DbSet<Warehouse> Warehouses { get; set; }
    public DbSet<Item> WarehouseItems { get; set; }
    public DbSet<Material> Materials { get; set; }
    public DbSet<MaterialMarkup> MaterialMarkups { get; set; }
    public DbSet<PurchaseOrder> PurchaseOrders { get; set; }
    public DbSet<PurchaseOrderItem> PurchaseOrderItems { get; set; }
    public DbSet<Vendor> Vendors { get; set; }
    public DbSet<WorkOrderType> WorkOrderTypes { get; set; }
    public DbSet<OtherCharge> OtherCharges { get; set; }
    public DbSet<OtherChargeItem> OtherChargeItems { get; set; }
    public DbSet<SiteEquipment> SiteEquipments { get; set; }
    public DbSet<SiteEquipmentType> SiteEquipmentTypes { get; set; }
    public DbSet<SiteEquipmentMake> SiteEquipmentMake { get; set; }
    public DbSet<CompanyEquipmentItem> CompanyEquipmentItems { get; set; }
    public DbSet<CustomItem> CustomItems { get; set; }
    public DbSet<CustomItemTemplate> CustomItemTemplates { get; set; }
    public DbSet<CustomItemOption> CustomItemOptions { get; set; }
    public DbSet<WorkOrderTask> WorkOrderTask { get; set; }
    public DbSet<TaskItem> TaskItem { get; set; }
    public DbSet<SiteServiceContract> SiteServiceContract { get; set; }
    public DbSet<ServiceContract> ServiceContracts { get; set; }
    public DbSet<SiteContacts> SiteContacts { get; set; }
    public DbSet<FormTemplate> FormTemplates { get; set; }

    public DatabaseContext(IAppSettingService appSetting, IFileSystem fileSystem, ILogger logger)
    {
        _appSettingService = appSetting;
        _fileSystem = fileSystem;
        _logger = logger;
        // The file sits in app local storage under the configured database name (the signed-in
        // user's, or the demo database when nobody is signed in), so changing DatabaseName points
        // the app at a different, possibly empty, store.
        _dbPath = Path.Combine(_fileSystem.LocalStorage.Path, _appSettingService.DatabaseName);
    }

    // Used for Migration purpose.
    public DatabaseContext()
    {
        // Leaves the settings, file system and logger null; OnConfiguring checks the settings for
        // null, so this context can still build its connection and model.
        _dbPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "IxroTraMigration.db");
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // For a path /data/app.db with the migration flag set this gives "Data
        // Source=/data/app.db;Foreign Keys=False;"; otherwise only the data source, leaving
        // foreign-key handling to the defaults.
        var connectionString = $"Data Source={_dbPath};" + (_isMigrationInProgress ? "Foreign Keys=False;" : string.Empty);

        // Held in a field so Dispose can release it, since EF does not dispose a connection object
        // handed to UseSqlite.
        _dbConnection = new SqliteConnection(connectionString);

        optionsBuilder.UseSqlite(_dbConnection);

        // Sensitive data logging, which puts parameter values in logs, is turned on only in debug
        // mode; the null check covers the parameterless constructor.
        if (_appSettingService != null && _appSettingService.DebugMode)
        {
            optionsBuilder.EnableSensitiveDataLogging(true);
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        // Soft delete: queries on these sets, including loads through navigations, skip rows whose
        // IsDeleted is true unless IgnoreQueryFilters is used.
        modelBuilder.Entity<Labor>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<Note>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<Material>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<Document>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<WorkOrder>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<Assignment>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<OtherCharge>().HasQueryFilter(l => !l.IsDeleted);

        // Composite keys must be unique as a whole; for example two Assignment rows with the same
        // Id but different TechnicianCode are separate rows.
        modelBuilder.Entity<Assignment>().HasKey(a => new { a.Id, a.TechnicianCode });
        modelBuilder.Entity<CustomerCostCenter>().HasKey(cc => new { cc.CostCenterCode, cc.CustomerCode });
        modelBuilder.Entity<TechnicianCostCenter>().HasKey(cc => new { cc.CostCenterCode, cc.TechnicianCode });
        // Pay periods are keyed by their bounds, so two periods with the same start and end are
        // the same row.
        modelBuilder.Entity<PayPeriod>().HasKey(pp => new { pp.StartPayPeriodDateTime, pp.EndPayPeriodDateTime });
        modelBuilder.Entity<Phase>().HasKey(p => new { p.PhaseCode, p.CostTypeCode, p.JobCode });
        modelBuilder.Entity<Item>().HasKey(i => new { i.ItemCode, i.WarehouseCode });
        modelBuilder.Entity<PurchaseOrderItem>().HasKey(p => new { p.ItemCode, p.LineNumber, p.PurchaseOrderId });
        modelBuilder.Entity<VendorCostCenter>().HasKey(cc => new { cc.CostCenterCode, cc.VendorCode });
        modelBuilder.Entity<SiteEquipment>().HasQueryFilter(l => !l.IsDeleted);

        modelBuilder.Entity<WorkOrderTask>().HasQueryFilter(t => !t.IsDeleted);
        // Custom items are numbered per work order, and options are tied to their template through
        // UserDefinedNumber.
        modelBuilder.Entity<CustomItem>().HasKey(c => new { c.UserDefinedNumber, c.WorkOrderId });
        modelBuilder.Entity<CustomItem>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<CustomItemTemplate>().HasQueryFilter(l => !l.IsDeleted);
        modelBuilder.Entity<CustomItemOption>().HasKey(c => new { c.UserDefinedNumber, c.FieldValue });
        modelBuilder.Entity<ServiceContract>().HasKey(c => new { c.ServiceContractCode, c.SiteEquipmentId });
        modelBuilder.Entity<SiteContacts>().HasKey(s => new { s.SiteCode, s.ContactId });
        modelBuilder.Entity<SiteServiceContract>().HasKey(c => new { c.ServiceContractCode, c.ServiceContractSiteCode });
        // Table names the InitialMigration creates, where the model's own name differs.
        modelBuilder.Entity<FormTemplate>().ToTable("FormTemplates");
        modelBuilder.Entity<Item>().ToTable("WarehouseItems");
        modelBuilder.Entity<Material>().ToTable("Materials");
        modelBuilder.Entity<Payment>().ToTable("Payments");
        modelBuilder.Entity<PreTimeCard>().ToTable("PreTimeCards");
        // Technician details share the Technician table (one hierarchy, told apart by Discriminator).
        modelBuilder.Entity<TechnicianDetail>().ToTable("Technician");

        // A work order's lookups (customer, job, phase by its phase, cost type and job codes, service
        // contract, site, status) cannot be deleted while a work order points at them.
        modelBuilder.Entity<WorkOrder>().HasOne(w => w.Customer).WithMany().HasForeignKey("CustomerCode")
            .OnDelete(DeleteBehavior.Restrict);
        // The phase key shares the JobCode column with the job key, so a work order's phase always
        // has the job code of the job it names.
        modelBuilder.Entity<WorkOrder>().HasOne(w => w.Job).WithMany().HasForeignKey(w => w.JobCode)
            .OnDelete(DeleteBehavior.Restrict);
        modelBuilder.Entity<WorkOrder>().HasOne(w => w.Phase).WithMany()
            .HasForeignKey(w => new { w.PhaseCode, w.CostTypeCode, w.JobCode }).OnDelete(DeleteBehavior.Restrict);
        modelBuilder.Entity<WorkOrder>().HasOne(w => w.ServiceContract).WithMany()
            .HasForeignKey("ServiceContractCode", "ServiceContractSiteCode").OnDelete(DeleteBehavior.Restrict);
        modelBuilder.Entity<WorkOrder>().HasOne(w => w.Site).WithMany().HasForeignKey("SiteCode")
            .OnDelete(DeleteBehavior.Restrict);
        modelBuilder.Entity<WorkOrder>().HasOne(w => w.Status).WithMany().HasForeignKey("StatusCode")
            .OnDelete(DeleteBehavior.Restrict);

        // Uses EF's default delete behaviour, unlike the restricted work-order lookups above.
        modelBuilder.Entity<Labor>().HasOne(l => l.Technician).WithMany().HasForeignKey(l => l.TechnicianCode);
        // VendorCode is both the foreign key and part of the cost center's composite key.
        modelBuilder.Entity<Vendor>().HasMany(v => v.CostCenters).WithOne().HasForeignKey(cc => cc.VendorCode);
        modelBuilder.Entity<CustomItemTemplate>().HasMany(t => t.CustomItemOptions).WithOne().HasForeignKey(o => o.UserDefinedNumber);
        // A technician's cost centers go with the technician; the profile lists its own.
        modelBuilder.Entity<TechnicianCostCenter>().HasOne<Technician>().WithMany().HasForeignKey(cc => cc.TechnicianCode);

        // Keys the repositories match records on.
        modelBuilder.Entity<MaterialMarkup>().HasKey(m => new { m.MarkupCode, m.CompanyCode });
        // The same make and model may exist once per company.
        modelBuilder.Entity<SiteEquipmentMake>().HasKey(m => new { m.Make, m.Model, m.CompanyCode });

        // A billing header keeps its lines and taxes as JSON text in its own row; its lines are
        // not signature lines (SignatureDetail rows).
        modelBuilder.Ignore<BillingDetail>();
        // System.Text.Json with default options (null), so renaming BillingDetail or BillingTax
        // members changes the stored text, and stored rows then read those members back as
        // defaults.
        modelBuilder.Entity<BillingHeader>().Property(b => b.BillingDetails).HasConversion(
            v => JsonSerializer.Serialize(v, (JsonSerializerOptions)null),
            v => JsonSerializer.Deserialize<List<BillingDetail>>(v, (JsonSerializerOptions)null));
        modelBuilder.Entity<BillingHeader>().Property(b => b.Taxes).HasConversion(
            v => JsonSerializer.Serialize(v, (JsonSerializerOptions)null),
            v => JsonSerializer.Deserialize<List<BillingTax>>(v, (JsonSerializerOptions)null));
        // SignatureDetail rows are keyed by LocalId alone.
        modelBuilder.Entity<SignatureDetail>().HasKey(s => s.LocalId);
    }


    public bool EnsureDatabaseCreated()
    {
        // Recomputed so a DatabaseName changed since construction is used, provided the context
        // has not yet been configured.
        _dbPath = Path.Combine(_fileSystem.LocalStorage.Path, _appSettingService.DatabaseName);

        try
        {
            _isMigrationInProgress = true;
            using (_logger.LogTimer($"[DBCreation]"))
            {
                // Migrate creates the database if it is missing and applies any pending
                // migrations; the flag above is cleared on both the success and the failure path.
                this.Database.Migrate();
            }

            _isMigrationInProgress = false;
            _logger.Log($"[DBCreation] Created database on the path {_dbPath}");
        }
        catch (Exception ex)
        {
            _isMigrationInProgress = false;
            _logger.Log("[DBCreation] Migration Exception: " + ex.Message);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Does not recompute _dbPath; it checks whatever path the connection was configured with.
    /// </summary>
    public bool EnsureDatabaseExists()
    {
        var isDatabaseExists = false;

        try
        {
            using (_logger.LogTimer($"[DBExists]"))
            {
                var creator = this.Database.GetService<IDatabaseCreator>() as IRelationalDatabaseCreator;
                isDatabaseExists = creator.Exists();
            }
            return isDatabaseExists;
        }
        catch (Exception ex)
        {
            _logger.Log($"[DBExists] Exception: " + ex.Message);
            return isDatabaseExists;
        }
    }

    public async Task<bool> EnsureDatabaseDeleted()
    {
        var isDatabaseDeleted = false;

        try
        {
            _dbPath = Path.Combine(_fileSystem.LocalStorage.Path, _appSettingService.DatabaseName);

            using (_logger.LogTimer($"[DBDeletion]"))
            {
                // EnsureDeletedAsync returns false when there was no database to delete; an
                // exception also yields false through the catch.
                isDatabaseDeleted = await this.Database.EnsureDeletedAsync();
            }
            _logger.Log($"Deleted database on the path {_dbPath}");
            return isDatabaseDeleted;
        }
        catch (Exception ex)
        {
            _logger.Log("[DBDeletion] Exception: " + ex.Message);
            return isDatabaseDeleted;
        }
    }

    public async Task<int> SaveChangesAsync()
    {
        // Forwards to EF's save with the default cancellation token.
        return await base.SaveChangesAsync();
    }

    public override int SaveChanges()
    {
        return base.SaveChanges();
    }

    public override void Dispose()
    {
        // Null when the context was never configured; the connection is disposed before the base
        // context.
        _dbConnection?.Dispose();
        base.Dispose();
    }
}
