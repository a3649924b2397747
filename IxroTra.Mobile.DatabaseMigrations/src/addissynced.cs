/*
 * Adds a non-nullable IsSynced flag, defaulting to false, to the WorkOrder, Note and Labors
 * tables, and removes those same three columns when rolled back. Up and Down are exact mirrors, so
 * applying and then reverting leaves those tables as they were. BuildTargetModel takes no part in
 * either step. It describes every entity, key, index and relationship as the model stands once Up
 * has run, and EF Core's migrations machinery reads that picture of the model rather than the live
 * database. The first block of Entity calls defines columns, keys and indexes, and a second block
 * of Entity calls on the same types then adds the relationships between them.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Binds this migration to DatabaseContext, so it is only picked up when migrations are run for
    /// that context type.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20191005070457_addissynced")]
    public class addissynced : Migration
    {
        /// <summary>
        /// Existing rows in all three tables get IsSynced = false, because nullable: false with a
        /// defaultValue fills the new column for rows already present. Without the default, adding
        /// a NOT NULL column to a table that already holds rows would have no value to give them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // WorkOrder rows get the flag here, matching the IsSynced property that
            // BuildTargetModel lists for the WorkOrder entity.
            migrationBuilder.AddColumn<bool>(
                name: "IsSynced",
                table: "WorkOrder",
                nullable: false,
                defaultValue: false);

            // Note is addressed by its table name, which here happens to match the entity name.
            migrationBuilder.AddColumn<bool>(
                name: "IsSynced",
                table: "Note",
                nullable: false,
                defaultValue: false);

            // The table is Labors, plural, because the Labor entity is mapped with
            // ToTable("Labors"), so the plural name is required.
            migrationBuilder.AddColumn<bool>(
                name: "IsSynced",
                table: "Labors",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up by dropping the same three columns; any sync state stored in them is lost
        /// and is not recovered by running Up again, which resets every row to false.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each drop names both column and table because the column name IsSynced is shared by
            // all three tables.
            migrationBuilder.DropColumn(
                name: "IsSynced",
                table: "WorkOrder");

            migrationBuilder.DropColumn(
                name: "IsSynced",
                table: "Note");

            migrationBuilder.DropColumn(
                name: "IsSynced",
                table: "Labors");
        }

        /// <summary>
        /// Rebuilds the whole entity model by string type names instead of CLR types, so the
        /// snapshot stays valid even if the model classes are later renamed or changed.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // Assignment has a composite key of Id plus TechnicianCode, so the same Id may appear
            // once per technician. Id has no ValueGeneratedOnAdd, so callers must set it before
            // saving.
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

                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid?>("WorkOrderId");

                    // The array overload is needed for a key made of more than one property; the
                    // property order here is the key's column order.
                    b.HasKey(new[] { "Id", "TechnicianCode" });

                    // TechnicianCode is already the second column of the composite key, but it
                    // gets its own index so lookups by technician alone can use one.
                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // RateCode is both the key and marked ValueGeneratedOnAdd. The same pattern repeats
            // for the other string- and char-keyed lookup entities below.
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

                    b.Property<string>("State");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            // Document already declares IsSynced in this model, yet Up adds no column to the
            // Document table, so this migration relies on that column already existing.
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

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // Document carries a non-nullable WorkOrderId, but no relationship for it is
                    // declared anywhere in this model. That means no foreign key or index is
                    // described for it.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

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

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("Id");

                    b.ToTable("Enterprise");
                });

            // Labor is the richest entity. It mixes time entry (DateTimeIn/Out, Hours,
            // HoursBilled, WorkDate), billing codes and a GPS fix (Latitude, Longitude, Accuracy)
            // in one row.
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

                    // This property corresponds to the column added to Labors in Up.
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

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedToPayroll");

                    b.Property<DateTime>("WorkDate");

                    // WorkOrderId is a non-nullable Guid, which makes the relationship to
                    // WorkOrder declared further down required.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    // The plural table name differs from the entity name; any raw SQL against this
                    // entity must use Labors.
                    b.ToTable("Labors");
                });

            // Note's key is named NoteId rather than Id, and it is generated on add like the other
            // Guid keys.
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

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // As with Document, no relationship is configured for this WorkOrderId, so
                    // only Labor and Assignment are tied to WorkOrder in this model.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("NoteId");

                    b.ToTable("Note");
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

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("WoTimeSelectable");

                    b.HasKey("PayTypeCode");

                    b.ToTable("PayType");
                });

            // Phase is keyed by JobCode alone, so two phases sharing a JobCode cannot coexist even
            // if their PhaseCode differs. WorkOrder points to it through PhaseJobCode.
            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("Status");

                    b.Property<decimal>("WageRateLevel");

                    b.HasKey("JobCode");

                    b.ToTable("Phase");
                });

            // Profile's key, TechnicianCode, is also the foreign key to Technician configured
            // later. Since a key can't repeat, each technician has at most one profile even though
            // the relationship is written WithMany.
            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    b.Property<string>("TechnicianCode");

                    b.Property<string>("Authorities");

                    b.Property<string>("DefaultCompanyCode");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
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

            // Status uses a single char as its key, so WorkOrder.StatusCode is declared as char?
            // to match it as a nullable foreign key.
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

                    b.Property<string>("StatusCodeDescription");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("StatusCode");

                    b.ToTable("Status");
                });

            // SyncInfo is keyed by a string SyncKey and holds nullable offset timestamps for the
            // last sync and update. It is not linked to any other entity in this model.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTimeOffset?>("LastSyncDate");

                    b.Property<DateTimeOffset?>("LastUpdatedDate");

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

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");
                });

            // WorkOrder's string and char foreign keys (CustomerCode, PhaseJobCode, SiteCode,
            // StatusCode) are all nullable, so a work order may exist without any of those
            // lookups.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.Property<Guid>("Id")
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

                    // This property matches the IsSynced column added to WorkOrder in Up.
                    b.Property<bool>("IsSynced");

                    b.Property<string>("JobSiteId");

                    b.Property<bool>("JobWorkOrder");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("PhaseJobCode");

                    b.Property<string>("PriceType");

                    b.Property<string>("PriorityCode");

                    b.Property<string>("PriorityColor");

                    b.Property<string>("PriorityDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<string>("SiteCode");

                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    // Each index below covers one foreign key column from the relationships
                    // declared at the end, so joins to Customer, Phase, Site and Status can use an
                    // index.
                    b.HasKey("Id");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("PhaseJobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    b.ToTable("WorkOrder");
                });

            // Relationships are declared in a second pass, once every entity above has been
            // defined. These calls add navigations and foreign keys to the entities already built
            // rather than creating new ones.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Cascade means deleting a Technician also deletes that technician's
                    // Assignment rows. The cascade is required because TechnicianCode is part of
                    // Assignment's key and cannot be set to null.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given and WorkOrderId is a nullable Guid, so the link is
                    // optional. An assignment may exist without a work order, and WorkOrder
                    // exposes these rows through its Assignments collection.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId");
                });

            // Labor has two parents, Technician and WorkOrder, and the two are configured with
            // different delete behavior.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // The technician link is optional, since TechnicianCode is a nullable string,
                    // and has no explicit OnDelete.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");

                    // No navigation on Labor is named here, only WorkOrder's Labors collection.
                    // Cascade means deleting a WorkOrder also deletes every Labor row that
                    // references it.
                    b.HasOne("IxroTra.Models.WorkOrder")
                        .WithMany("Labors")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Profile's only relationship reuses its primary key column as the foreign key.
            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // Deleting a Technician cascades to that technician's Profile. The same key
                    // column serves as both Profile's identity and its link to Technician, so it
                    // cannot be cleared to null instead.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Each lookup below is an optional reference with no inverse collection on the
            // principal, so Customer, Phase, Site and Status do not list their work orders.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // CustomerCode is matched against Customer's string key. A null code leaves
                    // the work order with no customer.
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("PhaseJobCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    // The char? foreign key pairs with Status's char key; a null StatusCode means
                    // no status is attached.
                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");
                });
#pragma warning restore 612, 618
        }
    }
}
