/*
 * Adds a PayPeriod table to the local database schema of the mobile app and describes the whole
 * entity model as it stands once that table exists. Entity Framework Core runs Up to apply the
 * change and Down to reverse it. BuildTargetModel restates every entity, key, index and
 * relationship so the framework can compare the model against this migration. Up creates only
 * PayPeriod, so its columns and composite key must match the PayPeriod block in BuildTargetModel.
 * The order in which migrations are applied follows the id string in the Migration attribute.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Binds the migration to DatabaseContext and gives it the id that Entity Framework records in
    /// its history table. Once the migration has been applied, changing the id makes the framework
    /// treat it as new and try to create PayPeriod a second time.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20200205141515_addingpayperiod")]
    public class addingpayperiod : Migration
    {
        /// <summary>
        /// Creates one standalone table with no foreign keys, so it can run without depending on
        /// any other table. Running it against a database that already has PayPeriod fails, because
        /// CreateTable does not check whether the table already exists.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every bool and int column is declared non-nullable, so each row must carry a value
            // for them. The two modification timestamps and the three text columns may be null;
            // for example, a row that has never been sent can leave ServerLastModified empty.
            migrationBuilder.CreateTable(
                name: "PayPeriod",
                columns: table => new
                {
                    StartPayPeriodDateTime = table.Column<DateTime>(nullable: false),
                    EndPayPeriodDateTime = table.Column<DateTime>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is the pair of start and end times, in that order. Two periods that
                    // share a start but have different ends, such as a start at 08:00 with ends at
                    // 16:00 and 17:00, are both allowed. Inserting an identical pair a second time
                    // violates the key.
                    table.PrimaryKey("PK_PayPeriod", x => new { x.StartPayPeriodDateTime, x.EndPayPeriodDateTime });
                });
        }

        /// <summary>
        /// Reverses Up by removing the whole table, so every stored pay period row is lost. No
        /// other table refers to PayPeriod, so the drop does not depend on removing anything else
        /// first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "PayPeriod");
        }

        /// <summary>
        /// Describes the complete model as it stands after Up, using entity names written as
        /// strings rather than the model classes. That keeps the description fixed even if those
        /// classes change later. The entity blocks come first, and the relationships are added
        /// afterwards in a second set of Entity calls that extend the same entities.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which framework version described this model. This is metadata only and does
            // not add anything to the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // Assignment rows link a technician to a work order, and no key value is generated for
            // them, so the app must supply both Id and TechnicianCode.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    // The block from HasSendError through SyncErrorMessage holds sync-tracking
                    // state. Most synced entities in this model repeat these same columns with the
                    // same types. The bools and SyncErrorCode are non-nullable and default to
                    // false or 0. The timestamps and message texts are nullable, so null means
                    // nothing has been recorded yet.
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

                    // With a composite key, the framework does not generate values for Id by
                    // convention. That is why, unlike most Id properties here, it has no
                    // ValueGeneratedOnAdd.
                    b.HasKey("Id", "TechnicianCode");

                    // TechnicianCode is the second column of the key, so the key index cannot
                    // serve lookups by technician alone. This separate index covers the foreign
                    // key declared further down.
                    b.HasIndex("TechnicianCode");

                    // Indexes the foreign key to WorkOrder, so finding all assignments for one
                    // work order does not need a full scan.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // Billing codes are identified by RateCode alone. CompanyCode is stored but is not
            // part of the key, so two companies cannot share the same rate code.
            modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
                {
                    // Marks the string key as value-generated on add, the same way as the other
                    // single-column code keys in this model.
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

            // Customer holds address and contact text plus the usual sync-tracking columns, and is
            // keyed by CustomerCode only.
            modelBuilder.Entity("IxroTra.Models.Customer", b =>
                {
                    b.Property<string>("CustomerCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    // A non-nullable flag stored next to the cost center rows that point at this
                    // customer through CustomerCostCenter.
                    b.Property<bool>("AllCostCenterFlag");

                    b.Property<string>("City");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CustomerName");

                    b.Property<bool>("HasSendError");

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

            // A join-style table with no columns beyond its two-part key. A cost center can appear
            // once per customer.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    // The key order puts CostCenterCode first, so a lookup by CustomerCode cannot
                    // use the key index. The index below covers that case, which matches how the
                    // Customer relationship is declared.
                    b.HasKey("CostCenterCode", "CustomerCode");

                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            // Document rows belong to a work order, and their Guid key is generated on add, so new
            // rows do not need an Id set by hand.
            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreationDateTime");

                    b.Property<string>("Description");

                    b.Property<string>("Filename");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    // IsSynced is an extra flag on top of the shared sync columns. It appears here
                    // and on Labor, Note and WorkOrder, but not on every synced entity.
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

            // Enterprise is the only entity with an int key generated on add, so the database
            // hands out its Id values on insert.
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

            // Job has no sync-tracking columns and no relationships of its own. WorkOrder refers
            // to it through JobCode.
            modelBuilder.Entity("IxroTra.Models.Job", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("JobDescription");

                    // Job and Site store coordinates as decimal, while Labor stores them as
                    // double. Any code that copies between the two types has to convert.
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

            // Labor rows record time worked against a work order, with clock-in and clock-out
            // times, hours, pay and billing codes, and a captured location.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<double>("Accuracy");

                    b.Property<string>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    // Both timestamps are nullable, so an open entry can have a time in and no
                    // time out. The TimeInEmpty and TimeOutEmpty flags further down are stored as
                    // separate non-nullable columns.
                    b.Property<DateTime?>("DateTimeIn");

                    b.Property<DateTime?>("DateTimeOut");

                    b.Property<string>("GeoLocationErrorMessage");

                    b.Property<bool>("HasSendError");

                    // Hours and HoursBilled are separate non-nullable doubles, so hours billed can
                    // differ from hours recorded.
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

                    // Latitude, Longitude and Accuracy are non-nullable doubles that default to 0.
                    // GeoLocationErrorMessage is a separate nullable text column.
                    b.Property<double>("Latitude");

                    b.Property<double>("Longitude");

                    b.Property<string>("PayType");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<string>("PhaseMask");

                    b.Property<string>("PriceType");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedToPayroll");

                    b.Property<DateTime?>("WorkDate");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    // This entity maps to the plural table name Labors, while every other table
                    // here uses a singular name. Queries written by hand must use that name.
                    b.ToTable("Labors");
                });

            // Notes are keyed by NoteId rather than Id, and are tied to a work order through
            // WorkOrderId.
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

            // This block must match the table that Up creates: the same twelve columns and the
            // same two-part key.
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

                    // The order of the key columns here matches the order given to PrimaryKey in
                    // Up.
                    b.HasKey("StartPayPeriodDateTime", "EndPayPeriodDateTime");

                    b.ToTable("PayPeriod");
                });

            // Pay types carry two non-nullable selectability flags, one for work order time and
            // one for time outside work orders, each stored as its own column.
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

            // Phase has no sync columns. Its JobCode is a plain column with no relationship
            // declared, so no foreign key ties a phase to a job.
            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    b.Property<string>("PhaseCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    // Because no relationship is configured here, a phase can hold a JobCode that
                    // matches no Job row.
                    b.Property<string>("JobCode");

                    b.Property<string>("Status");

                    b.Property<decimal>("WageRateLevel");

                    b.HasKey("PhaseCode");

                    b.ToTable("Phase");
                });

            // Profile has a reduced set of sync columns, with no pending or send-error flags. Its
            // key is not value-generated because TechnicianCode is also its foreign key to
            // TechnicianDetail.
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

                    // Sharing the key with the foreign key means each technician code can have at
                    // most one profile row.
                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
                });

            // Site holds location and contact details, is keyed by SiteCode, and carries no sync
            // columns.
            modelBuilder.Entity("IxroTra.Models.Site", b =>
                {
                    b.Property<string>("SiteCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<decimal>("Latitude");

                    b.Property<decimal>("Longitude");

                    b.Property<string>("Phone");

                    b.Property<string>("SiteName");

                    b.Property<string>("State");

                    b.Property<string>("ZipCode");

                    b.HasKey("SiteCode");

                    b.ToTable("Site");
                });

            // Status uses a single char as its key, and WorkOrder's nullable char StatusCode
            // points at it.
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

            // SyncInfo rows are keyed by a string SyncKey and record when a sync last ran.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    // Unlike the DateTime modification columns, this timestamp is a nullable
                    // DateTimeOffset, so the stored value keeps its offset.
                    b.Property<DateTimeOffset?>("LastSyncDate");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("UserId");

                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            // Technician is the base of a hierarchy. The Discriminator column stores which type
            // each row belongs to.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // The discriminator is required, so every row must name its type. Rows of the
                    // base type store the value Technician.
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

                    // Declares the discriminator column and the value that marks base Technician
                    // rows. TechnicianDetail sets its own value below.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // Same layout as CustomerCostCenter: the two-part key starts with CostCenterCode, and
            // TechnicianCode gets its own index for the relationship to Profile.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

            // WorkOrder is the hub of the model. Assignments, documents, labor and notes point at
            // it, and it points at a customer, job, phase, site and status.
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

                    // StatusCode is a nullable char, so a work order may have no status. Its type
                    // has to match the char key on Status.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    // Alongside the Guid key, WorkOrderCode is a plain column with no unique
                    // index, so the code value alone is not enforced as unique.
                    b.HasKey("Id");

                    // Each of these indexes covers one of the five foreign keys configured at the
                    // end of the method.
                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("PhaseCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    b.ToTable("WorkOrder");
                });

            // TechnicianDetail extends Technician and adds warehouse and default billing fields.
            // Its rows carry the discriminator value TechnicianDetail.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    // Setting the base type makes TechnicianDetail inherit TechnicianCode as its
                    // key along with all of Technician's columns, so none are repeated here.
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Reuses the Discriminator property declared on Technician, and gives this
                    // type its own value so reads can tell the two kinds of row apart.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // These second Entity calls extend the entities declared above with their
            // relationships.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Cascade: deleting a technician also deletes every assignment that refers to
                    // that TechnicianCode.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a work order removes its assignments. WorkOrder reaches these rows
                    // through its Assignments collection.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // No navigation is named on the cost center side. Deleting a customer removes
                    // its rows from CustomerCostCenter, and the customer reaches them through
                    // CostCenters.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // Deleting a work order also removes its documents. WorkOrder has no
                    // collection for documents, so they are only reachable by query.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // No delete behavior is set, so the framework's default for an optional
                    // relationship applies. Labor rows are not removed when their technician is.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");

                    // Labor, unlike the technician link above, cascades from its work order.
                    // Deleting a work order deletes all of its labor rows, reachable through
                    // Labors.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Labors")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    // Deleting a work order also deletes its notes. As with documents, WorkOrder
                    // has no collection for notes.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // Profile points at TechnicianDetail rather than the base Technician, so only
                    // detail rows can own a profile. Deleting that technician removes the profile.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // Deleting a profile removes its cost center rows. That makes a chain:
                    // deleting a TechnicianDetail removes its profile and then the profile's
                    // TechnicianCostCenter rows.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // None of WorkOrder's five outgoing links sets a delete behavior, so deleting
                    // a customer, job, phase, site or status never deletes work orders.
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    b.HasOne("IxroTra.Models.Job", "Job")
                        .WithMany()
                        .HasForeignKey("JobCode");

                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("PhaseCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    // The char key on Status and the nullable char StatusCode here must stay the
                    // same type for this foreign key to hold.
                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");
                });
        }
    }
}
