/*
 * Adds a required boolean column named ReleaseHold to the WorkOrder table and records the full
 * entity model as it stands once that column exists. Entity Framework Core runs Up when the
 * database moves forward past this migration and Down when it is rolled back below it.
 * BuildTargetModel is not run against the database; it rebuilds the model snapshot that the
 * migrations tooling compares with when later schema changes are produced. The snapshot first
 * declares every entity's columns, keys and indexes, then adds the relationships in later blocks
 * that reuse the same entity names.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

namespace IxroTra.Mobile.Database.Migrations
{
  /// <summary>
  /// Binds the migration to DatabaseContext, so it is only found and applied when migrations run
  /// for that context type.
  /// </summary>
  [DbContext(typeof(DatabaseContext))]
  [Migration("20191101140112_ReleaseOnHold")]
  public class ReleaseOnHold : Migration
  {
    /// <summary>
    /// Runs when the database is migrated up to or past this migration.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
      // The column is non-nullable, so existing WorkOrder rows need a value when it is added; the
      // default of false fills every existing row and any insert that does not set the column.
      migrationBuilder.AddColumn<bool>(
          name: "ReleaseHold",
          table: "WorkOrder",
          nullable: false,
          defaultValue: false);
    }

    /// <summary>
    /// Reverses Up when the database is migrated back below this migration, so the schema matches
    /// the previous step again.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
      // Dropping the column discards every stored ReleaseHold value; migrating up again restores
      // the column only with its default of false.
      migrationBuilder.DropColumn(
          name: "ReleaseHold",
          table: "WorkOrder");
    }

    /// <summary>
    /// Declares entities by their type-name strings rather than by CLR types, so the snapshot still
    /// describes the schema at this step even if the model classes change later.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
      // Records the Entity Framework Core version that produced this snapshot as model metadata;
      // it does not change the schema.
      modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

      // Each Entity block lists the columns of one table, then its key, its indexes and its table
      // name.
      modelBuilder.Entity("IxroTra.Models.Assignment", b =>
          {
            // Id is not marked ValueGeneratedOnAdd, so the inserting code must supply both halves
            // of the key.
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

            b.Property<Guid>("WorkOrderId");

            // The composite key lets the same Id appear once per TechnicianCode, so one assignment
            // id can cover several technicians.
            b.HasKey("Id", "TechnicianCode");

            // Both foreign-key columns are indexed here; they match the relationships configured
            // near the end of the method.
            b.HasIndex("TechnicianCode");

            b.HasIndex("WorkOrderId");

            b.ToTable("Assignment");
          });

      // BillingCode has no relationships in this model, so its rows stand alone and are found by
      // RateCode.
      modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
          {
            // A string key marked ValueGeneratedOnAdd still has to be unique per row, because it
            // is the only key column.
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

      modelBuilder.Entity("IxroTra.Models.Document", b =>
          {
            // A Guid key marked ValueGeneratedOnAdd gets a new Guid from Entity Framework on
            // insert when the entity still holds the default empty value.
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

            b.Property<Guid>("WorkOrderId");

            b.HasKey("Id");

            b.HasIndex("WorkOrderId");

            b.ToTable("Document");
          });

      modelBuilder.Entity("IxroTra.Models.Enterprise", b =>
          {
            // An int key marked ValueGeneratedOnAdd is left for the database to assign on insert,
            // so new Enterprise rows should not set it.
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

      // Labor links to both a technician and a work order, and each foreign key has an index
      // below.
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

            b.Property<string>("SendErrorText");

            b.Property<int>("SyncErrorCode");

            b.Property<string>("SyncErrorMessage");

            b.Property<string>("TechnicianCode");

            b.Property<bool>("TimeInEmpty");

            b.Property<bool>("TimeOutEmpty");

            b.Property<bool>("UpdatedToPayroll");

            b.Property<DateTime>("WorkDate");

            b.Property<Guid>("WorkOrderId");

            b.HasKey("Id");

            b.HasIndex("TechnicianCode");

            b.HasIndex("WorkOrderId");

            // The table name here is Labors, which differs from the entity name, so raw SQL must
            // use this name.
            b.ToTable("Labors");
          });

      modelBuilder.Entity("IxroTra.Models.Note", b =>
          {
            // Note's key column is NoteId rather than Id, so queries against the table must use
            // that name.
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

            b.Property<Guid>("WorkOrderId");

            b.HasKey("NoteId");

            b.HasIndex("WorkOrderId");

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

      // Phase is keyed by JobCode alone, so two rows cannot share a job code even if their
      // PhaseCode values differ.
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

            // WorkOrder reaches this key through its PhaseJobCode column.
            b.HasKey("JobCode");

            b.ToTable("Phase");
          });

      // Profile's TechnicianCode is not generated; it comes from the technician the profile
      // belongs to.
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

            // Because TechnicianCode is both the key and the foreign key to TechnicianDetail, each
            // technician row can have at most one Profile.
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

      modelBuilder.Entity("IxroTra.Models.Status", b =>
          {
            // The key is a single char, and WorkOrder.StatusCode is a nullable char so that it can
            // match it.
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

      // SyncInfo has no relationships; its rows are found by SyncKey, and UserId is stored as a
      // plain Guid with no foreign key.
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

      // Technician is the base type of TechnicianDetail, declared further down, and uses a
      // discriminator column to tell the two types apart.
      modelBuilder.Entity("IxroTra.Models.Technician", b =>
          {
            b.Property<string>("TechnicianCode")
                      .ValueGeneratedOnAdd();

            b.Property<string>("CompanyCode");

            // The discriminator is required, so every technician row must carry a type name;
            // Entity Framework sets it from the entity's type on insert.
            b.Property<string>("Discriminator")
                      .IsRequired();

            b.Property<string>("TechnicianName");

            b.Property<string>("TechnicianStatus");

            b.HasKey("TechnicianCode");

            b.ToTable("Technician");

            // Plain Technician rows store the value Technician in the discriminator column.
            b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
          });

      // WorkOrder is the parent of assignments, documents, labor and notes, and it points to a
      // customer, phase, site and status.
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

            // This entry matches the column that Up adds, so the snapshot and the schema agree
            // after the migration.
            b.Property<bool>("ReleaseHold");

            b.Property<string>("SendErrorText");

            b.Property<string>("SiteCode");

            // Nullable because a work order may have no status, which makes the Status
            // relationship below optional.
            b.Property<char?>("StatusCode");

            b.Property<string>("StatusFlag");

            b.Property<string>("SummaryNote");

            b.Property<int>("SyncErrorCode");

            b.Property<string>("SyncErrorMessage");

            b.Property<bool>("UpdateCustomer");

            b.Property<bool>("UpdateStatus");

            b.Property<string>("WorkOrderCode");

            // All four foreign-key columns below have their own index, matching the four optional
            // relationships set up at the end.
            b.HasKey("Id");

            b.HasIndex("CustomerCode");

            b.HasIndex("PhaseJobCode");

            b.HasIndex("SiteCode");

            b.HasIndex("StatusCode");

            b.ToTable("WorkOrder");
          });

      // Declared after the base type it extends, so Technician already exists when HasBaseType
      // refers to it.
      modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
          {
            // HasBaseType makes TechnicianDetail inherit Technician's key and discriminator, so it
            // declares only its extra columns.
            b.HasBaseType("IxroTra.Models.Technician");

            b.Property<bool>("AllWareHouseFlag");

            b.Property<string>("DefaultLaborBillCode");

            b.Property<string>("WarehouseCode");

            b.ToTable("TechnicianDetail");

            // TechnicianDetail rows are told apart from plain Technician rows by this
            // discriminator value.
            b.HasDiscriminator().HasValue("TechnicianDetail");
          });

      // This block repeats the Assignment entity name to add relationships to the type declared
      // above, after every target type has been declared.
      modelBuilder.Entity("IxroTra.Models.Assignment", b =>
          {
            // Cascade means that deleting a technician also deletes that technician's assignment
            // rows, and the same applies to a work order through the next relationship.
            b.HasOne("IxroTra.Models.Technician", "Technician")
                      .WithMany()
                      .HasForeignKey("TechnicianCode")
                      .OnDelete(DeleteBehavior.Cascade);

            // WithMany names the collection Assignments on WorkOrder, so assignments can be
            // reached from a work order as well as the other way round.
            b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                      .WithMany("Assignments")
                      .HasForeignKey("WorkOrderId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      modelBuilder.Entity("IxroTra.Models.Document", b =>
          {
            // Documents and notes use an unnamed WithMany, so WorkOrder has no collection property
            // for them, but deleting a work order still cascades to them.
            b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                      .WithMany()
                      .HasForeignKey("WorkOrderId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      modelBuilder.Entity("IxroTra.Models.Labor", b =>
          {
            // No OnDelete is given, so this optional link falls back to the convention default and
            // deleting a technician does not cascade to labor rows.
            b.HasOne("IxroTra.Models.Technician", "Technician")
                      .WithMany()
                      .HasForeignKey("TechnicianCode");

            // Unlike the technician link, this one cascades, so deleting a work order removes its
            // labor rows, which are reachable through the Labors collection.
            b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                      .WithMany("Labors")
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

      modelBuilder.Entity("IxroTra.Models.Profile", b =>
          {
            // The profile points to TechnicianDetail rather than to the base Technician, and
            // deleting that technician row cascades to its profile.
            b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                      .WithMany()
                      .HasForeignKey("TechnicianCode")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Each of the four links from WorkOrder is optional, since the foreign-key columns are
      // nullable, and none sets OnDelete, so deleting a customer, phase, site or status does not
      // cascade to work orders.
      modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
          {
            b.HasOne("IxroTra.Models.Customer", "Customer")
                      .WithMany()
                      .HasForeignKey("CustomerCode");

            // The foreign key PhaseJobCode refers to Phase's key JobCode, and the two differ in
            // name only.
            b.HasOne("IxroTra.Models.Phase", "Phase")
                      .WithMany()
                      .HasForeignKey("PhaseJobCode");

            b.HasOne("IxroTra.Models.Site", "Site")
                      .WithMany()
                      .HasForeignKey("SiteCode");

            // This relationship joins the nullable char StatusCode on WorkOrder to the char key of
            // Status.
            b.HasOne("IxroTra.Models.Status", "Status")
                      .WithMany()
                      .HasForeignKey("StatusCode");
          });
    }
  }
}
