/*
 * Adds a required boolean IsActive column to the Customer table and can remove it again. Up and
 * Down are inverse schema steps. BuildTargetModel describes every entity, key, index and
 * relationship as they stand once Up has run, including the new column. The two attributes tie the
 * class to DatabaseContext and give it the ID under which EF Core orders migrations and records
 * this one as applied.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Sqlite.Internal;
using Microsoft.EntityFrameworkCore.Migrations.Internal;
using Microsoft.EntityFrameworkCore.Extensions.Internal;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.ChangeTracking.Internal;
using Microsoft.EntityFrameworkCore.Storage.Internal;
using Microsoft.EntityFrameworkCore.Sqlite.Migrations.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Infrastructure.Internal;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Because of the DbContext attribute, EF Core's migration tooling lists this migration only
    /// for DatabaseContext. The Migration attribute's ID is the sort key that places it among the
    /// other migrations. It is also the value written to the migrations history table once Up
    /// succeeds.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20200326125813_addcustomeractive")]
    public class addcustomeractive:Migration    {
    
    /// <summary>
    /// Existing customers get IsActive = false, because SQLite will not add a NOT NULL column
    /// without a non-null default. For example, a database holding three customers reads back three
    /// rows with IsActive false after this runs, until the app writes other values.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
    // The type argument bool, together with nullable: false, makes the column required. The
    // defaultValue is what fills rows already in the table when the column is added.
    migrationBuilder.AddColumn<bool>(
        name: @"IsActive",
        table: @"Customer",
        nullable: false,
        defaultValue: false);

    }
    
    /// <summary>
    /// Reverses Up by removing the column, which discards every stored IsActive value. Running Up
    /// again afterwards resets all customers to false rather than restoring the earlier values.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    migrationBuilder.DropColumn(
        name: @"IsActive",
        table: @"Customer");

    }
    
    /// <summary>
    /// Entity types are named by string rather than by CLR type, so this description of the schema
    /// stays fixed even if the model classes change later. Customer's IsActive property appears
    /// here as well, so this model matches the schema that Up leaves behind.
    /// </summary>
    protected override void BuildTargetModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
    {
    // Records which EF Core version produced this model description; it carries no schema
    // information.
    modelBuilder
        .HasAnnotation(@"ProductVersion", @"2.2.3-servicing-35854");

    // Assignment is keyed by the pair (Id, TechnicianCode), so the same Id may appear once for
    // each technician code. Composite key columns get no ValueGeneratedOnAdd, so both values must
    // be supplied by the caller before insert.
    modelBuilder.Entity(@"IxroTra.Models.Assignment", b =>
        {
            b.Property<Guid>(@"Id");

            b.Property<string>(@"TechnicianCode");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsDone");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<double>(@"ProjectedHours");

            b.Property<bool>(@"SaveRecord");

            b.Property<bool>(@"ScheduleTimeEmpty");

            b.Property<DateTimeOffset>(@"ScheduledDateTime");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<Guid>(@"WorkOrderId");

            // The key's index leads with Id, so lookups or joins on TechnicianCode alone cannot
            // use it. The separate index declared next covers that column for the Technician
            // foreign key.
            b.HasKey(@"Id", @"TechnicianCode");

            b.HasIndex(@"TechnicianCode");

            // Supports the WorkOrderId foreign key declared in the relationship section, where
            // deleting a work order cascades to its assignments.
            b.HasIndex(@"WorkOrderId");

            b.ToTable(@"Assignment");
        });

    // A recurring group of columns appears here and on most tables that follow: HasSendError,
    // IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, LastModified, ServerLastModified,
    // SyncErrorCode, SyncErrorMessage. A schema change to that group has to be repeated on each
    // table that carries it.
    modelBuilder.Entity(@"IxroTra.Models.BillingCode", b =>
        {
            // A single-column key gets ValueGeneratedOnAdd by convention. For a string key this
            // only marks the property; the code here configures no generator that would produce a
            // string value.
            b.Property<string>(@"RateCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"CompanyCode");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"RateDescription");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.HasKey(@"RateCode");

            b.ToTable(@"BillingCode");
        });

    // Customer is the table Up alters. CustomerCode is its key and is what WorkOrder.CustomerCode
    // and CustomerCostCenter.CustomerCode point at.
    modelBuilder.Entity(@"IxroTra.Models.Customer", b =>
        {
            b.Property<string>(@"CustomerCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"Address1");

            b.Property<string>(@"Address2");

            b.Property<bool>(@"AllCostCenterFlag");

            b.Property<string>(@"City");

            b.Property<string>(@"CompanyCode");

            b.Property<string>(@"CustomerName");

            b.Property<bool>(@"HasSendError");

            // The property that Up adds as a NOT NULL column defaulting to false.
            b.Property<bool>(@"IsActive");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"Phone");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<string>(@"State");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<string>(@"ZipCode");

            b.HasKey(@"CustomerCode");

            b.ToTable(@"Customer");
        });

    // A join table between customers and cost center codes, with no bookkeeping columns.
    modelBuilder.Entity(@"IxroTra.Models.CustomerCostCenter", b =>
        {
            b.Property<string>(@"CostCenterCode");

            b.Property<string>(@"CustomerCode");

            // The pair key lets one customer hold many cost centers, and one code belong to many
            // customers. It rejects a second row with the same (CostCenterCode, CustomerCode)
            // pair.
            b.HasKey(@"CostCenterCode", @"CustomerCode");

            // The key leads with CostCenterCode, so this index is what serves lookups of a
            // customer's cost centers through the CustomerCode foreign key.
            b.HasIndex(@"CustomerCode");

            b.ToTable(@"CustomerCostCenter");
        });

    modelBuilder.Entity(@"IxroTra.Models.Document", b =>
        {
            // For a Guid key flagged this way, EF Core assigns a new Guid on the client when an
            // entity with an empty Id is added.
            b.Property<Guid>(@"Id")
                .ValueGeneratedOnAdd();

            b.Property<DateTime>(@"CreationDateTime");

            b.Property<string>(@"Description");

            b.Property<string>(@"Filename");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<bool>(@"IsSynced");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<Guid>(@"WorkOrderId");

            // Document rows hang off a work order through WorkOrderId. The cascade configured
            // later removes them when that work order is deleted.
            b.HasKey(@"Id");

            b.HasIndex(@"WorkOrderId");

            b.ToTable(@"Document");
        });

    modelBuilder.Entity(@"IxroTra.Models.Enterprise", b =>
        {
            // An int key flagged ValueGeneratedOnAdd becomes an auto-incremented INTEGER primary
            // key in SQLite, so the database assigns Id on insert when none is given.
            b.Property<int>(@"Id")
                .ValueGeneratedOnAdd();

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"Name");

            b.Property<string>(@"Region");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.HasKey(@"Id");

            b.ToTable(@"Enterprise");
        });

    // Job, like Site and the two cost center tables, has none of the bookkeeping columns listed
    // above Billing Code. Code that processes all tables with those columns must skip these.
    modelBuilder.Entity(@"IxroTra.Models.Job", b =>
        {
            b.Property<string>(@"JobCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"Address1");

            b.Property<string>(@"Address2");

            b.Property<string>(@"City");

            b.Property<string>(@"JobDescription");

            // Job and Site store coordinates as decimal, while Labor stores them as double. Values
            // compared across these tables are of different numeric types.
            b.Property<decimal>(@"Latitude");

            b.Property<decimal>(@"Longitude");

            b.Property<string>(@"PhaseMask");

            b.Property<string>(@"SiteCode");

            b.Property<string>(@"State");

            b.Property<decimal>(@"WageRateLevel");

            b.Property<string>(@"WorkCompCode");

            b.Property<string>(@"WorkCountyTaxCode");

            b.Property<string>(@"WorkLocalTaxCode");

            b.Property<string>(@"WorkStateTaxCode");

            b.Property<string>(@"ZipCode");

            b.HasKey(@"JobCode");

            b.ToTable(@"Job");
        });

    // Labor maps to the table Labors rather than the entity name, so raw SQL must use that name.
    modelBuilder.Entity(@"IxroTra.Models.Labor", b =>
        {
            b.Property<Guid>(@"Id")
                .ValueGeneratedOnAdd();

            b.Property<double>(@"Accuracy");

            b.Property<string>(@"BillCustomer");

            b.Property<bool>(@"Billed");

            b.Property<string>(@"CompanyCode");

            b.Property<string>(@"CostTypeCode");

            b.Property<DateTime?>(@"DateTimeIn");

            b.Property<DateTime?>(@"DateTimeOut");

            b.Property<string>(@"GeoLocationErrorMessage");

            b.Property<bool>(@"HasSendError");

            b.Property<double>(@"Hours");

            b.Property<double>(@"HoursBilled");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsJob");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<bool>(@"IsSynced");

            b.Property<bool>(@"IsTimekeeping");

            // Labor holds codes such as JobCode, PhaseCode and WorkOrderCode as plain columns. Of
            // these, the relationship section configures a foreign key only for TechnicianCode.
            b.Property<string>(@"JobCode");

            b.Property<string>(@"JobSite");

            b.Property<string>(@"LaborBillingCode");

            b.Property<DateTime?>(@"LastModified");

            b.Property<double>(@"Latitude");

            b.Property<double>(@"Longitude");

            b.Property<string>(@"PayType");

            b.Property<string>(@"PhaseCode");

            b.Property<string>(@"PhaseDescription");

            b.Property<string>(@"PhaseMask");

            b.Property<string>(@"PriceType");

            b.Property<bool>(@"ReadOnly");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<string>(@"TechnicianCode");

            b.Property<bool>(@"TimeInEmpty");

            b.Property<bool>(@"TimeOutEmpty");

            b.Property<bool>(@"UpdatedToPayroll");

            b.Property<DateTime?>(@"WorkDate");

            b.Property<string>(@"WorkOrderCode");

            b.Property<Guid>(@"WorkOrderId");

            b.HasKey(@"Id");

            // Backs the Technician foreign key, the only relationship Labor takes part in.
            b.HasIndex(@"TechnicianCode");

            b.ToTable(@"Labors");
        });

    modelBuilder.Entity(@"IxroTra.Models.Note", b =>
        {
            b.Property<Guid>(@"NoteId")
                .ValueGeneratedOnAdd();

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<bool>(@"IsSynced");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"NoteCategory");

            b.Property<string>(@"NoteRichText");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<Guid>(@"WorkOrderId");

            b.HasKey(@"NoteId");

            b.HasIndex(@"WorkOrderId");

            b.ToTable(@"Note");
        });

    // PayPeriod has no surrogate key. A period is identified by its start and end instants
    // together.
    modelBuilder.Entity(@"IxroTra.Models.PayPeriod", b =>
        {
            b.Property<DateTime>(@"StartPayPeriodDateTime");

            b.Property<DateTime>(@"EndPayPeriodDateTime");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            // Two periods with the same start but different ends are distinct rows. An exact
            // repeat of both values is rejected.
            b.HasKey(@"StartPayPeriodDateTime", @"EndPayPeriodDateTime");

            b.ToTable(@"PayPeriod");
        });

    modelBuilder.Entity(@"IxroTra.Models.PayType", b =>
        {
            b.Property<string>(@"PayTypeCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"CompanyCode");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<bool>(@"NonWoTimeSelectable");

            b.Property<string>(@"PayTypeDescription");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<bool>(@"WoTimeSelectable");

            b.HasKey(@"PayTypeCode");

            b.ToTable(@"PayType");
        });

    modelBuilder.Entity(@"IxroTra.Models.Phase", b =>
        {
            b.Property<string>(@"CostTypeCode");

            b.Property<string>(@"PhaseCode");

            b.Property<string>(@"JobCode");

            b.Property<string>(@"CostTypeDescription");

            b.Property<string>(@"Description");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<string>(@"Status");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<decimal>(@"WageRateLevel");

            // The three-part key order (CostTypeCode, PhaseCode, JobCode) is the order WorkOrder's
            // Phase foreign key and its matching index use. A change to this order must be
            // mirrored there.
            b.HasKey(@"CostTypeCode", @"PhaseCode", @"JobCode");

            b.HasAlternateKey(@"CostTypeCode", @"JobCode", @"PhaseCode");

            b.ToTable(@"Phase");
        });

    modelBuilder.Entity(@"IxroTra.Models.PreTimeCard", b =>
        {
            b.Property<string>(@"SystemId")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"CompanyCode");

            b.Property<bool>(@"HasSendError");

            b.Property<decimal>(@"Hours");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<string>(@"JobCode");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"Memo");

            b.Property<string>(@"PayType");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<DateTime?>(@"WorkDate");

            b.Property<string>(@"WorkOrderCode");

            b.HasKey(@"SystemId");

            b.ToTable(@"PreTimeCards");
        });

    // Profile's key TechnicianCode is also its foreign key to TechnicianDetail. That is why no
    // ValueGeneratedOnAdd appears, and why each technician can have at most one profile row.
    modelBuilder.Entity(@"IxroTra.Models.Profile", b =>
        {
            b.Property<string>(@"TechnicianCode");

            b.Property<string>(@"Authorities");

            b.Property<string>(@"DefaultCompanyCode");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.HasKey(@"TechnicianCode");

            b.ToTable(@"Profile");
        });

    modelBuilder.Entity(@"IxroTra.Models.Site", b =>
        {
            b.Property<string>(@"SiteCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"Address1");

            b.Property<string>(@"Address2");

            b.Property<string>(@"City");

            b.Property<decimal>(@"Latitude");

            b.Property<decimal>(@"Longitude");

            b.Property<string>(@"Phone");

            b.Property<string>(@"SiteName");

            b.Property<string>(@"State");

            b.Property<string>(@"ZipCode");

            b.HasKey(@"SiteCode");

            b.ToTable(@"Site");
        });

    modelBuilder.Entity(@"IxroTra.Models.Status", b =>
        {
            // Status is keyed by a single char, matching the nullable char StatusCode on
            // WorkOrder.
            b.Property<char>(@"StatusCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"CompanyCode");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<bool>(@"Selectable");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<string>(@"StatusCodeDescription");

            b.Property<string>(@"StatusFlag");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.HasKey(@"StatusCode");

            b.ToTable(@"Status");
        });

    // SyncInfo carries a subset of the bookkeeping columns and adds LastSyncDate as a
    // DateTimeOffset. It is keyed by a string SyncKey.
    modelBuilder.Entity(@"IxroTra.Models.SyncInfo", b =>
        {
            b.Property<string>(@"SyncKey")
                .ValueGeneratedOnAdd();

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<DateTimeOffset?>(@"LastSyncDate");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<Guid>(@"UserId");

            b.HasKey(@"SyncKey");

            b.ToTable(@"SyncInfo");
        });

    // Technician is the base of a hierarchy that also holds TechnicianDetail, and the
    // Discriminator column tells the two apart.
    modelBuilder.Entity(@"IxroTra.Models.Technician", b =>
        {
            b.Property<string>(@"TechnicianCode")
                .ValueGeneratedOnAdd();

            b.Property<string>(@"CompanyCode");

            // Required because EF Core reads this column for every row to decide which class to
            // materialize.
            b.Property<string>(@"Discriminator")
                .IsRequired();

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<string>(@"TechnicianName");

            b.Property<string>(@"TechnicianStatus");

            b.HasKey(@"TechnicianCode");

            b.ToTable(@"Technician");

            // Rows whose Discriminator is "Technician" materialize as the base class. The
            // TechnicianDetail block below claims "TechnicianDetail" for its own rows.
            b.HasDiscriminator<string>(@"Discriminator").HasValue(@"Technician");
        });

    modelBuilder.Entity(@"IxroTra.Models.TechnicianCostCenter", b =>
        {
            b.Property<string>(@"CostCenterCode");

            b.Property<string>(@"TechnicianCode");

            b.HasKey(@"CostCenterCode", @"TechnicianCode");

            b.HasIndex(@"TechnicianCode");

            b.ToTable(@"TechnicianCostCenter");
        });

    // WorkOrder references Customer, Job, Site, Status and Phase. Each has a foreign key column
    // with its own index below.
    modelBuilder.Entity(@"IxroTra.Models.WorkOrder", b =>
        {
            b.Property<Guid>(@"Id")
                .ValueGeneratedOnAdd();

            b.Property<bool>(@"AssignedToWorkOrder");

            b.Property<bool>(@"BlankPriceType");

            b.Property<string>(@"CompanyCode");

            b.Property<bool>(@"Complete");

            b.Property<string>(@"ContactName");

            b.Property<string>(@"ContactPhone");

            b.Property<string>(@"CostCenter");

            b.Property<string>(@"CostTypeCode");

            b.Property<bool>(@"CustomerBlank");

            b.Property<string>(@"CustomerCode");

            b.Property<string>(@"Description");

            b.Property<bool>(@"Excluded");

            b.Property<bool>(@"FixedPriceType");

            b.Property<bool>(@"HasSendError");

            b.Property<bool>(@"IsDeleted");

            b.Property<bool>(@"IsPendingDelete");

            b.Property<bool>(@"IsPendingSend");

            b.Property<bool>(@"IsSoftDelete");

            b.Property<bool>(@"IsSynced");

            b.Property<string>(@"JobCode");

            b.Property<string>(@"JobSiteId");

            b.Property<bool>(@"JobWorkOrder");

            b.Property<DateTime?>(@"LastModified");

            b.Property<string>(@"PhaseCode");

            b.Property<string>(@"PriceType");

            b.Property<string>(@"PriorityCode");

            b.Property<string>(@"PriorityColor");

            b.Property<string>(@"PriorityDescription");

            b.Property<double>(@"ProjectedHours");

            b.Property<bool>(@"Proposed");

            b.Property<bool>(@"ReleaseHold");

            b.Property<string>(@"SendErrorText");

            b.Property<DateTime?>(@"ServerLastModified");

            b.Property<string>(@"SiteCode");

            // Nullable, so a work order may have no status; its relationship to Status is then
            // optional.
            b.Property<char?>(@"StatusCode");

            b.Property<string>(@"StatusFlag");

            b.Property<string>(@"SummaryNote");

            b.Property<int>(@"SyncErrorCode");

            b.Property<string>(@"SyncErrorMessage");

            b.Property<bool>(@"UpdateCustomer");

            b.Property<bool>(@"UpdateStatus");

            b.Property<string>(@"WorkOrderCode");

            b.HasKey(@"Id");

            b.HasIndex(@"CustomerCode");

            b.HasIndex(@"JobCode");

            b.HasIndex(@"SiteCode");

            b.HasIndex(@"StatusCode");

            // JobCode appears in this index and in the Job index because it belongs to two foreign
            // keys. A work order's phase is looked up with the same JobCode that selects its Job.
            b.HasIndex(@"CostTypeCode", @"PhaseCode", @"JobCode");

            b.ToTable(@"WorkOrder");
        });

    modelBuilder.Entity(@"IxroTra.Models.TechnicianDetail", b =>
        {
            // TechnicianDetail extends Technician, so it inherits TechnicianCode as its key. It
            // adds only the three properties below.
            b.HasBaseType(@"IxroTra.Models.Technician");

            b.Property<bool>(@"AllWareHouseFlag");

            b.Property<string>(@"DefaultLaborBillCode");

            b.Property<string>(@"WarehouseCode");

            b.ToTable(@"TechnicianDetail");

            // Marks rows of this subtype with the value "TechnicianDetail" in the Discriminator
            // column inherited from Technician.
            b.HasDiscriminator().HasValue(@"TechnicianDetail");
        });

    // Relationships are set up in a second pass, after every entity type and key above has been
    // declared, so each HasOne refers to a type already described.
    modelBuilder.Entity(@"IxroTra.Models.Assignment", b =>
        {
            // Deleting a technician cascades to every Assignment row carrying its code. WithMany()
            // gives Technician no collection of assignments.
            b.HasOne(@"IxroTra.Models.Technician", @"Technician")
                .WithMany()
                .HasForeignKey(@"TechnicianCode")
                .OnDelete(DeleteBehavior.Cascade);

            // WorkOrder exposes an Assignments collection, so the cascade also removes them from
            // the work order's loaded graph when it is deleted.
            b.HasOne(@"IxroTra.Models.WorkOrder", @"WorkOrder")
                .WithMany(@"Assignments")
                .HasForeignKey(@"WorkOrderId")
                .OnDelete(DeleteBehavior.Cascade);
        });

    modelBuilder.Entity(@"IxroTra.Models.CustomerCostCenter", b =>
        {
            // The null navigation means a cost center row has no reference back to its customer.
            // Customer reaches its rows through CostCenters, and deleting a customer cascades to
            // them.
            b.HasOne(@"IxroTra.Models.Customer", null)
                .WithMany(@"CostCenters")
                .HasForeignKey(@"CustomerCode")
                .OnDelete(DeleteBehavior.Cascade);
        });

    modelBuilder.Entity(@"IxroTra.Models.Document", b =>
        {
            // Deleting a work order removes its documents. WithMany() leaves WorkOrder without a
            // Documents collection.
            b.HasOne(@"IxroTra.Models.WorkOrder", @"WorkOrder")
                .WithMany()
                .HasForeignKey(@"WorkOrderId")
                .OnDelete(DeleteBehavior.Cascade);
        });

    modelBuilder.Entity(@"IxroTra.Models.Labor", b =>
        {
            // No OnDelete is given, and TechnicianCode is a nullable string. The relationship is
            // therefore optional and does not cascade, so deleting a technician leaves its Labor
            // rows in place.
            b.HasOne(@"IxroTra.Models.Technician", @"Technician")
                .WithMany()
                .HasForeignKey(@"TechnicianCode");
        });

    modelBuilder.Entity(@"IxroTra.Models.Note", b =>
        {
            // Deleting a work order removes its notes, following the same pattern as documents.
            b.HasOne(@"IxroTra.Models.WorkOrder", @"WorkOrder")
                .WithMany()
                .HasForeignKey(@"WorkOrderId")
                .OnDelete(DeleteBehavior.Cascade);
        });

    modelBuilder.Entity(@"IxroTra.Models.Profile", b =>
        {
            // This targets the TechnicianDetail subtype, not Technician, and the foreign key is
            // Profile's own key. Deleting a detail technician deletes its single profile, which in
            // turn cascades to that profile's cost centers.
            b.HasOne(@"IxroTra.Models.TechnicianDetail", @"Technician")
                .WithMany()
                .HasForeignKey(@"TechnicianCode")
                .OnDelete(DeleteBehavior.Cascade);
        });

    modelBuilder.Entity(@"IxroTra.Models.TechnicianCostCenter", b =>
        {
            // Technician cost centers belong to Profile, not to Technician directly. Removing a
            // profile through either path removes its rows here.
            b.HasOne(@"IxroTra.Models.Profile", null)
                .WithMany(@"CostCenters")
                .HasForeignKey(@"TechnicianCode")
                .OnDelete(DeleteBehavior.Cascade);
        });

    modelBuilder.Entity(@"IxroTra.Models.WorkOrder", b =>
        {
            // This relationship and the others on WorkOrder have no OnDelete and use nullable
            // foreign keys. Deleting a customer, job, site, status or phase therefore does not
            // remove work orders that refer to it.
            b.HasOne(@"IxroTra.Models.Customer", @"Customer")
                .WithMany()
                .HasForeignKey(@"CustomerCode");

            b.HasOne(@"IxroTra.Models.Job", @"Job")
                .WithMany()
                .HasForeignKey(@"JobCode");

            b.HasOne(@"IxroTra.Models.Site", @"Site")
                .WithMany()
                .HasForeignKey(@"SiteCode");

            // The char? foreign key matches Status's char key. A null StatusCode means the work
            // order has no Status.
            b.HasOne(@"IxroTra.Models.Status", @"Status")
                .WithMany()
                .HasForeignKey(@"StatusCode");

            // The three foreign key columns must be listed in the same order as Phase's primary
            // key. For example, CostTypeCode "L", PhaseCode "100", JobCode "J1" matches only the
            // Phase row keyed ("L", "100", "J1").
            b.HasOne(@"IxroTra.Models.Phase", @"Phase")
                .WithMany()
                .HasForeignKey(@"CostTypeCode", @"PhaseCode", @"JobCode");
        });
    }
}
}
