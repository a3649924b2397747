/*
 * Adds the columns for a TechnicianDetail subtype to the existing Technician table, so both types
 * share that one table and a Discriminator column tells their rows apart. Up adds the
 * discriminator and three nullable detail columns, and Down drops the same four. BuildTargetModel
 * rebuilds the whole entity model as it stands after Up: first every entity with its properties,
 * keys, indexes and tables, then, in a second pass, the relationships between them. EF Core reads
 * that model from the migration rather than from the live DatabaseContext, so it must match the
 * schema Up produces.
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
    /// The attributes bind this migration to DatabaseContext and give it the id that EF Core orders
    /// by and records in its history table once applied, so changing the id makes an already
    /// migrated database treat this migration as pending again.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20191014124013_laborbillcode")]
    public class laborbillcode : Migration
    {
        /// <summary>
        /// Only columns are added and no rows are rewritten beyond the default fill, so every
        /// existing Technician row keeps its other values and simply gains three empty detail
        /// columns.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {

			// Existing rows get "Technician" as their discriminator because the column is NOT
			// NULL. Those rows therefore load as plain Technician rows in type-filtered queries
			// until their discriminator is changed.
			migrationBuilder.AddColumn<string>(
				name: "Discriminator",
				table: "Technician",
				nullable: false,
				defaultValue: "Technician");
			
			// The model declares AllWareHouseFlag as a non-nullable bool, yet the column accepts
			// NULL: in a single table shared by a hierarchy, plain Technician rows have no value
			// for subtype properties.
			migrationBuilder.AddColumn<bool>(
				name: "AllWareHouseFlag",
				table: "Technician",
				nullable: true);
			
			// Existing rows receive NULL here, so no technician has a default labor bill code
			// until one is written.
			migrationBuilder.AddColumn<string>(
				name: "DefaultLaborBillCode",
				table: "Technician",
				nullable: true);
			
			// Nullable for the same reason as the two columns above, since base Technician rows
			// store nothing here.
			migrationBuilder.AddColumn<string>(
				name: "WarehouseCode",
				table: "Technician",
				nullable: true);
        }

        /// <summary>
        /// Down reverses Up column for column; whatever the four columns hold is lost, and no index
        /// or key in the model refers to them, so they drop in any order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
			// This removes the only record of which rows were TechnicianDetail; if Up runs again
			// afterwards, every row comes back as "Technician".
			migrationBuilder.DropColumn(
				name: "Discriminator",
				table: "Technician"
			);
			
			migrationBuilder.DropColumn(
				name: "AllWareHouseFlag",
				table: "Technician"
			);
			
			migrationBuilder.DropColumn(
				name: "DefaultLaborBillCode",
				table: "Technician"
			);
			
			migrationBuilder.DropColumn(
				name: "WarehouseCode",
				table: "Technician"
			);
        }

        /// <summary>
        /// Entities here are named by string rather than by CLR type, so this model does not change
        /// when the model classes change later.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Only an annotation naming the tooling version; it creates no schema element.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // Id carries no value generation, so the caller must set both key parts before saving.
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

                    // The key is the pair, so one Id may appear once per technician code.
                    b.HasKey("Id", "TechnicianCode");

                    // The composite key's index leads with Id, so this separate index serves
                    // lookups and cascade deletes by technician alone.
                    b.HasIndex("TechnicianCode");

                    // WorkOrderId is a nullable Guid, so an assignment may exist without a work
                    // order.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
                {
                    b.Property<string>("RateCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // This group of send-error, pending, delete and sync-error columns recurs on
                    // most entities below; Phase and Site carry none of it, and Profile and
                    // SyncInfo only part of it.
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

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // For a Guid key marked generated on add, EF Core supplies a new Guid on the
                    // client when the key is left empty at insert.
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

                    // A plain column here: no relationship or index uses it in this model, so the
                    // database keeps no foreign key for it and deleting a work order does not
                    // cascade to documents.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.ToTable("Document");
                });

            modelBuilder.Entity("IxroTra.Models.Enterprise", b =>
                {
                    // An int key generated on add gets its value from the store at insert, so it
                    // is unknown until SaveChanges runs.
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

            // This entity maps to the table "Labors", not a table named after the entity, so raw
            // SQL must use that name.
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

                    // A free text column; no relationship ties it to BillingCode or to the
                    // Technician default bill code added above.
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

                    // A non-nullable Guid makes the work order required, and with the cascade
                    // below, deleting a work order deletes its labor rows.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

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

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // Like Document, this column has no relationship or index in this model, so
                    // deleting a work order leaves notes in place.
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

                    // These two flags sit alongside each other as separate booleans, so one pay
                    // type can be selectable for both kinds of time.
                    b.Property<bool>("NonWoTimeSelectable");

                    b.Property<string>("PayTypeDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("WoTimeSelectable");

                    b.HasKey("PayTypeCode");

                    b.ToTable("PayType");
                });

            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    // The key is JobCode alone, so the table holds at most one Phase per job code;
                    // PhaseCode is an ordinary column, and WorkOrder reaches a phase through
                    // PhaseJobCode.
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

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // Not marked as generated because TechnicianCode is both the key and the
                    // foreign key to TechnicianDetail, which also limits each technician code to
                    // one profile.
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

            // Site has none of the sync flag columns, and it stores coordinates as decimal while
            // Labor stores them as double, so comparing the two needs a conversion.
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
                    // The key is a single char; WorkOrder refers to it through a nullable char of
                    // the same type.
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

            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    // Rows are found by the string SyncKey; UserId is neither part of the key nor
                    // indexed.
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

            // The base of the hierarchy: every Technician and TechnicianDetail row lives in the
            // Technician table.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Required here to match the NOT NULL column that Up adds.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");

                    // Rows whose Discriminator holds "Technician" load as Technician; this is the
                    // value Up gives all rows that existed before it ran.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // WorkOrder has four optional links, to Customer, Phase, Site and Status, each with
            // its own index further down.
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

                    // Nullable so a work order may have no status; the type must stay char to
                    // match the Status key.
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

            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    // The subtype inherits TechnicianCode as its key and declares none of its own.
                    b.HasBaseType("IxroTra.Models.Technician");

                    // Non-nullable in the model even though its column allows NULL, because only
                    // TechnicianDetail rows ever hold a value for it.
                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // With no argument, HasDiscriminator reuses the base type's Discriminator
                    // column; rows holding "TechnicianDetail" load as this subtype.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // Relationships are set in a second pass so that every target entity is already
            // declared when each HasOne names it.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // TechnicianCode is part of Assignment's key, so the link is required, and
                    // deleting a technician deletes that technician's assignments.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No delete behavior is set, so this optional link keeps EF Core's default for
                    // optional relationships instead of cascading.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId");
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // Optional and without a cascade, so deleting a technician does not delete
                    // labor rows through this link.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");

                    // No navigation is named on the Labor side; the link is reachable only through
                    // WorkOrder.Labors.
                    b.HasOne("IxroTra.Models.WorkOrder")
                        .WithMany("Labors")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // The principal is TechnicianDetail rather than Technician, so this navigation
                    // loads only rows whose Discriminator is "TechnicianDetail", and deleting such
                    // a technician deletes the profile.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // All four foreign keys are nullable and none sets a delete behavior, so removing a
            // customer, phase, site or status never cascades to work orders here.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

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
