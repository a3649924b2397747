/*
 * Adds site equipment records, plus a lookup table of equipment types, to the local database
 * schema used by DatabaseContext. Up creates the type table first and then the equipment table,
 * whose SiteCode and SystemType columns reference Site and the type table, and then indexes those
 * two columns. Down drops the two tables in the opposite order, so no foreign key is left pointing
 * at a missing table. BuildTargetModel runs no SQL: it describes every entity, key, index and
 * relationship of the context as it stands once this migration is applied. Up relies on a Site
 * table with a SiteCode column already existing, because it references that table without creating
 * it.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Binds this migration to DatabaseContext, so it is only found and applied when that context
    /// is migrated. The id string in the Migration attribute is how migrations are ordered and how
    /// an applied migration is recorded in the migrations history table. Renaming the id makes an
    /// already-migrated database treat this step as pending and try to create the tables again.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210217083204_SiteEquipment")]
    public class SiteEquipment : Migration
    {
        /// <summary>
        /// Builds the schema change as a list of operations, which the provider turns into SQL when
        /// the migration is applied. The order of the calls matters: each foreign key needs its
        /// principal table to exist by the time the SiteEquipment table is created.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Created before SiteEquipment because FK_SiteEquipment_SiteEquipmentType_SystemType
            // points at this table. SystemType is the only non-nullable column here, since it is
            // the key. CompanyCode and the description may be left empty.
            migrationBuilder.CreateTable(
                name: "SiteEquipmentType",
                columns: table => new
                {
                    SystemType = table.Column<string>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    SiteEquipmentDescription = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // SystemType alone is the key, so two types cannot share a code even if their
                    // CompanyCode values differ. For example, inserting SystemType "A" for two
                    // different companies fails on the second insert.
                    table.PrimaryKey("PK_SiteEquipmentType", x => x.SystemType);
                });

            // Every column except Id, YearInstalled, the boolean flags and SyncErrorCode is
            // nullable. A row can therefore exist with no SiteCode or SystemType at all, and the
            // foreign keys below only check values that are present. YearInstalled is a
            // non-nullable int, so a record saved without a year stores 0 rather than null. After
            // the equipment fields, the table carries the same group of sync, pending and error
            // columns that the model lists for entities such as Site and Customer.
            migrationBuilder.CreateTable(
                name: "SiteEquipment",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    SiteCode = table.Column<string>(nullable: true),
                    SiteEquipmentCode = table.Column<string>(nullable: true),
                    CompanyCode = table.Column<string>(nullable: true),
                    SystemType = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    Location = table.Column<string>(nullable: true),
                    Serial = table.Column<string>(nullable: true),
                    Make = table.Column<string>(nullable: true),
                    Model = table.Column<string>(nullable: true),
                    YearInstalled = table.Column<int>(nullable: false),
                    ContractComment = table.Column<string>(nullable: true),
                    ServiceContractEndDate = table.Column<DateTime>(nullable: true),
                    ServiceContractDescription = table.Column<string>(nullable: true),
                    IsSynced = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Id is a Guid with no database default. Its value comes from the application
                    // side: the target model marks it ValueGeneratedOnAdd, and for Guid keys EF
                    // Core creates the value on the client when the entity is added.
                    table.PrimaryKey("PK_SiteEquipment", x => x.Id);
                    // With Restrict, the database refuses to delete a Site row while any equipment
                    // row still holds its SiteCode. Equipment must be removed or re-pointed first.
                    // Because SiteCode is nullable, rows with a null SiteCode are not checked
                    // against Site.
                    table.ForeignKey(
                        name: "FK_SiteEquipment_Site_SiteCode",
                        column: x => x.SiteCode,
                        principalTable: "Site",
                        principalColumn: "SiteCode",
                        onDelete: ReferentialAction.Restrict);
                    // Same Restrict rule against the type lookup. A SiteEquipmentType row cannot
                    // be deleted while equipment still refers to its SystemType. This link is also
                    // why the type table has to be created first in Up and dropped last in Down.
                    table.ForeignKey(
                        name: "FK_SiteEquipment_SiteEquipmentType_SystemType",
                        column: x => x.SystemType,
                        principalTable: "SiteEquipmentType",
                        principalColumn: "SystemType",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column so equipment can be looked up by site without a full
            // table scan. The same index serves the foreign key check when a Site row is deleted
            // or its key changes.
            migrationBuilder.CreateIndex(
                name: "IX_SiteEquipment_SiteCode",
                table: "SiteEquipment",
                column: "SiteCode");

            // Same purpose for SystemType. Together with the previous index, this matches the two
            // HasIndex entries declared for SiteEquipment in BuildTargetModel.
            migrationBuilder.CreateIndex(
                name: "IX_SiteEquipment_SystemType",
                table: "SiteEquipment",
                column: "SystemType");
        }

        /// <summary>
        /// Reverses Up. No explicit DropIndex calls are needed, because dropping a table removes
        /// its indexes and foreign keys with it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // SiteEquipment has to go first. Dropping SiteEquipmentType while equipment rows still
            // reference it would break the foreign key and fail on databases that enforce it.
            migrationBuilder.DropTable(
                name: "SiteEquipment");

            // Once the referencing table is gone, the lookup table can be dropped. The Site table
            // is left untouched because this migration did not create it.
            migrationBuilder.DropTable(
                name: "SiteEquipmentType");
        }

        /// <summary>
        /// Describes the whole model after this migration. The migrations tooling reads it as
        /// metadata, and it issues no SQL. Each entity is named by a string and not a CLR type, so
        /// this description stays fixed even if model classes change later. Properties are declared
        /// first, in one block per entity, and relationships follow in a second pass further down.
        /// Keeping the two apart means every principal entity already exists when a HasOne refers
        /// to it.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which tooling version built this model description. It is an annotation only
            // and has no effect on any table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            // Assignment is keyed on Id together with TechnicianCode. The same Id may therefore
            // appear once per technician: rows (X, "T1") and (X, "T2") can both exist. Unlike most
            // Guid keys here, Id has no ValueGeneratedOnAdd, so the caller supplies it.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDone");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("SaveRecord");

                    b.Property<bool>("ScheduleTimeEmpty");

                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    // Both key columns are needed to address one assignment. TechnicianCode is
                    // also the foreign key to Technician, and it is indexed separately below so
                    // lookups by technician alone do not depend on the key's column order.
                    b.HasKey("Id", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // A single-column table keyed on the version string itself, mapped to the table name
            // "Version" rather than the entity name.
            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

            // RateCode is a string key with ValueGeneratedOnAdd recorded. BillingCode declares no
            // relationships, so nothing in this model ties Labor.LaborBillingCode to it with a
            // foreign key.
            modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
                {
                    b.Property<string>("RateCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("RateDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("RateCode");

                    b.ToTable("BillingCode");
                });

            // Customer is the principal for CustomerCostCenter and WorkOrder.CustomerCode; both
            // relationships are set up further down. The key column is CustomerCode, not a Guid.
            modelBuilder.Entity("IxroTra.Models.Customer", b =>
                {
                    b.Property<string>("CustomerCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<bool>("AllCostCenterFlag");

                    b.Property<string>("City");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CustomerEmail");

                    b.Property<string>("CustomerName");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsActive");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Phone");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("State");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            // A pure link table with no sync columns. One row ties one cost center code to one
            // customer.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    // The composite key lets one cost center belong to many customers and one
                    // customer have many cost centers, with each pair stored once. Repeating a
                    // pair violates the key.
                    b.HasKey("CostCenterCode", "CustomerCode");

                    // CustomerCode is the second key column, so the key's own index cannot serve
                    // lookups by customer alone. This index covers those lookups and the cascade
                    // delete from Customer.
                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            // Document rows belong to a work order through WorkOrderId. That column is indexed
            // here and given a cascading relationship further down, so deleting a work order
            // removes its documents.
            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreationDateTime");

                    b.Property<string>("Description");

                    b.Property<string>("Filename");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDownloaded");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Document");
                });

            // Enterprise is one of the few entities with an int key. It declares no relationships
            // in this model.
            modelBuilder.Entity("IxroTra.Models.Enterprise", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Name");

                    b.Property<string>("Region");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("Id");

                    b.ToTable("Enterprise");
                });

            // Holds nothing but an Id. No relationship links it to WorkOrder in this model, so any
            // match between these ids and work order ids is left to application code.
            modelBuilder.Entity("IxroTra.Models.ExcludedWorkOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Id");

                    b.ToTable("ExcludedWorkOrder");
                });

            // Item is keyed on ItemCode and WarehouseCode together, so one item code can appear
            // once per warehouse. Queries against the database must use the table name
            // "WarehouseItems", not "Item".
            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("WarehouseCode");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemDescription");

                    b.Property<string>("UnitOfMeasure");

                    // Since WarehouseCode is half of the key and also the foreign key to
                    // Warehouse, an item cannot be stored without a warehouse. The cascade
                    // declared below removes a warehouse's items along with it.
                    b.HasKey("ItemCode", "WarehouseCode");

                    b.HasIndex("WarehouseCode");

                    b.ToTable("WarehouseItems");
                });

            // Job has no sync columns and no navigation to Site even though it stores a SiteCode.
            // It is the principal for WorkOrder.JobCode.
            modelBuilder.Entity("IxroTra.Models.Job", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("JobDescription");

                    // Job stores coordinates as decimal, while Labor stores Latitude and Longitude
                    // as double. Values moved between the two pass through a type conversion.
                    b.Property<decimal>("Latitude");

                    b.Property<decimal>("Longitude");

                    b.Property<string>("PhaseMask");

                    b.Property<string>("SiteCode");

                    b.Property<string>("State");

                    b.Property<decimal>("WageRateLevel");

                    b.Property<string>("WorkCompCode");

                    b.Property<string>("WorkCountyTaxCode");

                    b.Property<string>("WorkLocalTaxCode");

                    b.Property<string>("WorkStateTaxCode");

                    b.Property<string>("ZipCode");

                    b.HasKey("JobCode");

                    b.ToTable("Job");
                });

            // Labor maps to the table "Labors". Its only declared relationship is to Technician,
            // which is why TechnicianCode is the one indexed column. WorkOrderId is stored here
            // but has no foreign key in this model.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<double>("Accuracy");

                    b.Property<string>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    b.Property<DateTime?>("DateTimeIn");

                    b.Property<DateTime?>("DateTimeOut");

                    b.Property<string>("GeoLocationErrorMessage");

                    b.Property<bool>("HasSendError");

                    b.Property<double>("Hours");

                    b.Property<double>("HoursBilled");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsJob");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<bool>("IsTimekeeping");

                    b.Property<string>("JobCode");

                    b.Property<string>("JobSite");

                    b.Property<string>("LaborBillingCode");

                    b.Property<DateTime?>("LastModified");

                    b.Property<double>("Latitude");

                    b.Property<double>("Longitude");

                    b.Property<string>("PayType");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<string>("PhaseMask");

                    b.Property<string>("PriceType");

                    b.Property<bool>("ReadOnly");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedToPayroll");

                    b.Property<DateTime?>("WorkDate");

                    b.Property<string>("WorkOrderCode");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TechnicianCode");

                    // The plural table name matters for any raw SQL or external tooling that reads
                    // this database, since the entity name "Labor" is not a table.
                    b.ToTable("Labors");
                });

            // Material links to both Warehouse and WorkOrder, and each of those foreign key
            // columns is indexed below. Only the WorkOrder link cascades; the Warehouse link uses
            // the default behaviour.
            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<bool>("Editable");

                    b.Property<decimal>("Extension");

                    b.Property<string>("GlDepartment");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemCode");

                    b.Property<string>("ItemDescription");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("NonStock");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<decimal>("PricePerFactor");

                    b.Property<decimal>("Quantity");

                    b.Property<string>("ScContract");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("TaskComplete");

                    b.Property<bool>("Taxable");

                    b.Property<decimal>("UnitCost");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<string>("UnitOfMeasureDescription");

                    b.Property<decimal>("UnitPrice");

                    b.Property<string>("WarehouseCode");

                    b.Property<Guid>("WorkOrderId");

                    b.Property<string>("WorkTask");

                    b.HasKey("Id");

                    b.HasIndex("WarehouseCode");

                    b.HasIndex("WorkOrderId");

                    // Like Labors and Warehouses, Material maps to a plural table name that
                    // differs from the entity name.
                    b.ToTable("Materials");
                });

            // The key is named NoteId rather than Id but is otherwise handled the same way: a Guid
            // created when the entity is added.
            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    b.Property<Guid>("NoteId")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("NoteCategory");

                    b.Property<string>("NoteRichText");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("NoteId");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Note");
                });

            // Carries two relationships: an optional one to OtherChargeItem through
            // OtherCostItemCode, and a cascading one to WorkOrder. Each foreign key column has its
            // own index.
            modelBuilder.Entity("IxroTra.Models.OtherCharge", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("OtherCostItemCode");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("OtherCostItemCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("OtherCharge");
                });

            modelBuilder.Entity("IxroTra.Models.OtherChargeItem", b =>
                {
                    b.Property<string>("OtherCostItemCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("Description");

                    b.Property<bool>("IsLookup");

                    b.HasKey("OtherCostItemCode");

                    b.ToTable("OtherChargeItem");
                });

            // PayPeriod has no surrogate key. A period is identified by its start and end instants
            // together.
            modelBuilder.Entity("IxroTra.Models.PayPeriod", b =>
                {
                    b.Property<DateTime>("StartPayPeriodDateTime");

                    b.Property<DateTime>("EndPayPeriodDateTime");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // Two periods with the same start but different ends are distinct rows. Saving
                    // the same start and end twice violates the key.
                    b.HasKey("StartPayPeriodDateTime", "EndPayPeriodDateTime");

                    b.ToTable("PayPeriod");
                });

            modelBuilder.Entity("IxroTra.Models.PayType", b =>
                {
                    b.Property<string>("PayTypeCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("NonWoTimeSelectable");

                    b.Property<string>("PayTypeDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("WoTimeSelectable");

                    b.HasKey("PayTypeCode");

                    b.ToTable("PayType");
                });

            // Phase is keyed on three strings, and none of them has ValueGeneratedOnAdd. Every
            // part of the key must be supplied before the row is saved.
            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    b.Property<string>("CostTypeCode");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("JobCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsLookup");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("Status");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<decimal>("WageRateLevel");

                    // WorkOrder's relationship to Phase further down lists its foreign key columns
                    // in this same order, CostTypeCode, PhaseCode, JobCode. That is the order
                    // needed to line up with this primary key.
                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    // Declares a unique key over the same three columns in a different order. It
                    // adds a uniqueness constraint and an index over that column order.
                    b.HasAlternateKey("CostTypeCode", "JobCode", "PhaseCode");

                    b.ToTable("Phase");
                });

            modelBuilder.Entity("IxroTra.Models.PreTimeCard", b =>
                {
                    b.Property<string>("SystemId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<decimal>("Hours");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<string>("JobCode");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Memo");

                    b.Property<string>("PayType");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<DateTime?>("WorkDate");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("SystemId");

                    b.ToTable("PreTimeCards");
                });

            // Profile's key is also its foreign key to TechnicianDetail, so each technician detail
            // has at most one profile. There is no ValueGeneratedOnAdd here; the code must match
            // an existing technician.
            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    b.Property<string>("TechnicianCode");

                    b.Property<string>("Authorities");

                    b.Property<string>("DefaultCompanyCode");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // Profile is also the principal for TechnicianCostCenter through this same
                    // TechnicianCode. Deleting a profile cascades to those cost center rows.
                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
                });

            // PurchaseOrder keeps both a WorkOrderCode string and a WorkOrderId Guid. Only
            // WorkOrderId takes part in the cascading relationship declared below.
            modelBuilder.Entity("IxroTra.Models.PurchaseOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Notes");

                    b.Property<DateTime>("OrderDate");

                    b.Property<string>("POStatus");

                    b.Property<string>("PurchaseOrderCode");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("Vendor");

                    b.Property<string>("VendorCode");

                    b.Property<string>("WorkOrderCode");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("PurchaseOrder");
                });

            // A purchase order line is identified by item code, line number and owning order
            // together. The same item and line number can therefore repeat across different
            // purchase orders, and LineNumber is a string, not a number.
            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("LineNumber");

                    b.Property<Guid>("PurchaseOrderId");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<string>("ItemDescription");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTime?>("LastReceiptDate");

                    b.Property<decimal>("QuantityOrdered");

                    b.Property<decimal>("QuantityReceived");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("UnitOfMeasure");

                    // PurchaseOrderId is the last key column, so lookups by order alone use the
                    // separate index below. That index also serves the cascade from PurchaseOrder,
                    // which deletes an order's lines together with the order.
                    b.HasKey("ItemCode", "LineNumber", "PurchaseOrderId");

                    b.HasIndex("PurchaseOrderId");

                    b.ToTable("PurchaseOrderItem");
                });

            // Signature stores a WorkOrderId, but no relationship or index for it is declared in
            // this model. Its detail and note rows point back to it through nullable SignatureId
            // columns.
            modelBuilder.Entity("IxroTra.Models.Signature", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Base64Signature");

                    b.Property<string>("CustomerEmails");

                    b.Property<string>("CustomerName");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("PricingVisibility");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<DateTime>("SignatureDateTime");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<double>("TaxAmount");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.ToTable("Signature");
                });

            // Detail rows use a local Guid key, LocalId, and keep ServerId as a separate
            // non-nullable Guid. The local key does not depend on a server id being known.
            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    b.Property<Guid>("LocalId")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amount");

                    b.Property<DateTime?>("Date");

                    b.Property<string>("Description");

                    b.Property<DateTime?>("EndTime");

                    b.Property<double>("Quantity");

                    b.Property<Guid>("ServerId");

                    // Nullable, so a detail row can be saved with no signature. The relationship
                    // is optional and is declared below without any cascade.
                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Type");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<double>("UnitPrice");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureDetail");
                });

            // Same shape as SignatureDetail: a local Guid key and an optional SignatureId.
            // Signature exposes these rows through its "Notes" collection.
            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    b.Property<Guid>("LocalId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("NoteCategory");

                    b.Property<string>("NoteRichText");

                    b.Property<Guid?>("SignatureId");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureNote");
                });

            // Site is the principal for both SiteEquipment.SiteCode and WorkOrder.SiteCode.
            // Deletes of a site are therefore held back by the Restrict key that Up puts on
            // SiteEquipment.
            modelBuilder.Entity("IxroTra.Models.Site", b =>
                {
                    b.Property<string>("SiteCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("AlertNote");

                    b.Property<string>("City");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CustomerCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<decimal>("Latitude");

                    b.Property<decimal>("Longitude");

                    b.Property<string>("Phone");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("SiteName");

                    b.Property<string>("State");

                    b.Property<string>("Status");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("SiteCode");

                    b.ToTable("Site");
                });

            // Matches the columns Up creates for the SiteEquipment table, listed here
            // alphabetically, with the same two indexes on SiteCode and SystemType.
            modelBuilder.Entity("IxroTra.Models.SiteEquipment", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ContractComment");

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Location");

                    b.Property<string>("Make");

                    b.Property<string>("Model");

                    b.Property<string>("SendErrorText");

                    b.Property<string>("Serial");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("ServiceContractDescription");

                    b.Property<DateTime?>("ServiceContractEndDate");

                    b.Property<string>("SiteCode");

                    b.Property<string>("SiteEquipmentCode");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("SystemType");

                    // Non-nullable int, matching the column in Up. An unset year is stored as 0.
                    b.Property<int>("YearInstalled");

                    b.HasKey("Id");

                    b.HasIndex("SiteCode");

                    b.HasIndex("SystemType");

                    b.ToTable("SiteEquipment");
                });

            // The type lookup has no sync columns. Its string key is the value
            // SiteEquipment.SystemType refers to.
            modelBuilder.Entity("IxroTra.Models.SiteEquipmentType", b =>
                {
                    b.Property<string>("SystemType")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("SiteEquipmentDescription");

                    b.HasKey("SystemType");

                    b.ToTable("SiteEquipmentType");
                });

            // Status is keyed on a single char, so each status code is one character.
            // WorkOrder.StatusCode is a nullable char to match it.
            modelBuilder.Entity("IxroTra.Models.Status", b =>
                {
                    b.Property<char>("StatusCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("Selectable");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("StatusCodeDescription");

                    b.Property<string>("StatusFlag");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("StatusCode");

                    b.ToTable("Status");
                });

            // SyncInfo is keyed on a string SyncKey and records LastSyncDate as a DateTimeOffset,
            // unlike most timestamps here, which are DateTime.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTimeOffset?>("LastSyncDate");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("UserId");

                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            // Technician is the root of a hierarchy. The Discriminator column records which type
            // each row is.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Required, so every row must carry a discriminator value. Without one, EF
                    // Core cannot tell which type to materialise.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");

                    // Base rows store "Technician" in Discriminator. TechnicianDetail sets its own
                    // value further down.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // Link table between cost center codes and technician codes. Its parent is Profile,
            // not Technician, as the relationship below shows.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

            // Vendor is the principal for VendorCostCenter. Deleting a vendor cascades to its cost
            // center rows.
            modelBuilder.Entity("IxroTra.Models.Vendor", b =>
                {
                    b.Property<string>("VendorCode")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AllCostCenterFlag");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("VendorName");

                    b.HasKey("VendorCode");

                    b.ToTable("Vendor");
                });

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("VendorCode");

                    b.HasKey("CostCenterCode", "VendorCode");

                    b.HasIndex("VendorCode");

                    b.ToTable("VendorCostCenter");
                });

            // Maps to "Warehouses". Warehouse is referenced by Item, which cascades, and by
            // Material, which does not.
            modelBuilder.Entity("IxroTra.Models.Warehouse", b =>
                {
                    b.Property<string>("WarehouseCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("Description");

                    b.Property<bool>("IsLookup");

                    b.HasKey("WarehouseCode");

                    b.ToTable("Warehouses");
                });

            // WorkOrder is the hub of the model: assignments, documents, materials, notes, other
            // charges and purchase orders all hang off its Id. Its own foreign keys go to
            // Customer, Job, Site, Status and Phase.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AssignedToWorkOrder");

                    b.Property<bool>("BlankPriceType");

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("Complete");

                    b.Property<string>("ContactName");

                    b.Property<string>("ContactPhone");

                    b.Property<string>("CostCenter");

                    b.Property<string>("CostTypeCode");

                    b.Property<bool>("CustomerBlank");

                    b.Property<string>("CustomerCode");

                    b.Property<string>("Description");

                    b.Property<bool>("Excluded");

                    b.Property<bool>("FixedPriceType");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<string>("JobCode");

                    b.Property<string>("JobSiteId");

                    b.Property<bool>("JobWorkOrder");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PriceType");

                    b.Property<string>("PriorityCode");

                    b.Property<string>("PriorityColor");

                    b.Property<string>("PriorityDescription");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("Proposed");

                    b.Property<bool>("ReleaseHold");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("SiteCode");

                    // Nullable char to match Status's char key, so a work order can exist with no
                    // status.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TypeCode");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    // A composite index in the same column order as the foreign key to Phase
                    // declared below. It supports lookups of work orders by phase.
                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

            // WorkOrderType has a string TypeCode key. WorkOrder stores a TypeCode, but no
            // relationship between the two is declared here.
            modelBuilder.Entity("IxroTra.Models.WorkOrderType", b =>
                {
                    b.Property<string>("TypeCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("PriceVisibility");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("TypeCode");

                    b.ToTable("WorkOrderType");
                });

            // Declares TechnicianDetail as a subtype of Technician. It adds three properties, and
            // its rows are told apart by the discriminator value set below.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    // Because of this base type, TechnicianDetail has no key of its own. It
                    // inherits TechnicianCode as its key, which Profile uses as its foreign key.
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Sets the discriminator value "TechnicianDetail". This is what separates
                    // these rows from plain Technician rows, which store "Technician".
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // Relationships are declared in this second pass, after every entity above exists.
            // Assignment has two cascading parents, so deleting either a technician or a work
            // order removes the matching assignments.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // TechnicianCode is both part of Assignment's key and this foreign key.
                    // Cascading means removing a technician takes all of their assignment rows
                    // with it.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The only WorkOrder relationship here that names a collection, "Assignments",
                    // on the work order side.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // No navigation on the cost center side; Customer exposes these rows through
            // "CostCenters". Deleting a customer deletes its cost center links.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascades from WorkOrder, so documents do not outlive their work order.
            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // WarehouseCode is part of Item's key, so cascade is the only way to delete a
            // warehouse that still has items.
            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // No OnDelete is recorded, so the default for an optional relationship applies instead
            // of cascade. Labor rows are not removed when a technician is deleted.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            // The Warehouse link uses the default behaviour, because WarehouseCode is a nullable
            // string. The WorkOrder link below cascades.
            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode");

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.OtherCharge", b =>
                {
                    b.HasOne("IxroTra.Models.OtherChargeItem", "OtherChargeItem")
                        .WithMany()
                        .HasForeignKey("OtherCostItemCode");

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Profile depends on the TechnicianDetail subtype, not on plain Technician. Deleting
            // that detail cascades to the profile, and from there to TechnicianCostCenter rows.
            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.PurchaseOrder", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascades from PurchaseOrder to its line items, which the order exposes as "Items".
            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    b.HasOne("IxroTra.Models.PurchaseOrder", "PurchaseOrder")
                        .WithMany("Items")
                        .HasForeignKey("PurchaseOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional relationship with no OnDelete. Signature exposes these rows as
            // "SignatureDetails", and deleting a signature does not cascade to them.
            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("SignatureDetails")
                        .HasForeignKey("SignatureId");
                });

            // Same optional, non-cascading setup as SignatureDetail, exposed on Signature as
            // "Notes".
            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("Notes")
                        .HasForeignKey("SignatureId");
                });

            // Neither relationship records an OnDelete, so both use the default for optional
            // relationships. That matches the two Restrict foreign keys Up creates for this table.
            modelBuilder.Entity("IxroTra.Models.SiteEquipment", b =>
                {
                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.SiteEquipmentType", "SiteEquipmentType")
                        .WithMany()
                        .HasForeignKey("SystemType");
                });

            // The principal here is Profile, even though the column is named TechnicianCode.
            // Deleting a profile cascades to these rows.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a vendor removes its cost center links; the vendor exposes them as
            // "CostCenters".
            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Vendor")
                        .WithMany("CostCenters")
                        .HasForeignKey("VendorCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // None of WorkOrder's five parent relationships records an OnDelete, and every foreign
            // key column is nullable. A work order can therefore exist without a customer, job,
            // site, status or phase.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    b.HasOne("IxroTra.Models.Job", "Job")
                        .WithMany()
                        .HasForeignKey("JobCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");

                    // A three-column foreign key in the same order as Phase's primary key. For
                    // example, a work order with CostTypeCode "C", PhaseCode "P" and JobCode "J"
                    // matches the Phase row keyed ("C", "P", "J").
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });
        }
    }
}
