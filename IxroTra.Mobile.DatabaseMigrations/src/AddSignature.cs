/*
 * Adds a Signature table and two child tables, SignatureDetail and SignatureNote, to the database
 * behind DatabaseContext. Each child links back to Signature through a nullable SignatureId, and
 * the database deletes child rows along with their Signature. Up creates the parent first, then
 * the children with their foreign keys, then an index on each child's SignatureId. Down drops the
 * children before the parent, because their foreign keys point at it. BuildTargetModel describes
 * the whole entity model as it stands once this migration is applied, and EF Core uses that
 * description as the baseline when it works out the next migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// DbContext ties this migration to DatabaseContext, so it is applied only for that context.
    /// The Migration id sets the order in which migrations run, and it is the value written to the
    /// migrations history table once the migration has been applied. Changing the id makes an
    /// applied migration look unapplied, so it would run again.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20200617153655_AddSignature")]
    public class AddSignature : Migration
    {
        /// <summary>
        /// Runs when the database moves forward past this migration. The order of the calls
        /// matters: both child tables declare foreign keys to Signature.Id, so Signature must exist
        /// before them, and the indexes come last, after the tables they cover.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id, the Guid, bool, int and double columns, and SignatureDateTime are declared
            // non-nullable, so every inserted row must supply them. The strings, LastModified,
            // ServerLastModified and PricingVisibility accept null. WorkOrderId is a plain column:
            // this migration gives it no foreign key and no index, so the database does not check
            // it against WorkOrder.
            migrationBuilder.CreateTable(
                name: "Signature",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Base64Signature = table.Column<string>(nullable: true),
                    CustomerEmails = table.Column<string>(nullable: true),
                    CustomerName = table.Column<string>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    PricingVisibility = table.Column<bool>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SignatureDateTime = table.Column<DateTime>(nullable: false),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TaxAmount = table.Column<double>(nullable: false),
                    WorkOrderId = table.Column<Guid>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Id alone is the key. Both child tables reference this column, so its name
                    // and Guid type must stay in step with their SignatureId columns.
                    table.PrimaryKey("PK_Signature", x => x.Id);
                });

            // This table is keyed by LocalId, not ServerId, so ServerId is non-null but not
            // unique: two detail rows may carry the same ServerId. Amount is a decimal while
            // Quantity and UnitPrice are doubles, and no constraint here computes Amount from them
            // or checks it against them.
            migrationBuilder.CreateTable(
                name: "SignatureDetail",
                columns: table => new
                {
                    LocalId = table.Column<Guid>(nullable: false),
                    Amount = table.Column<decimal>(nullable: false),
                    Date = table.Column<DateTime>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    EndTime = table.Column<DateTime>(nullable: true),
                    Quantity = table.Column<double>(nullable: false),
                    ServerId = table.Column<Guid>(nullable: false),
                    SignatureId = table.Column<Guid>(nullable: true),
                    StartTime = table.Column<DateTime>(nullable: true),
                    Type = table.Column<string>(nullable: true),
                    UnitPrice = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    // LocalId is the only key. Rows are told apart by it even when every other
                    // column matches.
                    table.PrimaryKey("PK_SignatureDetail", x => x.LocalId);
                    // SignatureId is nullable, so a detail row may have no parent signature. When
                    // it has one, the value must name an existing Signature.Id, and deleting that
                    // Signature row makes the database delete the detail row as well (Cascade).
                    table.ForeignKey(
                        name: "FK_SignatureDetail_Signature_SignatureId",
                        column: x => x.SignatureId,
                        principalTable: "Signature",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as SignatureDetail, used for notes: its own LocalId key and a nullable
            // SignatureId that points at Signature.Id.
            migrationBuilder.CreateTable(
                name: "SignatureNote",
                columns: table => new
                {
                    LocalId = table.Column<Guid>(nullable: false),
                    NoteCategory = table.Column<string>(nullable: true),
                    NoteRichText = table.Column<string>(nullable: true),
                    SignatureId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    // LocalId keys the note, independent of which signature it belongs to.
                    table.PrimaryKey("PK_SignatureNote", x => x.LocalId);
                    // Cascade here too, so deleting one Signature row removes both its detail rows
                    // and its note rows in the same delete.
                    table.ForeignKey(
                        name: "FK_SignatureNote_Signature_SignatureId",
                        column: x => x.SignatureId,
                        principalTable: "Signature",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign-key column, so fetching one signature's details, and the cascade
            // deletes that start from Signature, can use an index rather than read every detail
            // row.
            migrationBuilder.CreateIndex(
                name: "IX_SignatureDetail_SignatureId",
                table: "SignatureDetail",
                column: "SignatureId");

            // The matching index for notes, serving the same lookups and cascade deletes for
            // SignatureNote.
            migrationBuilder.CreateIndex(
                name: "IX_SignatureNote_SignatureId",
                table: "SignatureNote",
                column: "SignatureId");
        }

        /// <summary>
        /// Reverses Up. Dropping a table also drops its indexes, so the two CreateIndex calls in Up
        /// need no matching DropIndex here.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // SignatureDetail and SignatureNote go first because their foreign keys reference
            // Signature. Between the two children the order does not matter, since neither
            // references the other.
            migrationBuilder.DropTable(
                name: "SignatureDetail");

            migrationBuilder.DropTable(
                name: "SignatureNote");

            // Signature is dropped last, once no remaining table references it.
            migrationBuilder.DropTable(
                name: "Signature");
        }

        /// <summary>
        /// Describes every entity, key, index and relationship as they stand after this migration.
        /// Entities are named by string, not by CLR type, so this description stays fixed when the
        /// model classes change later. All the entity blocks come first, and the relationships
        /// follow in a second pass. Calling Entity again with a name already used adds to that
        /// entity's configuration instead of replacing it.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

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

                    // Unlike the other timestamps in this entity, ScheduledDateTime is a
                    // DateTimeOffset, so it stores an offset from UTC along with the time.
                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    // The key is the pair (Id, TechnicianCode). One Id may therefore repeat once
                    // for each technician: rows (X, "T1") and (X, "T2") can both exist, but a
                    // second (X, "T1") cannot.
                    b.HasKey("Id", "TechnicianCode");

                    // TechnicianCode is the second key column, so lookups by technician alone
                    // cannot follow the key's order. This index covers those lookups and the
                    // foreign key to Technician.
                    b.HasIndex("TechnicianCode");

                    // WorkOrderId gets its own index for the WorkOrder relationship, which is
                    // declared further down.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    // BackendVersion maps to a table named Version and is keyed by the Version
                    // string itself, so each distinct version string can be stored only once.
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

            modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
                {
                    b.Property<string>("RateCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // HasSendError, SendErrorText, SyncErrorCode, SyncErrorMessage, the IsDeleted,
                    // IsPendingDelete, IsPendingSend and IsSoftDelete flags, and the two
                    // modification times form a column set that most entities below repeat. Each
                    // entity declares it separately, so a change to that set has to be made entity
                    // by entity.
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

                    // Customers are identified by CustomerCode. WorkOrder and CustomerCostCenter
                    // both refer to a customer by this code.
                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    // Composite key with one row per (CostCenterCode, CustomerCode) pair. Listing
                    // the same cost centre twice for one customer is rejected, while one cost
                    // centre may appear under many customers.
                    b.HasKey("CostCenterCode", "CustomerCode");

                    // The key leads with CostCenterCode, so this separate index serves lookups by
                    // customer. The Customer relationship declared below finds a customer's cost
                    // centres that way.
                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // For a Guid key configured as ValueGeneratedOnAdd, EF Core assigns a new Guid
                    // when an entity is added while its key still holds Guid.Empty.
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

                    // Indexed for the cascade relationship to WorkOrder declared below.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Document");
                });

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

            modelBuilder.Entity("IxroTra.Models.Job", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("JobDescription");

                    // Latitude and Longitude are decimals here and on Site, but doubles on Labor.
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

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    // Accuracy, Latitude and Longitude sit beside GeoLocationErrorMessage, which
                    // holds the text of a failed location reading.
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

                    // TechnicianCode is the only indexed column in this entity. WorkOrderId and
                    // JobCode have no index and no relationship in this model.
                    b.HasIndex("TechnicianCode");

                    // The table name is Labors, not the entity's own name.
                    b.ToTable("Labors");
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

                    b.HasKey("NoteId");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Note");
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

                    // Keyed by the start and end times together, with no single-column id. Two
                    // periods that start at the same moment but end at different times are
                    // separate rows.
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

            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    b.Property<string>("CostTypeCode");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("JobCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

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

                    // The key order is (CostTypeCode, PhaseCode, JobCode). WorkOrder's composite
                    // foreign key below lists its columns in this same order.
                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    // The alternate key holds the same three columns in a different order. The
                    // primary key already makes that set of columns unique, so the alternate key
                    // admits exactly the same rows; what it adds is a unique constraint led by
                    // CostTypeCode and then JobCode.
                    b.HasAlternateKey("CostTypeCode", "JobCode", "PhaseCode");

                    b.ToTable("Phase");
                });

            modelBuilder.Entity("IxroTra.Models.PreTimeCard", b =>
                {
                    b.Property<string>("SystemId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    // Hours is a decimal here, while Labor stores its Hours as a double.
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

                    // The table name is PreTimeCards.
                    b.ToTable("PreTimeCards");
                });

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

                    // TechnicianCode is both the key and the foreign key to TechnicianDetail
                    // below, so each technician has at most one profile even though the
                    // relationship is declared WithMany. Profile has no IsPendingDelete,
                    // IsPendingSend, HasSendError or SendErrorText columns.
                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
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

                    // WorkOrderId has no relationship in this model, matching the plain column
                    // that Up creates.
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

                    b.Property<Guid>("ServerId");

                    // Guid? matches the nullable column created in Up. The relationship below
                    // makes this the foreign key to Signature.
                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Type");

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

                    // Nullable in the same way as SignatureDetail.SignatureId, and it serves as
                    // the foreign key for the Notes relationship.
                    b.Property<Guid?>("SignatureId");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureNote");
                });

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

            modelBuilder.Entity("IxroTra.Models.Status", b =>
                {
                    // The key is a single char. WorkOrder.StatusCode is a char? that points here,
                    // so a work order may have no status.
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

                    // LastSyncDate is a nullable DateTimeOffset, so a SyncInfo row can exist
                    // without any sync time recorded. Like Profile, SyncInfo has no pending or
                    // send-error columns.
                    b.Property<DateTimeOffset?>("LastSyncDate");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("UserId");

                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Technician and TechnicianDetail form one hierarchy. This required column
                    // records which type each row is, holding "Technician" or "TechnicianDetail"
                    // as set by the two HasValue calls.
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

                    // Rows whose Discriminator is "Technician" load as the base type.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    // One row per (CostCenterCode, TechnicianCode) pair.
                    b.HasKey("CostCenterCode", "TechnicianCode");

                    // An index on the second key column serves lookups by technician, as with
                    // CustomerCostCenter, including the Profile relationship below.
                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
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

                    // StatusCode is a char?, so it may be null. Its type matches Status's char
                    // key.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    // This index covers the Phase foreign key and uses the same column order as
                    // Phase's primary key.
                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    // Derives from Technician, inheriting its key, its columns and the
                    // discriminator, and adds the three columns below.
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Rows of this type hold "TechnicianDetail" in the Discriminator column.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Deleting a Technician deletes its assignments. Technician has no navigation
                    // named for this link.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WorkOrder exposes these rows as its Assignments collection, and deleting a
                    // work order deletes its assignments.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // No navigation is named on this side. Customer reaches these rows through
                    // CostCenters, and deleting a customer deletes them.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // Deleting a WorkOrder deletes its Document rows.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // No OnDelete is set, so this optional link keeps EF Core's default for
                    // optional relationships instead of cascading. Labor rows are not deleted
                    // along with their technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    // Deleting a WorkOrder deletes its Note rows, as it does for documents and
                    // assignments.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // The principal type is TechnicianDetail, not the base Technician. Deleting
                    // that technician deletes its profile, and the profile's delete in turn
                    // removes its TechnicianCostCenter rows.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    // Signature exposes these rows as SignatureDetails. Cascade here matches the
                    // foreign key that Up creates.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("SignatureDetails")
                        .HasForeignKey("SignatureId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    // Signature exposes these rows as Notes. Cascade again matches Up.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("Notes")
                        .HasForeignKey("SignatureId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // TechnicianCostCenter hangs off Profile through the shared TechnicianCode,
                    // not directly off Technician. It therefore sits at the end of the delete
                    // chain from TechnicianDetail to Profile to these rows.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // None of the five links in this block sets OnDelete. Deleting a customer,
                    // job, site, status or phase therefore does not cascade to work orders.
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    // JobCode serves both this link to Job and, together with CostTypeCode and
                    // PhaseCode, the Phase link below. A single value must satisfy both
                    // relationships.
                    b.HasOne("IxroTra.Models.Job", "Job")
                        .WithMany()
                        .HasForeignKey("JobCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");

                    // The columns are listed in the same order as Phase's primary key, which this
                    // foreign key targets. They are nullable strings, so a work order with any of
                    // the three left null has no phase.
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });
#pragma warning restore 612, 618
        }
    }
}
