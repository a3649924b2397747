/*
 * Adds a nullable text column named Region to the Enterprise table and records the full model the
 * database is expected to match once that change is applied. EF Core's migrations runner finds the
 * class through its attributes, calls Up when applying it and Down when reverting it, and reads
 * BuildTargetModel for the schema state it leaves behind. Up and Down are exact inverses: one adds
 * the column and the other drops it. The target model names every entity, column, key, index and
 * relationship by string, so it stays fixed even if the model classes later change.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Binds the migration to DatabaseContext, so tooling only applies it for that context. The id
    /// in the Migration attribute orders it against other migrations and is the value EF Core
    /// writes into its migrations history table once Up succeeds.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20191001072550_addenterpriseregion")]
    public class addenterpriseregion : Migration
    {
        /// <summary>
        /// Because the column is nullable, existing Enterprise rows simply get NULL for Region. No
        /// default value is needed, and the add succeeds on a table that already holds data. No
        /// column type is given, so the provider picks its store type for string.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "Region",
                table: "Enterprise",
                nullable: true);
        }

        /// <summary>
        /// Drops the column Up added. Any Region values stored since then are lost and are not
        /// restored by re-running Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Region",
                table: "Enterprise");
        }

        /// <summary>
        /// Describes the schema as it stands after Up. The Enterprise entity below must keep the
        /// Region property, or this model would disagree with what Up does to the database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Adds a model-level annotation only. It creates or changes no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // The primary key is composite (Id plus TechnicianCode), and Id is not marked as
            // generated on add. Both parts must therefore be set before insert, and the same Id
            // may appear once per technician. The two indexes back the foreign keys declared in
            // the relationship section further down.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    // HasSendError, IsPendingSend, IsPendingDelete, SyncErrorCode and the other
                    // flags here recur as ordinary columns on most entities. Each table gets its
                    // own copy because every entity is mapped on its own.
                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDone");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("SaveRecord");

                    b.Property<System.DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<System.Guid?>("WorkOrderId");

                    // Listing TechnicianCode in the key also makes the key non-nullable. That is
                    // why the Technician relationship below is required rather than optional.
                    b.HasKey("Id", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // Rows are identified by RateCode alone. CompanyCode is a plain column, so two
            // companies cannot hold the same RateCode.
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

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<string>("RateDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("RateCode");

                    b.ToTable("BillingCode");
                });

            // Keyed by CustomerCode. WorkOrder.CustomerCode points here through the relationship
            // declared near the end.
            modelBuilder.Entity("IxroTra.Models.Customer", b =>
                {
                    b.Property<string>("CustomerCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CustomerName");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<string>("Phone");

                    b.Property<string>("SendErrorText");

                    b.Property<string>("State");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            // WorkOrderId is a non-nullable Guid, but no relationship is declared for Document.
            // The database therefore has no foreign key or index on it and does not check that the
            // work order exists.
            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreationDateTime");

                    b.Property<string>("Description");

                    b.Property<string>("Filename");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<System.Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.ToTable("Document");
                });

            // The int Id is generated on add, so the store assigns it when a row is inserted.
            modelBuilder.Entity("IxroTra.Models.Enterprise", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<string>("Name");

                    // Must match the column Up creates. A string property without IsRequired maps
                    // to a nullable column, which agrees with nullable: true in Up.
                    b.Property<string>("Region");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("Id");

                    b.ToTable("Enterprise");
                });

            // Carries the same technician and work-order columns as Assignment, but keyed by a
            // single generated Guid. One technician can therefore have any number of Labor rows
            // per work order.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    // Latitude, Longitude and Accuracy are doubles here, while Site stores its
                    // coordinates as decimals.
                    b.Property<double>("Accuracy");

                    b.Property<string>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    b.Property<System.DateTime?>("DateTimeIn");

                    b.Property<System.DateTime?>("DateTimeOut");

                    b.Property<string>("GeoLocationErrorMessage");

                    b.Property<bool>("HasSendError");

                    b.Property<double>("Hours");

                    b.Property<double>("HoursBilled");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsJob");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsTimekeeping");

                    b.Property<string>("JobCode");

                    b.Property<string>("JobSite");

                    b.Property<string>("LaborBillingCode");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<double>("Latitude");

                    b.Property<double>("Longitude");

                    b.Property<string>("PayType");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<string>("PhaseMask");

                    b.Property<string>("PriceType");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedToPayroll");

                    // WorkDate is a non-nullable DateTime, while DateTimeIn and DateTimeOut are
                    // nullable. A row can exist with a work date but no recorded in or out time.
                    b.Property<System.DateTime>("WorkDate");

                    b.Property<System.Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    // The table name differs from the entity name. SQL written against this table
                    // must use Labors, not Labor.
                    b.ToTable("Labors");
                });

            // The key column is NoteId rather than Id. As with Document, WorkOrderId has no
            // declared relationship and no index.
            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    b.Property<System.Guid>("NoteId")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<string>("NoteCategory");

                    b.Property<string>("NoteRichText");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<System.Guid>("WorkOrderId");

                    b.HasKey("NoteId");

                    b.ToTable("Note");
                });

            // WoTimeSelectable and NonWoTimeSelectable are stored as two separate booleans, so a
            // pay type may have both, either or neither set.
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

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<bool>("NonWoTimeSelectable");

                    b.Property<string>("PayTypeDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("WoTimeSelectable");

                    b.HasKey("PayTypeCode");

                    b.ToTable("PayType");
                });

            // Only JobCode forms the key. Two rows with the same JobCode but different PhaseCode
            // or CostTypeCode cannot both be stored. WorkOrder refers to a phase through
            // PhaseJobCode, which matches this key.
            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("Status");

                    // WageRateLevel is a decimal, and its precision and scale are left to the
                    // provider.
                    b.Property<decimal>("WageRateLevel");

                    b.HasKey("JobCode");

                    b.ToTable("Phase");
                });

            // TechnicianCode is both the primary key and the foreign key to Technician. This
            // allows at most one Profile per technician, and the code must be supplied because it
            // is not generated.
            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    b.Property<string>("TechnicianCode");

                    b.Property<string>("Authorities");

                    b.Property<string>("DefaultCompanyCode");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
                });

            // Unlike most entities, Site carries none of the sync or delete flag columns.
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

            // The key is a single char. WorkOrder.StatusCode is a nullable char so that it can
            // reference this key while still allowing a work order with no status.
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

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<bool>("Selectable");

                    b.Property<string>("SendErrorText");

                    b.Property<string>("StatusCodeDescription");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("StatusCode");

                    b.ToTable("Status");
                });

            // SyncInfo has no relationship to any other entity. UserId is a plain Guid column with
            // no index.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<System.DateTimeOffset?>("LastSyncDate");

                    b.Property<System.DateTimeOffset?>("LastUpdatedDate");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<System.Guid>("UserId");

                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            // Technician is the principal for Assignment, Labor and Profile, and all of them
            // reference TechnicianCode.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");
                });

            // Besides its own key, WorkOrder indexes four columns. Each one is the foreign key of
            // one of the optional relationships declared at the end.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AssignedToWorkOrder");

                    b.Property<bool>("BlankPriceType");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ContactName");

                    b.Property<string>("ContactPhone");

                    b.Property<string>("CustomerCode");

                    b.Property<string>("Description");

                    b.Property<bool>("Excluded");

                    b.Property<bool>("FixedPriceType");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    // JobSiteId is a plain string with no relationship. Site is linked through
                    // SiteCode instead.
                    b.Property<string>("JobSiteId");

                    b.Property<bool>("JobWorkOrder");

                    b.Property<System.DateTime?>("LastModified");

                    b.Property<string>("PhaseJobCode");

                    b.Property<string>("PriceType");

                    b.Property<string>("PriorityCode");

                    b.Property<string>("PriorityColor");

                    b.Property<string>("PriorityDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<string>("SiteCode");

                    // Nullable, so a work order may have no status. The char type must stay in
                    // step with Status.StatusCode for the foreign key to match.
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

                    b.HasIndex("PhaseJobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    b.ToTable("WorkOrder");
                });

            // A second Entity call for the same name adds to the configuration already built above
            // it. Relationships are declared after all entities so every principal type already
            // exists when it is referenced.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Cascade means deleting a Technician row also deletes its Assignment rows.
                    // TechnicianCode is part of the key and cannot be nulled, so the relationship
                    // is required.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WorkOrderId is nullable here, so this relationship is optional. With no
                    // OnDelete given it takes EF Core's default for optional relationships, and
                    // the database does not cascade a work-order delete to its assignments.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId");
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // Labor.TechnicianCode is a nullable string, so this link is optional and has
                    // no cascade. A labor row may have no technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");

                    // No navigation property is named on the Labor side; only WorkOrder.Labors
                    // exposes the link. WorkOrderId is a non-nullable Guid, which makes the
                    // relationship required and the cascade applies. For example, deleting a work
                    // order with three labor rows removes all three.
                    b.HasOne("IxroTra.Models.WorkOrder")
                        .WithMany("Labors")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // Because the foreign key is also Profile's primary key, cascading here
                    // removes the single profile belonging to a deleted technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // All four foreign keys below are nullable (strings and a nullable char), so each
            // relationship is optional. None sets OnDelete, so deleting a customer, phase, site or
            // status is not cascaded to work orders.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    // PhaseJobCode matches Phase's single-column JobCode key. Because that key
                    // ignores PhaseCode, a work order can point only at a job, not at a specific
                    // phase within it.
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("PhaseJobCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");
                });
        }
    }
}
