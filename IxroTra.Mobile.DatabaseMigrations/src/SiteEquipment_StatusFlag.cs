/*
 * Adds a nullable text column, StatusFlag, to the SiteEquipment table, and removes it again on
 * rollback, as an Entity Framework Core migration bound to DatabaseContext. Up and Down are the
 * members that change the database: the migrations runner calls Up when moving forward past this
 * migration and Down when reverting below it. BuildTargetModel issues no schema operations. It
 * rebuilds the whole model as it stands once this migration has run. It first declares each
 * entity's properties, keys, indexes and table, then makes a second pass over many of the same
 * entities to add the relationships between them. The StatusFlag property declared on
 * SiteEquipment in that model is the column Up creates.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Ties this migration to DatabaseContext, so the migration tooling applies it only when
    /// migrating that context. The Migration attribute below gives the identifier that EF Core
    /// records in its migrations history once Up has run, and that it sorts on to order migrations.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210323110831_SiteEquipment_StatusFlag")]
    public class SiteEquipment_StatusFlag : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward to or past this migration. The new column is
        /// nullable, so rows already in SiteEquipment need no default value; they read NULL for
        /// StatusFlag until the application writes one.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No column type or maxLength is given, so the provider's default mapping for string
            // decides the storage type. Neither this call nor the model puts a length limit on the
            // column.
            migrationBuilder.AddColumn<string>(
                name: "StatusFlag",
                table: "SiteEquipment",
                nullable: true);
        }

        /// <summary>
        /// Reverses Up when the database is migrated back below this migration. Dropping the column
        /// discards any StatusFlag values stored since Up ran, and nothing here copies them
        /// elsewhere first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the column is named, so the SiteEquipment table, its other columns and its rows
            // stay in place.
            migrationBuilder.DropColumn(
                name: "StatusFlag",
                table: "SiteEquipment");
        }

        /// <summary>
        /// Describes the complete model after this migration, which EF Core exposes as the
        /// migration's target model. Entity types are named by their CLR type names as strings
        /// rather than through typeof, so this description does not depend on the current shape of
        /// those classes. Editing it does not alter the database; only Up and Down do.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which EF Core version produced this model description. It is metadata only
            // and creates nothing in the database.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            // Assignment has a composite key of Id plus TechnicianCode, so the same Id may appear
            // once for each technician. Neither key column is flagged as generated on add, so both
            // must be set before insert. TechnicianCode and WorkOrderId are also foreign keys,
            // configured in the relationship section near the end of the method.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    // HasSendError, the IsDeleted, IsPending and IsSoftDelete flags, LastModified,
                    // SendErrorText, ServerLastModified and the SyncError pair recur on many
                    // entities below. A change to one of them generally alters every table that
                    // carries it.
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

                    // ScheduledDateTime is a non-nullable DateTimeOffset, unlike the nullable
                    // DateTime timestamps on this entity, so every assignment row must carry one.
                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    // TechnicianCode is the second key column, so the separate index below is what
                    // supports filtering by technician alone. WorkOrderId gets its own index as
                    // well.
                    b.HasKey("Id", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // BackendVersion is stored in a table named Version, not BackendVersion, so raw SQL
            // against it must use the table name. Its key is the version string itself, so each
            // distinct version can be stored only once.
            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

            // BillingCode is keyed by RateCode alone, and CompanyCode is an ordinary column. Two
            // companies therefore cannot hold the same RateCode in this table.
            modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
                {
                    // Flagged as generated on add, like the other single-column keys here. The
                    // composite keys and the Profile key, which is also a foreign key, carry no
                    // such flag.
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

            // Customer is keyed by CustomerCode only, with address and contact columns held
            // inline. Its cost centers live in CustomerCostCenter rows, reached through the
            // CostCenters collection configured further down.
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

            // CustomerCostCenter is a link table whose whole content is the composite key
            // (CostCenterCode, CustomerCode), so a given pairing can be stored only once. It
            // carries none of the sync bookkeeping columns. CustomerCode is the second key column,
            // so the separate index below serves lookups by customer.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    b.HasKey("CostCenterCode", "CustomerCode");

                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            // Document rows belong to a work order through the required WorkOrderId. The Guid key
            // is generated on add, so a new row left with an empty Id is given one by EF when it
            // is inserted.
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

            // Enterprise is the only entity here with an int key. Because it is marked generated
            // on add, its values come from the database on insert rather than from the caller.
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

            // Item maps to the WarehouseItems table and is keyed by (ItemCode, WarehouseCode), so
            // one item code can appear once per warehouse. WarehouseCode, the second key column,
            // is indexed separately and is also the foreign key to Warehouse. Item has no sync
            // bookkeeping columns.
            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("WarehouseCode");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemDescription");

                    b.Property<string>("UnitOfMeasure");

                    b.HasKey("ItemCode", "WarehouseCode");

                    b.HasIndex("WarehouseCode");

                    b.ToTable("WarehouseItems");
                });

            // Job is keyed by JobCode and has no sync bookkeeping columns. It stores Latitude and
            // Longitude as decimal, whereas Labor stores them as double, so comparing coordinates
            // across the two needs a conversion.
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

            // Labor maps to the Labors table. It holds both WorkOrderId and WorkOrderCode, but the
            // model configures a relationship only for TechnicianCode. Here WorkOrderId has
            // neither an index nor a foreign key, unlike on Document or Material.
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

                    b.ToTable("Labors");
                });

            // Material maps to the Materials table and has two indexed foreign keys. WarehouseCode
            // is an optional string, and WorkOrderId is a required, non-nullable Guid.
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

                    b.ToTable("Materials");
                });

            // Note uses NoteId, not Id, as its generated Guid key. WorkOrderId ties each note to a
            // work order and is indexed.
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

            // OtherCharge points at OtherChargeItem through OtherCostItemCode, a nullable string,
            // and at WorkOrder through the required WorkOrderId. Both columns are indexed.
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

            // OtherChargeItem is a small entity keyed by OtherCostItemCode, with no sync
            // bookkeeping columns. Warehouse, further down, has the same shape.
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

            // PayPeriod has no surrogate key. A period is identified by its start and end DateTime
            // together, so two periods with the same start but different ends are distinct rows.
            // Neither part of the key is generated.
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

                    b.HasKey("StartPayPeriodDateTime", "EndPayPeriodDateTime");

                    b.ToTable("PayPeriod");
                });

            // PayType is keyed by PayTypeCode alone, like BillingCode, so CompanyCode plays no
            // part in uniqueness.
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

            // Phase is keyed by CostTypeCode, PhaseCode and JobCode, and carries the usual sync
            // bookkeeping columns alongside Status and WageRateLevel.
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

                    // Any foreign key to Phase must list its columns in this order, CostTypeCode,
                    // PhaseCode, JobCode, because EF matches them position by position.
                    // WorkOrder's foreign key does so.
                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    // Uses the same three columns as the primary key, reordered. As an alternate
                    // key it becomes a unique constraint, but any combination that broke it would
                    // already break the primary key.
                    b.HasAlternateKey("CostTypeCode", "JobCode", "PhaseCode");

                    b.ToTable("Phase");
                });

            // PreTimeCard maps to the PreTimeCards table and is keyed by a string SystemId.
            // JobCode, PayType and WorkOrderCode are plain columns here, with no relationships
            // configured on them.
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

            // Profile is keyed by TechnicianCode, which is also its foreign key, so unlike the
            // other single-column keys it is not marked generated on add. The value has to come
            // from an existing technician. Profile carries only part of the sync bookkeeping set;
            // it has no HasSendError, pending flags or SendErrorText.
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

                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
                });

            // Besides WorkOrderId, PurchaseOrder holds VendorCode, a Vendor text column and
            // WorkOrderCode, none of which is linked by a relationship. Only WorkOrderId is a
            // configured foreign key, and the Items collection is filled from PurchaseOrderItem.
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

            // PurchaseOrderItem is keyed by (ItemCode, LineNumber, PurchaseOrderId). The order's
            // Id comes last, so the separate index on PurchaseOrderId serves fetching all lines of
            // one order. LineNumber is a string, so line numbers sort as text, with "10" before
            // "2".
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

                    b.HasKey("ItemCode", "LineNumber", "PurchaseOrderId");

                    b.HasIndex("PurchaseOrderId");

                    b.ToTable("PurchaseOrderItem");
                });

            // Signature has a WorkOrderId column but, unlike Note or Document, no index or
            // relationship to WorkOrder. Its details and notes hang off it through the
            // SignatureDetails and Notes collections.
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

            // SignatureDetail is keyed by its own generated LocalId and also keeps a separate
            // ServerId, so the two identifiers are independent. SignatureId is a nullable Guid,
            // which makes the link to Signature optional.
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

                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Type");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<double>("UnitPrice");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureDetail");
                });

            // SignatureNote follows SignatureDetail's pattern: a generated LocalId key and an
            // optional, indexed SignatureId.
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

            // Site is keyed by SiteCode. CustomerCode is a plain column here with no relationship
            // to Customer, while SiteEquipment and WorkOrder both point at Site.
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

            // SiteEquipment is the entity this migration changes, and its generated Guid Id is the
            // key. SiteEquipmentCode is an ordinary, unindexed string column, so this model does
            // not make it unique.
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

                    // This is the column added by Up. It is a nullable string, matching nullable:
                    // true there, so existing equipment rows read null here until a value is set.
                    b.Property<string>("StatusFlag");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("SystemType");

                    // YearInstalled is a non-nullable int, so equipment left without a year still
                    // stores a number: 0 when the property is never assigned.
                    b.Property<int>("YearInstalled");

                    b.HasKey("Id");

                    // SiteCode and SystemType are the two optional foreign keys configured further
                    // down, to Site and to SiteEquipmentType.
                    b.HasIndex("SiteCode");

                    b.HasIndex("SystemType");

                    b.ToTable("SiteEquipment");
                });

            // SiteEquipmentType is keyed by SystemType, the same value SiteEquipment stores in its
            // SystemType column to refer to it.
            modelBuilder.Entity("IxroTra.Models.SiteEquipmentType", b =>
                {
                    b.Property<string>("SystemType")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("SiteEquipmentDescription");

                    b.HasKey("SystemType");

                    b.ToTable("SiteEquipmentType");
                });

            // Status is keyed by a single char, so each character value can name at most one
            // status whatever its CompanyCode. WorkOrder refers to it through a nullable char
            // StatusCode.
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

            // SyncInfo is keyed by a string SyncKey and stores LastSyncDate as a nullable
            // DateTimeOffset. UserId is a plain Guid with no relationship, and only part of the
            // sync bookkeeping set is present.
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

            // Technician is the root of a two-type hierarchy with TechnicianDetail. The
            // Discriminator column records which of the two CLR types each row belongs to.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Required because every row must name its type. EF fills the value on insert
                    // from the configured discriminator value, so application code need not set
                    // it.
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

                    // Rows written as plain Technician store the value Technician.
                    // TechnicianDetail, declared near the end, registers its own value, and EF
                    // reads this column to decide which of the two types to build for each row.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // TechnicianCostCenter is a link table keyed by (CostCenterCode, TechnicianCode), with
            // TechnicianCode indexed on its own. Its foreign key points at Profile rather than at
            // Technician.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

            // Vendor is keyed by VendorCode and has the same AllCostCenterFlag as Customer. Its
            // cost centers are held in VendorCostCenter rows.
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

            // VendorCostCenter has the same shape as CustomerCostCenter: the composite key is the
            // whole row, and the second key column, VendorCode, is indexed separately.
            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("VendorCode");

                    b.HasKey("CostCenterCode", "VendorCode");

                    b.HasIndex("VendorCode");

                    b.ToTable("VendorCostCenter");
                });

            // Warehouse maps to the Warehouses table. Item and Material both refer to it by
            // WarehouseCode.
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

            // WorkOrder is the row that most transactional entities point at by WorkOrderId. It in
            // turn holds optional foreign keys to Customer, Job, Site, Status and, through three
            // columns, Phase, each backed by its own index.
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

                    // JobCode serves twice: on its own as the foreign key to Job, and as the last
                    // column of the composite foreign key to Phase. One value therefore has to fit
                    // both the job and the phase it names.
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

                    // A nullable char that matches Status's char key, so a work order can exist
                    // without a status.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // TypeCode is a plain column. No relationship to WorkOrderType is configured,
                    // so the model does not check it against that table.
                    b.Property<string>("TypeCode");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    // A composite index in the same column order as Phase's primary key, matching
                    // the foreign key configured at the end of the method.
                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

            // WorkOrderType is keyed by TypeCode and carries the usual sync bookkeeping columns,
            // plus PriceVisibility.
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

            // TechnicianDetail derives from Technician. It inherits Technician's key and columns
            // and adds AllWareHouseFlag, DefaultLaborBillCode and WarehouseCode. Profile's
            // relationship, configured below, targets this derived type.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    // No relationship to Warehouse is configured for this WarehouseCode, unlike on
                    // Item or Material.
                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Called without arguments, this reuses the Discriminator property set up on
                    // Technician. Rows of this type store the value TechnicianDetail there.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // Relationships start here. Restrict means EF neither cascades nor nulls out
            // dependents, so deleting a principal that still has dependents is refused. Where no
            // OnDelete is given, EF's default for that relationship applies.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // TechnicianCode is part of Assignment's primary key, so an assignment cannot
                    // exist without a technician value. WithMany() with no name means Technician
                    // has no navigation back to its assignments.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    // WorkOrder.Assignments is the inverse collection. Under Restrict, deleting a
                    // work order that still has assignments is refused.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // CustomerCostCenter has no navigation of its own; the link is reached from
                    // Customer.CostCenters. CustomerCode is a key column and cannot be null, so
                    // every row must name a customer.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // A one-way link: Document can reach its WorkOrder, but WorkOrder exposes no
                    // collection of documents.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    // WarehouseCode is part of Item's key, so every item names a warehouse.
                    // Deleting a warehouse that still has items is refused.
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // TechnicianCode is a nullable string here and no OnDelete is set, so this
                    // relationship is optional under EF's default behaviour. That default clears
                    // the foreign key on tracked dependents rather than deleting them, and a labor
                    // row may have no technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
                    // An optional link, because WarehouseCode is nullable and no delete behaviour
                    // is set.
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode");

                    // A required link through the non-nullable WorkOrderId. Deleting a work order
                    // that still has materials is refused.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    // Same shape as Document's link: required, restricted on delete, with no
                    // inverse collection on WorkOrder.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.OtherCharge", b =>
                {
                    // An optional link through the nullable OtherCostItemCode, with EF's default
                    // delete behaviour for optional relationships.
                    b.HasOne("IxroTra.Models.OtherChargeItem", "OtherChargeItem")
                        .WithMany()
                        .HasForeignKey("OtherCostItemCode");

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // Targets TechnicianDetail, not Technician, so a profile's code must name a
                    // technician stored as the derived type. TechnicianCode is Profile's whole
                    // key, so each technician detail has at most one profile even though the
                    // relationship is declared WithMany.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.PurchaseOrder", b =>
                {
                    // Required and restricted on delete. This is the only relationship
                    // PurchaseOrder has.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    // PurchaseOrder.Items is the inverse collection. PurchaseOrderId is part of
                    // the item key, so every line belongs to an order, and deleting an order that
                    // still has lines is refused.
                    b.HasOne("IxroTra.Models.PurchaseOrder", "PurchaseOrder")
                        .WithMany("Items")
                        .HasForeignKey("PurchaseOrderId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    // An optional link through the nullable SignatureId, exposed on Signature as
                    // the SignatureDetails collection.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("SignatureDetails")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    // Same optional pattern, exposed on Signature as Notes.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("Notes")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SiteEquipment", b =>
                {
                    // SiteCode is nullable, so equipment may exist without a site.
                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    // Links through the SystemType column to SiteEquipmentType's key of the same
                    // name. It is optional, like the site link.
                    b.HasOne("IxroTra.Models.SiteEquipmentType", "SiteEquipmentType")
                        .WithMany()
                        .HasForeignKey("SystemType");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // The principal is Profile, so a technician's cost centers hang off the
                    // Profile's CostCenters collection. TechnicianCode is a key column, so every
                    // row must name a profile.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    // Mirrors CustomerCostCenter, with Vendor.CostCenters as the inverse
                    // collection.
                    b.HasOne("IxroTra.Models.Vendor")
                        .WithMany("CostCenters")
                        .HasForeignKey("VendorCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // Customer, Job, Site and Status are all optional links from WorkOrder with no
                    // inverse collections and default delete behaviour.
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

                    // A composite foreign key matched position by position to Phase's primary key.
                    // If any of the three columns is null, EF treats the work order as having no
                    // phase. For example, CostTypeCode "A", PhaseCode "100" and JobCode "J1" refer
                    // to the Phase row holding exactly those three values.
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });
#pragma warning restore 612, 618
        }
    }
}
