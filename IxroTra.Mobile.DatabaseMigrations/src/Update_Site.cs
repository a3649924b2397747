/*
 * Rebuilds the local Site table so its columns change while its rows survive. Up adds AlertNote,
 * CompanyCode, CustomerCode and Status and stops carrying ContactName; Down restores the older
 * column set. Both directions run the same four steps in a fixed order: create temp_Site in the
 * target shape, copy rows across with one INSERT … SELECT, drop Site, and rename temp_Site to
 * Site. BuildTargetModel describes the whole entity model as it stands after Up, and EF Core
 * exposes it as this migration's target model. The attributes tie the class to DatabaseContext and
 * give EF Core the id it records once the migration has been applied.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// The DbContext attribute makes this migration apply only to DatabaseContext. EF Core sorts
    /// migrations by the id in the Migration attribute and writes that id to its history table
    /// after Up succeeds, so the id must not change once databases have applied it.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210104180837_Update_Site")]
    public class Update_Site : Migration
    {
        /// <summary>
        /// Rows keep the values of every column that exists on both sides of the copy. The four new
        /// columns start as NULL on each copied row. ContactName text is not carried over because
        /// the INSERT neither reads nor writes it. If Site is empty, the result is an empty table
        /// with the new shape.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // temp_Site is created first because rows have to be read from Site while Site still
            // exists. The flag columns, Latitude, Longitude and SyncErrorCode are NOT NULL with no
            // default value, so a NULL in the matching source column makes the INSERT fail and
            // stops the migration. The key is already named PK_Site, so after the rename the key
            // name matches the table it belongs to.
            migrationBuilder.CreateTable(
                "temp_Site",
                table => new
                {
                    SiteCode = table.Column<string>(nullable: false),
                    Address1 = table.Column<string>(nullable: true),
                    Address2 = table.Column<string>(nullable: true),
                    AlertNote = table.Column<string>(nullable: true),
                    City = table.Column<string>(nullable: true),
                    CompanyCode = table.Column<string>(nullable: true),
                    CustomerCode = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    Latitude = table.Column<decimal>(nullable: false),
                    Longitude = table.Column<decimal>(nullable: false),
                    Phone = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SiteName = table.Column<string>(nullable: true),
                    State = table.Column<string>(nullable: true),
                    Status = table.Column<string>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    ZipCode = table.Column<string>(nullable: true)
                },
                constraints: table => { table.PrimaryKey("PK_Site", x => x.SiteCode); });
            
            // The two column lists pair up by position: each of the 20 names in the INSERT list
            // takes the value of the name in the same place in the SELECT list. AlertNote,
            // CompanyCode, CustomerCode and Status appear in neither list, so every copied row
            // gets NULL in them. Adding a name to one list only makes the counts differ and the
            // statement fails. Reordering one list only moves values silently into the wrong
            // columns.
            migrationBuilder.Sql("INSERT INTO temp_Site(SiteCode, Address1, Address2, City, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, LastModified," +
                "Latitude, Longitude, Phone, SendErrorText, ServerLastModified, SiteName, State, SyncErrorCode, SyncErrorMessage, ZipCode) SELECT SiteCode, Address1, Address2, City, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, LastModified, " +
                "Latitude, Longitude, Phone, SendErrorText, ServerLastModified, SiteName, State, SyncErrorCode, SyncErrorMessage, ZipCode FROM Site;");

            // The drop comes after the copy; dropping first would leave nothing for the INSERT to
            // read. It also has to come before the rename, because the name Site must be free for
            // temp_Site to take it.
            migrationBuilder.DropTable("Site");

            // Once renamed, the rebuilt table carries the name that the Site entity maps to in
            // BuildTargetModel, so the model and the table line up again.
            migrationBuilder.RenameTable("temp_Site", newName: "Site");
        }

        /// <summary>
        /// Reverses the column changes by rebuilding the table, as Up does, since SQLite can't drop
        /// a column. The three added columns are left out, and Status is copied into ContactName,
        /// so whatever Status holds when this runs becomes the ContactName value.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This creates the table in its shape before Up: ContactName is back, and AlertNote,
            // CompanyCode, CustomerCode and Status are not created. As in Up, the key is named
            // PK_Site and the NOT NULL columns have no default. The copy therefore depends on the
            // current rows holding values in those columns.
            migrationBuilder.CreateTable(
                "temp_Site",
                table => new
                {
                    SiteCode = table.Column<string>(nullable: false),
                    Address1 = table.Column<string>(nullable: true),
                    Address2 = table.Column<string>(nullable: true),
                    City = table.Column<string>(nullable: true),
                    ContactName = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    Latitude = table.Column<decimal>(nullable: false),
                    Longitude = table.Column<decimal>(nullable: false),
                    Phone = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SiteName = table.Column<string>(nullable: true),
                    State = table.Column<string>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    ZipCode = table.Column<string>(nullable: true)
                },
                constraints: table => { table.PrimaryKey("PK_Site", x => x.SiteCode); });

            // Leaving AlertNote, CompanyCode and CustomerCode out of the copy discards their data.
            // Running Up again afterwards fills them with NULL, not with the values they held
            // before.
            migrationBuilder.Sql("INSERT INTO temp_Site(SiteCode, Address1, Address2, City, ContactName, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, LastModified," +
                "Latitude, Longitude, Phone, SendErrorText, ServerLastModified, SiteName, State, SyncErrorCode, SyncErrorMessage, ZipCode) SELECT SiteCode, Address1, Address2, City, Status, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, LastModified, " +
                "Latitude, Longitude, Phone, SendErrorText, ServerLastModified, SiteName, State, SyncErrorCode, SyncErrorMessage, ZipCode FROM Site;");

            // This follows the same order as Up. The copy into temp_Site must already have
            // finished, and Site must be gone before the rename can reuse its name.
            migrationBuilder.DropTable("Site");

            // After this rename the application sees ContactName again and none of the columns Up
            // added.
            migrationBuilder.RenameTable("temp_Site", newName: "Site");
        }

        /// <summary>
        /// This builds the full model, every entity and relationship, not only Site. Entities are
        /// named by string rather than by CLR type, so renaming a model class leaves this code
        /// unchanged. Each entity is configured in two passes. The first pass sets its properties,
        /// keys, indexes and table name. The second pass, further down, declares its relationships.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // This records the EF Core version as a model annotation. It adds or changes nothing
            // in the database.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // This Id has no ValueGeneratedOnAdd because it is only one part of a
                    // composite key, and EF Core generates no values for composite keys by
                    // convention. Code that inserts an Assignment must set Id itself.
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

                    // With the key (Id, TechnicianCode), the same Id can appear once for each
                    // technician code. A second row with an identical pair violates the key.
                    b.HasKey("Id", "TechnicianCode");

                    // TechnicianCode is the second column of the key, so the key's index cannot
                    // serve lookups by TechnicianCode alone. This separate index backs the foreign
                    // key to Technician that is declared further down.
                    b.HasIndex("TechnicianCode");

                    // This index supports the cascading link to WorkOrder; the WorkOrder side
                    // exposes these rows as its Assignments collection.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // BackendVersion maps to a table named Version whose only column is the string key,
            // also called Version.
            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

            // The key is RateCode alone, so a rate code is unique across all CompanyCode values;
            // CompanyCode is an ordinary column, not part of the key.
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

                    // CustomerCode is the key that CustomerCostCenter rows point at. The Customer
                    // side exposes those rows as its CostCenters collection.
                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    // The composite key stops the same cost center and customer pair from being
                    // stored twice, while still letting one cost center appear with many
                    // customers.
                    b.HasKey("CostCenterCode", "CustomerCode");

                    // CustomerCode is the second key column, so this separate index serves the
                    // foreign key to Customer.
                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // For a Guid key marked ValueGeneratedOnAdd, EF Core assigns a new Guid when
                    // the entity is added with an empty Id, so callers may leave Id unset. The
                    // same holds for the other single-column Guid keys below.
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

            modelBuilder.Entity("IxroTra.Models.Enterprise", b =>
                {
                    // Enterprise is the only entity in this model with an int key. EF Core holds a
                    // temporary key value for a new Enterprise until the database assigns the real
                    // one on insert.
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

            // ExcludedWorkOrder stores only a Guid and has no relationship declared, so the schema
            // does not tie its Id to any WorkOrder row.
            modelBuilder.Entity("IxroTra.Models.ExcludedWorkOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Id");

                    b.ToTable("ExcludedWorkOrder");
                });

            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("WarehouseCode");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemDescription");

                    b.Property<string>("UnitOfMeasure");

                    // Item maps to the WarehouseItems table with the key (ItemCode,
                    // WarehouseCode), so one item code can appear once per warehouse.
                    b.HasKey("ItemCode", "WarehouseCode");

                    // This index backs the link to Warehouse declared further down. That link
                    // cascades, so deleting a warehouse removes its rows in WarehouseItems.
                    b.HasIndex("WarehouseCode");

                    b.ToTable("WarehouseItems");
                });

            modelBuilder.Entity("IxroTra.Models.Job", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("JobDescription");

                    b.Property<decimal>("Latitude");

                    b.Property<decimal>("Longitude");

                    b.Property<string>("PhaseMask");

                    // Job has a SiteCode column, but no relationship to Site is configured, so the
                    // schema does not check that the code names an existing site.
                    b.Property<string>("SiteCode");

                    b.Property<string>("State");

                    // Job and Phase both carry a decimal WageRateLevel. Job's Latitude and
                    // Longitude are decimal, as on Site, while Labor stores its coordinates as
                    // double.
                    b.Property<decimal>("WageRateLevel");

                    b.Property<string>("WorkCompCode");

                    b.Property<string>("WorkCountyTaxCode");

                    b.Property<string>("WorkLocalTaxCode");

                    b.Property<string>("WorkStateTaxCode");

                    b.Property<string>("ZipCode");

                    b.HasKey("JobCode");

                    b.ToTable("Job");
                });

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

                    // Labor's WorkOrderId is a plain column with no index and no relationship to
                    // WorkOrder. Deleting a work order therefore does not cascade to Labors rows,
                    // unlike Materials, Note, Document, OtherCharge and PurchaseOrder.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    // This index serves the optional link from Labor to Technician declared
                    // further down.
                    b.HasIndex("TechnicianCode");

                    // Labor maps to the table Labors, Material to Materials, PreTimeCard to
                    // PreTimeCards and Warehouse to Warehouses. Raw SQL must use these table
                    // names, not the entity names.
                    b.ToTable("Labors");
                });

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

                    // WarehouseCode is an optional link with no delete behaviour set, while
                    // WorkOrderId cascades. Deleting a warehouse follows EF Core's default for
                    // optional relationships; deleting a work order removes its materials.
                    b.HasIndex("WarehouseCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Materials");
                });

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

                    // Note uses NoteId rather than Id as its key. Like the other work-order
                    // children, it indexes WorkOrderId for the cascading link.
                    b.HasKey("NoteId");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Note");
                });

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

                    // This index serves the optional link to OtherChargeItem, which has no delete
                    // behaviour set. The WorkOrderId index that follows serves the cascading link
                    // to WorkOrder.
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

                    // OtherChargeItem is keyed by its code alone, and that key is the target of
                    // OtherCharge.OtherCostItemCode.
                    b.HasKey("OtherCostItemCode");

                    b.ToTable("OtherChargeItem");
                });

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

                    // The key is the pair of start and end times, so two pay periods may share a
                    // start when their ends differ. Nothing in the model requires the start to
                    // come before the end.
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

                    // PayType is keyed by its code alone. Labor.PayType and PreTimeCard.PayType
                    // are plain strings with no relationship to this table.
                    b.HasKey("PayTypeCode");

                    b.ToTable("PayType");
                });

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

                    // The key order is (CostTypeCode, PhaseCode, JobCode), and WorkOrder's
                    // composite foreign key uses the same order. If the key order changes, that
                    // foreign key has to change with it.
                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    // The alternate key covers the same three columns in a different order. It
                    // adds a second unique constraint over them but lets no extra pair of rows
                    // through.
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

                    // SystemId is a string key marked as generated on add. PreTimeCard rows link
                    // to work orders and jobs only through plain code columns, with no
                    // relationships declared.
                    b.HasKey("SystemId");

                    b.ToTable("PreTimeCards");
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // TechnicianCode is both the key and the foreign key to TechnicianDetail. Each
                    // technician therefore has at most one Profile, even though the relationship
                    // is declared WithMany.
                    b.Property<string>("TechnicianCode");

                    b.Property<string>("Authorities");

                    b.Property<string>("DefaultCompanyCode");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // Profile carries no HasSendError, IsPendingSend, IsPendingDelete or
                    // SendErrorText columns, unlike most entities with sync fields in this model.
                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
                });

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

                    // PurchaseOrderCode and WorkOrderCode are ordinary strings. The only enforced
                    // link to a work order is WorkOrderId, which is indexed below.
                    b.HasKey("Id");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("PurchaseOrder");
                });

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

                    // The three-part key lets the same item and line number appear on different
                    // purchase orders. PurchaseOrderId comes last in the key, so the separate
                    // index below serves lookups by order.
                    b.HasKey("ItemCode", "LineNumber", "PurchaseOrderId");

                    b.HasIndex("PurchaseOrderId");

                    b.ToTable("PurchaseOrderItem");
                });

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

                    // Signature's WorkOrderId has no index and no relationship configured, so
                    // removing a work order leaves its signatures in place at the schema level.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.ToTable("Signature");
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    b.Property<Guid>("LocalId")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amount");

                    b.Property<DateTime?>("Date");

                    b.Property<string>("Description");

                    b.Property<DateTime?>("EndTime");

                    b.Property<double>("Quantity");

                    // ServerId is neither a key nor indexed, so the schema allows several detail
                    // rows with the same ServerId; LocalId is what identifies a row.
                    b.Property<Guid>("ServerId");

                    // SignatureId is nullable, so a detail row may exist with no signature. EF
                    // Core treats that row's link as absent rather than rejecting it.
                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Type");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<double>("UnitPrice");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureDetail");
                });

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

            modelBuilder.Entity("IxroTra.Models.Site", b =>
                {
                    // The Site properties here, 24 of them, match column for column the table that
                    // Up creates, including the nullability of each column.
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

                    // Site.Status is a plain string column. It has no relationship to the Status
                    // entity below, whose key is a char.
                    b.Property<string>("Status");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("SiteCode");

                    b.ToTable("Site");
                });

            modelBuilder.Entity("IxroTra.Models.Status", b =>
                {
                    // StatusCode is a char key; WorkOrder.StatusCode is the nullable char that
                    // refers to it.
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

                    // SyncInfo is keyed by SyncKey. UserId is a plain Guid column with no
                    // relationship declared.
                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Discriminator is required because Technician and TechnicianDetail share one
                    // hierarchy. EF Core fills it on save from the type of the entity being
                    // stored.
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

                    // A row whose discriminator is "Technician" loads as the base type. Rows of
                    // the derived type carry the value set in the TechnicianDetail block below.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    // TechnicianCostCenter has the same shape as the customer and vendor
                    // cost-center tables, but its foreign key targets Profile rather than
                    // Technician, as declared further down.
                    b.HasKey("CostCenterCode", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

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

                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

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

            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    // TechnicianDetail inherits TechnicianCode as its key and all base columns
                    // from Technician, and adds the three properties below.
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // The discriminator value "TechnicianDetail" is how rows of this type are told
                    // apart from plain Technician rows when loading.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // Calling Entity again for Assignment adds to the configuration made above rather than
            // replacing it. The remaining blocks declare the relationships for each entity in the
            // same way.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Deleting a technician cascades to its assignments. TechnicianCode is also
                    // part of Assignment's key, so it can never be null, and the relationship is
                    // required.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // No navigation is named on the cost-center side, so the link is reachable
                    // only through Customer.CostCenters; deleting a customer removes its
                    // cost-center rows.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // Document, Material, Note, OtherCharge and PurchaseOrder each cascade from
                    // WorkOrder. Deleting one work order removes its rows in all five tables.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    // Deleting a warehouse removes its WarehouseItems rows. Material's link to
                    // Warehouse below does not cascade.
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // No delete behaviour is set, so EF Core's default for an optional
                    // relationship applies: a technician's Labors rows are not removed along with
                    // the technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
                    // WarehouseCode is nullable, which makes this link optional. A material can
                    // exist without a warehouse.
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

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // The link targets TechnicianDetail, not the base Technician, so a Profile can
                    // only refer to a technician stored with the derived type.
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

            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    // Deletes cascade in a chain: deleting a WorkOrder removes its PurchaseOrder
                    // rows, and each of those removes its PurchaseOrderItem rows through this
                    // link.
                    b.HasOne("IxroTra.Models.PurchaseOrder", "PurchaseOrder")
                        .WithMany("Items")
                        .HasForeignKey("PurchaseOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    // SignatureDetail and SignatureNote have optional, non-cascading links to
                    // Signature. Deleting a signature follows EF Core's default for optional
                    // relationships instead of removing its details and notes.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("SignatureDetails")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("Notes")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // Together with the Profile link above, this forms a cascade chain. Deleting a
                    // TechnicianDetail with code T1 removes Profile T1, which in turn removes
                    // every TechnicianCostCenter row with TechnicianCode T1. A cost-center row
                    // needs a Profile row, not just a Technician.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    // Deleting a vendor removes its VendorCostCenter rows; the Vendor side exposes
                    // them as its CostCenters collection.
                    b.HasOne("IxroTra.Models.Vendor")
                        .WithMany("CostCenters")
                        .HasForeignKey("VendorCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // All five WorkOrder links are optional and have no delete behaviour set.
                    // Deleting a customer, job, site, status or phase never cascades to work
                    // orders.
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    b.HasOne("IxroTra.Models.Job", "Job")
                        .WithMany()
                        .HasForeignKey("JobCode");

                    // This is the only relationship that refers to the Site table rebuilt by Up
                    // and Down. It uses SiteCode, which both directions keep as the key.
                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    // StatusCode is a nullable char matching Status's char key, so a work order
                    // may have no status.
                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");

                    // JobCode belongs to both the Job link and this Phase link, so changing it
                    // re-targets both at once. EF Core treats the Phase link as absent whenever
                    // any of CostTypeCode, PhaseCode or JobCode is null.
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });
#pragma warning restore 612, 618
        }
    }
}
