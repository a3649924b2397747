/*
 * Adds charge tracking to the local database as an EF Core migration. Up creates a lookup table of
 * charge items and a table of charges that belong to work orders, and Down removes both. Up must
 * create OtherChargeItem before OtherCharge, and Down must drop them in the reverse order, because
 * OtherCharge holds a foreign key into OtherChargeItem. BuildTargetModel runs no SQL; it describes
 * the whole entity model as it stands once this migration is applied, including the many entities
 * Up never touches. The Migration attribute's id sets this migration's place among the others, and
 * the DbContext attribute ties it to DatabaseContext.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20201204110736_OtherCharges")]
    public partial class OtherCharges : Migration
    {
        /// <summary>
        /// Runs when the database moves forward to this migration. The builder calls are recorded
        /// as operations and carried out in the order written. That order lets the principal table
        /// OtherChargeItem exist before OtherCharge's foreign key names it; swapping the two
        /// CreateTable calls would leave that key pointing at a table that does not exist yet. No
        /// rows are copied or seeded, so both new tables start empty.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Lookup table of charge items, keyed by a code string. OtherCostItemCode is the only
            // non-nullable string because it is the primary key; CompanyCode and Description may
            // be null. IsLookup is a non-nullable bool, so every row must carry true or false.
            migrationBuilder.CreateTable(
                name: "OtherChargeItem",
                columns: table => new
                {
                    OtherCostItemCode = table.Column<string>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    IsLookup = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key makes the database reject a second item with the same
                    // OtherCostItemCode. Whether two codes that differ only in letter case count
                    // as equal depends on the database's string comparison.
                    table.PrimaryKey("PK_OtherChargeItem", x => x.OtherCostItemCode);
                });

            // Table of charges. Every bool and int column is non-nullable, so each insert must
            // supply a value for it; the string and DateTime columns accept null.
            // OtherCostItemCode is nullable, so a charge may exist without an item. WorkOrderId is
            // a non-nullable Guid, so every charge must belong to a work order.
            migrationBuilder.CreateTable(
                name: "OtherCharge",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Billed = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    CostTypeCode = table.Column<string>(nullable: true),
                    CostTypeDescription = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    OtherCostItemCode = table.Column<string>(nullable: true),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // Id has no database default, so its value comes from the application.
                    // BuildTargetModel marks it ValueGeneratedOnAdd, which lets EF Core create a
                    // Guid when a new charge is added with an empty Id.
                    table.PrimaryKey("PK_OtherCharge", x => x.Id);
                    // Restrict means the database refuses to delete an OtherChargeItem row that
                    // any charge still names; it neither clears nor removes those charges. A
                    // charge whose OtherCostItemCode is null is not checked against the item
                    // table, but a non-null code must match an existing item. Example: deleting
                    // item 'FUEL' fails while one charge has OtherCostItemCode 'FUEL', and
                    // succeeds once that charge is gone or its code is set to null.
                    table.ForeignKey(
                        name: "FK_OtherCharge_OtherChargeItem_OtherCostItemCode",
                        column: x => x.OtherCostItemCode,
                        principalTable: "OtherChargeItem",
                        principalColumn: "OtherCostItemCode",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade means deleting a WorkOrder row deletes its charges too. This key
                    // needs a WorkOrder table with an Id column to exist when Up runs, because
                    // this migration does not create one.
                    table.ForeignKey(
                        name: "FK_OtherCharge_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes on the foreign key columns speed up finding charges by item or by work
            // order. The Restrict check on item deletes also uses this one instead of scanning the
            // table. The index is not unique, so any number of charges may share an item code.
            migrationBuilder.CreateIndex(
                name: "IX_OtherCharge_OtherCostItemCode",
                table: "OtherCharge",
                column: "OtherCostItemCode");

            // Also not unique, since one work order may own any number of charges. The cascade
            // delete from WorkOrder uses it to find the rows to remove.
            migrationBuilder.CreateIndex(
                name: "IX_OtherCharge_WorkOrderId",
                table: "OtherCharge",
                column: "WorkOrderId");
        }

        /// <summary>
        /// Reverses Up. OtherCharge is dropped first because its foreign key depends on
        /// OtherChargeItem, and dropping the item table first would fail while that constraint
        /// exists. Dropping a table also removes its indexes and foreign keys, so no DropIndex or
        /// DropForeignKey calls are needed. All rows in both tables are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "OtherCharge");

            migrationBuilder.DropTable(
                name: "OtherChargeItem");
        }

        /// <summary>
        /// Describes the model that matches the schema after this migration, with every entity
        /// named by a string instead of a CLR type, so the description does not depend on the model
        /// classes as they are now. EF Core exposes it as the migration's TargetModel; editing it
        /// changes nothing in the database. The first group of Entity calls declares properties,
        /// keys, indexes and table names. The second group, starting again at Assignment, adds the
        /// relationships between entities declared earlier.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // 612 and 618 are the C# obsolete-member warnings, turned off for this body and
            // restored at its end. The ProductVersion annotation records the EF Core version
            // string this model was built against and adds nothing to the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            // Assignment joins work orders and technicians. Its key is the pair (Id,
            // TechnicianCode), so one Id can appear once for each technician, and only an exact
            // repeat of the pair is rejected. Because TechnicianCode is part of the key, it is
            // required even though it is a string.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    // HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete,
                    // LastModified, SendErrorText, ServerLastModified, SyncErrorCode and
                    // SyncErrorMessage recur with the same types on many entities below. No shared
                    // base entity declares them; Technician is the only base type in this model. A
                    // change to one of these columns has to be repeated on each entity that should
                    // get it.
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

                    // A DateTimeOffset keeps the UTC offset with the time. The other timestamps in
                    // this model are plain DateTime or DateTime? values and keep no offset.
                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    // No ValueGeneratedOnAdd is set on Id here, unlike the single-column Guid keys
                    // below, so a new assignment needs its Id set by the application.
                    b.HasKey("Id", "TechnicianCode");

                    // The key leads with Id, so it cannot serve lookups by TechnicianCode alone.
                    // This index serves the Technician relationship declared further down.
                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // BackendVersion is stored in a table named Version, keyed by the version string
            // itself, so each distinct string can be stored only once.
            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

            // BillingCode is keyed by RateCode. Single-column keys such as this one are marked
            // ValueGeneratedOnAdd; composite keys in this model carry no such mark.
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

            // Customer is keyed by CustomerCode. Its CostCenters collection is filled from
            // CustomerCostCenter rows through the relationship declared further down.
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

            // The key pairs a cost center with a customer, so each cost center appears once per
            // customer. The key leads with CostCenterCode, so the separate index on CustomerCode
            // serves the foreign key to Customer.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    b.HasKey("CostCenterCode", "CustomerCode");

                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            // Document rows need a WorkOrderId, and the relationship further down deletes them
            // with their work order.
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

            // Enterprise is the only entity here with an int key. Being ValueGeneratedOnAdd, the
            // value is left for the database to assign on insert under the provider's conventions.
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

            // ExcludedWorkOrder holds only a Guid and has no relationship to WorkOrder, so
            // deleting a work order leaves any row with the same Id in place.
            modelBuilder.Entity("IxroTra.Models.ExcludedWorkOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Id");

                    b.ToTable("ExcludedWorkOrder");
                });

            // Items are stored in the WarehouseItems table under the composite key (ItemCode,
            // WarehouseCode), so the same item code may appear once in each warehouse. The
            // relationship further down removes a warehouse's items when the warehouse is deleted.
            // This entity has none of the recurring flag and error columns.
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

            // Job is keyed by JobCode. Latitude, Longitude and WageRateLevel are decimal here,
            // while Labor stores its coordinates as double, so copying a position between them
            // needs a conversion.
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

            // Labor rows go to the Labors table. WorkOrderId, JobCode and WorkOrderCode are plain
            // columns with no relationship or index. The only relationship is the optional one to
            // Technician, so deleting a work order does not remove labor rows through this model.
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

                    // Hours and HoursBilled are double, while PreTimeCard stores Hours as decimal.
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

                    // Serves the Technician relationship, which is the only foreign key declared
                    // for Labor.
                    b.HasIndex("TechnicianCode");

                    b.ToTable("Labors");
                });

            // Materials is indexed on both WarehouseCode and WorkOrderId. Further down, the
            // Warehouse link is optional with no delete behavior set, and the WorkOrder link is
            // required and cascades. Money and quantity values here are decimal.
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

                    b.HasIndex("WarehouseCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Materials");
                });

            // Note is keyed by NoteId, not Id. Its required WorkOrderId cascades from WorkOrder
            // through the relationship further down.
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

            // Matches the columns Up creates, with the same nullability: the string and DateTime?
            // properties may be null, and the bool, int and Guid properties may not. Only Id is
            // marked ValueGeneratedOnAdd.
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

            // Matches the table Up creates. The code key is marked ValueGeneratedOnAdd, which Up
            // does not turn into any database default.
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

            // PayPeriod is keyed by its start and end times. Two periods with the same start and
            // different ends are separate rows, and only an exact repeat of the pair is rejected.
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

            // PayType is keyed by PayTypeCode. Labor and PreTimeCard store a PayType string but
            // declare no relationship to this entity.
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

            // Phase has no single identifying column; the three string codes together identify a
            // row.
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

                    // Key order is (CostTypeCode, PhaseCode, JobCode). WorkOrder's foreign key and
                    // its three-column index use this same order.
                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    // The alternate key covers the same three columns in the order (CostTypeCode,
                    // JobCode, PhaseCode). It enforces uniqueness of the same triple again, and
                    // its column order suits lookups that filter on cost type and job first.
                    b.HasAlternateKey("CostTypeCode", "JobCode", "PhaseCode");

                    b.ToTable("Phase");
                });

            // PreTimeCard is keyed by the SystemId string and stored in the PreTimeCards table.
            // JobCode and WorkOrderCode have no relationship here.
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

            // Profile's key is TechnicianCode, and the same column is its foreign key to
            // TechnicianDetail. A profile can therefore exist only for a code present there, and
            // at most one profile per code. The key is not marked ValueGeneratedOnAdd, since its
            // value comes from the technician.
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

            // PurchaseOrder has a required WorkOrderId that cascades from WorkOrder. Its Items
            // collection is filled from PurchaseOrderItem rows.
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

            // The key (ItemCode, LineNumber, PurchaseOrderId) lets one item code recur on an order
            // under different line numbers. LineNumber is a string, so ordering by it sorts as
            // text: '10' comes before '2'.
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

                    // The key leads with ItemCode, so this index serves the foreign key to
                    // PurchaseOrder and its cascade delete.
                    b.HasIndex("PurchaseOrderId");

                    b.ToTable("PurchaseOrderItem");
                });

            // Signature stores a WorkOrderId with no relationship or index, so deleting a work
            // order does not remove its signatures through this model. TaxAmount is a double.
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

            // LocalId is the key; ServerId is an ordinary non-key Guid column. SignatureId is
            // nullable, so a detail row may exist without a signature. Amount is decimal, while
            // Quantity and UnitPrice are double.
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

                    // Nullable foreign key for the optional Signature relationship further down,
                    // which sets no delete behavior.
                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Type");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<double>("UnitPrice");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureDetail");
                });

            // Keyed by LocalId like SignatureDetail, and tied to Signature through an optional,
            // nullable SignatureId. It fills the Signature's Notes collection.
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

            // Site is keyed by SiteCode, with decimal coordinates like Job. WorkOrder links to it
            // optionally through SiteCode.
            modelBuilder.Entity("IxroTra.Models.Site", b =>
                {
                    b.Property<string>("SiteCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("ContactName");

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

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("SiteCode");

                    b.ToTable("Site");
                });

            // Status is keyed by a single char. WorkOrder's StatusCode is a nullable char that
            // refers to this key, so a work order may have no status.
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

            // SyncInfo is keyed by the SyncKey string. LastSyncDate is a nullable DateTimeOffset,
            // so it keeps the offset and may be empty.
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

            // Technician and its subtype TechnicianDetail share one hierarchy, told apart by the
            // Discriminator column.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Required, so every row must state which type in the hierarchy it holds.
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

                    // Base Technician rows store 'Technician' in Discriminator; TechnicianDetail
                    // sets its own value further down.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // The key pairs a cost center with a technician code. The relationship further down
            // ties the code to Profile rather than Technician, so deleting a profile removes its
            // cost center rows.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

            // Vendor is keyed by VendorCode. Its CostCenters collection is filled from
            // VendorCostCenter rows.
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

            // Same shape as CustomerCostCenter: a composite key leading with CostCenterCode, an
            // index on VendorCode for the foreign key, and a cascade from Vendor declared further
            // down.
            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("VendorCode");

                    b.HasKey("CostCenterCode", "VendorCode");

                    b.HasIndex("VendorCode");

                    b.ToTable("VendorCostCenter");
                });

            // Warehouse rows go to the Warehouses table. Item's relationship cascades from here;
            // Material's does not.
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

            // WorkOrder is the principal for Assignment, Document, Material, Note, OtherCharge and
            // PurchaseOrder, each of which cascades from it. Its own links to Customer, Job, Site,
            // Status and Phase are all optional.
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

                    // Nullable char, matching Status's char key, so the status link is optional.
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

                    // Matches Phase's key order (CostTypeCode, PhaseCode, JobCode) and serves the
                    // three-column foreign key declared further down.
                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

            // WorkOrderType is keyed by TypeCode. WorkOrder's TypeCode column has no relationship
            // to it here.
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

            // TechnicianDetail derives from Technician and adds three columns. Profile's
            // relationship targets this subtype, not the base.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Rows of this type store 'TechnicianDetail' in the Discriminator column
                    // declared on Technician.
                    b.HasDiscriminator()
                        .HasValue("TechnicianDetail");
                });

            // Both relationships cascade, so deleting either the technician or the work order
            // removes the assignment. The work order side fills WorkOrder's Assignments
            // collection; the technician side has no collection.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // No navigation is named on CustomerCostCenter, so it only fills Customer's
            // CostCenters collection. Deleting a customer deletes its cost center rows.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascade: deleting a warehouse deletes every WarehouseItems row keyed to it.
            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional link, since TechnicianCode is a nullable string here. No delete behavior is
            // set, so EF Core's default for an optional relationship applies.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            // The Warehouse link is optional and sets no delete behavior, unlike Item's cascade.
            // The WorkOrder link is required and cascades.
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

            // The item link is optional and sets no delete behavior; the table Up builds carries
            // Restrict on it. The WorkOrder link cascades, matching Up.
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

            // Cascade: deleting a TechnicianDetail row deletes its profile. Through
            // TechnicianCostCenter's cascade, that also removes the profile's cost center rows.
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

            // Cascade: deleting a purchase order deletes its items. Because deleting a work order
            // also cascades to its purchase orders, removing a work order removes their items as
            // well.
            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    b.HasOne("IxroTra.Models.PurchaseOrder", "PurchaseOrder")
                        .WithMany("Items")
                        .HasForeignKey("PurchaseOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional, since SignatureId is nullable, and no delete behavior is set. The rows
            // fill Signature's SignatureDetails collection.
            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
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
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Vendor")
                        .WithMany("CostCenters")
                        .HasForeignKey("VendorCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // All five links are optional and none sets a delete behavior, so deleting a customer,
            // job, site, status or phase is not declared to cascade into work orders.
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

                    // The three-column key must match a Phase row in key order. Example:
                    // CostTypeCode 'L', PhaseCode '100', JobCode 'J1' refers to the Phase keyed
                    // ('L', '100', 'J1'). If any of the three is null, the work order refers to no
                    // phase.
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });
#pragma warning restore 612, 618
        }
    }
}
