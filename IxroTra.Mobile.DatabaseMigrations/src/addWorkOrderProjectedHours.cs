/*
 * Adds two columns through Entity Framework Core, for the context `DatabaseContext`: a required
 * `double` `ProjectedHours` on `WorkOrder` and an optional `string` `StatusFlag` on `Status`.
 * `Down` drops the same two columns. `BuildTargetModel` describes the whole entity model as it
 * stands once `Up` has run, covering every entity, key, index, inheritance mapping and
 * relationship. The two column changes touch different tables and do not depend on each other, so
 * neither `Up` nor `Down` relies on the order of its calls.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations {
    /// <summary>
    /// The `DbContext` attribute binds this migration to `DatabaseContext`, so it is applied only
    /// for that context. The `Migration` id is the value stored in the migrations history table.
    /// Migrations are applied in ascending order of that id, so changing it would make this one
    /// look unapplied.
    /// </summary>
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(DatabaseContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20191121073601_addWorkOrderProjectedHours")]
    public class addWorkOrderProjectedHours : global::Microsoft.EntityFrameworkCore.Migrations.Migration {
        /// <summary>
        /// Runs when the database is migrated forward past this id; both operations change the
        /// schema only and copy no data.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder) {
            // The column is required, so the default is needed for rows that already exist: a
            // `WorkOrder` table holding three rows ends up with `ProjectedHours` equal to 0 in
            // each of them, rather than failing the not-null constraint.
            migrationBuilder.AddColumn<double>(
                name: "ProjectedHours",
                table: "WorkOrder",
                nullable: false,
                defaultValue: 0.0);

            // Being nullable, this column needs no default; every existing `Status` row reads NULL
            // for `StatusFlag` until something writes it.
            migrationBuilder.AddColumn<string>(
                name: "StatusFlag",
                table: "Status",
                nullable: true);
        }

        /// <summary>
        /// Reverses `Up` when migrating back below this id. Dropping a column discards its data, so
        /// rolling back and reapplying leaves `ProjectedHours` at 0.0 in every row, not at the
        /// values stored before.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) {
            migrationBuilder.DropColumn(
                name: "ProjectedHours",
                table: "WorkOrder");

            // Touches a different table from the drop above, so the two drops could run in either
            // order.
            migrationBuilder.DropColumn(
                name: "StatusFlag",
                table: "Status");
        }

        /// <summary>
        /// Every entity below must agree with the columns `Up` creates: `ProjectedHours` appears on
        /// `WorkOrder` as a non-nullable double and `StatusFlag` on `Status` as a string. Entities
        /// are declared first with their properties and keys, and their relationships are added
        /// further down in a second `Entity` call per type; the builder merges those calls into one
        /// entity.
        /// </summary>
        protected override void BuildTargetModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder) {
            // Records which Entity Framework Core build the model was described with.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // `Assignment` also has a `ProjectedHours` column, but `Up` does not add it, so that
            // column already existed before this migration. Its `Id` has no `ValueGeneratedOnAdd`,
            // unlike most keys here, so the code that inserts a row must set `Id`.
            modelBuilder.Entity("IxroTra.Models.Assignment", b => {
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

                b.Property<int>("SyncErrorCode");

                b.Property<string>("SyncErrorMessage");

                b.Property<Guid>("WorkOrderId");

                // A composite key: the same `Id` may appear once per `TechnicianCode`, for example
                // one work item assigned to two technicians as two rows.
                b.HasKey("Id", "TechnicianCode");

                // An index is declared for each foreign key column used by the relationships
                // below, for lookups from `Technician` and `WorkOrder`.
                b.HasIndex("TechnicianCode");

                b.HasIndex("WorkOrderId");

                b.ToTable("Assignment");
            });

            // A single string key; `CompanyCode` is not part of it, so one `RateCode` identifies
            // at most one row whatever its company.
            modelBuilder.Entity("IxroTra.Models.BillingCode", b => {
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

            // `AllCostCenterFlag` sits beside the `CostCenters` collection that is configured
            // through `CustomerCostCenter` below.
            modelBuilder.Entity("IxroTra.Models.Customer", b => {
                b.Property<string>("CustomerCode")
                    .ValueGeneratedOnAdd();

                b.Property<string>("Address1");

                b.Property<string>("Address2");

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

                b.Property<string>("State");

                b.Property<int>("SyncErrorCode");

                b.Property<string>("SyncErrorMessage");

                b.Property<string>("ZipCode");

                b.HasKey("CustomerCode");

                b.ToTable("Customer");
            });

            // Carries none of the sync flags the other tables share. Its composite key allows the
            // same `CostCenterCode` under several customers.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b => {
                b.Property<string>("CostCenterCode");

                b.Property<string>("CustomerCode");

                b.HasKey("CostCenterCode", "CustomerCode");

                b.HasIndex("CustomerCode");

                b.ToTable("CustomerCostCenter");
            });

            // `Document` and `Note` each belong to a single `WorkOrder` through a required `Guid`
            // key, and both are deleted along with it further below.
            modelBuilder.Entity("IxroTra.Models.Document", b => {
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

            // The one integer key in the model; `ValueGeneratedOnAdd` lets the database assign it
            // on insert.
            modelBuilder.Entity("IxroTra.Models.Enterprise", b => {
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

            // Mapped to the table name `Labors` rather than the entity name used elsewhere.
            // Location is stored as `double`, while `Site` stores its coordinates as `decimal`.
            modelBuilder.Entity("IxroTra.Models.Labor", b => {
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

                b.ToTable("Labors");
            });

            modelBuilder.Entity("IxroTra.Models.Note", b => {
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

            modelBuilder.Entity("IxroTra.Models.PayType", b => {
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

            // The key is `JobCode` alone, so `PhaseCode` and `CostTypeCode` do not make rows
            // unique. Two phases sharing a `JobCode` cannot both be stored.
            // `WorkOrder.PhaseJobCode` points at this key.
            modelBuilder.Entity("IxroTra.Models.Phase", b => {
                b.Property<string>("JobCode")
                    .ValueGeneratedOnAdd();

                b.Property<string>("CostTypeCode");

                b.Property<string>("CostTypeDescription");

                b.Property<string>("Description");

                b.Property<string>("PhaseCode");

                b.Property<string>("Status");

                // `decimal` here, unlike the `double` hour and location values on other entities.
                b.Property<decimal>("WageRateLevel");

                b.HasKey("JobCode");

                b.ToTable("Phase");
            });

            // `TechnicianCode` is both the key and the foreign key to `TechnicianDetail`
            // configured below, so each technician has at most one profile.
            modelBuilder.Entity("IxroTra.Models.Profile", b => {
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

            // Carries no sync or delete flags, and nothing configured here deletes `Site` rows on
            // a cascade.
            modelBuilder.Entity("IxroTra.Models.Site", b => {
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

            // Keyed by a single `char`, which matches the nullable `char` `StatusCode` on
            // `WorkOrder`.
            modelBuilder.Entity("IxroTra.Models.Status", b => {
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

                // Added by `Up` in this migration and nullable, matching the `AddColumn` call.
                b.Property<string>("StatusFlag");

                b.Property<int>("SyncErrorCode");

                b.Property<string>("SyncErrorMessage");

                b.HasKey("StatusCode");

                b.ToTable("Status");
            });

            // Has no relationships; `UserId` is a plain column, not a configured foreign key.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b => {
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

            // `Technician` and `TechnicianDetail` form a hierarchy told apart by the required
            // `Discriminator` column. A row holding `Technician` loads as the base type, and a row
            // holding `TechnicianDetail` loads as the derived type.
            modelBuilder.Entity("IxroTra.Models.Technician", b => {
                b.Property<string>("TechnicianCode")
                    .ValueGeneratedOnAdd();

                b.Property<string>("CompanyCode");

                b.Property<string>("Discriminator")
                    .IsRequired();

                b.Property<string>("TechnicianName");

                b.Property<string>("TechnicianStatus");

                b.HasKey("TechnicianCode");

                b.ToTable("Technician");

                b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
            });

            // `WorkOrder` is the parent of `Assignment`, `Document`, `Labor` and `Note` through
            // the cascading links below, and refers to `Customer`, `Phase`, `Site` and `Status`
            // through optional keys.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b => {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<bool>("AssignedToWorkOrder");

                b.Property<bool>("BlankPriceType");

                b.Property<string>("CompanyCode");

                b.Property<string>("ContactName");

                b.Property<string>("ContactPhone");

                b.Property<string>("CostCenter");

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

                // Added by `Up`; being non-nullable, it is 0.0 for rows that existed before the
                // migration.
                b.Property<double>("ProjectedHours");

                b.Property<bool>("ReleaseHold");

                b.Property<string>("SendErrorText");

                b.Property<string>("SiteCode");

                // Nullable, so a work order may have no status; the index below serves the
                // `Status` relationship.
                b.Property<char?>("StatusCode");

                // `StatusFlag` also exists on `WorkOrder`, but `Up` adds it only to `Status`, so
                // this column was already present.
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

            // Adds three columns to the `Technician` hierarchy and writes `TechnicianDetail` into
            // the discriminator for its rows.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b => {
                b.HasBaseType("IxroTra.Models.Technician");

                b.Property<bool>("AllWareHouseFlag");

                b.Property<string>("DefaultLaborBillCode");

                b.Property<string>("WarehouseCode");

                b.ToTable("TechnicianDetail");

                b.HasDiscriminator().HasValue("TechnicianDetail");
            });

            // Deleting a `Technician` deletes its assignments, and deleting a `WorkOrder` deletes
            // the assignments in its `Assignments` collection.
            modelBuilder.Entity("IxroTra.Models.Assignment", b => {
                b.HasOne("IxroTra.Models.Technician", "Technician")
                    .WithMany()
                    .HasForeignKey("TechnicianCode")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                    .WithMany("Assignments")
                    .HasForeignKey("WorkOrderId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Gives `Customer` its `CostCenters` collection; deleting a customer removes its
            // cost-center rows.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b => {
                b.HasOne("IxroTra.Models.Customer")
                    .WithMany("CostCenters")
                    .HasForeignKey("CustomerCode")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // `WithMany()` leaves no collection on `WorkOrder`, but the cascade still removes
            // documents when their work order is deleted.
            modelBuilder.Entity("IxroTra.Models.Document", b => {
                b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                    .WithMany()
                    .HasForeignKey("WorkOrderId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // This technician link sets no `OnDelete`, unlike the cascading `WorkOrder` link
            // below. Deleting a technician therefore falls under the default behavior for an
            // optional relationship and does not remove labor rows through this setting.
            modelBuilder.Entity("IxroTra.Models.Labor", b => {
                b.HasOne("IxroTra.Models.Technician", "Technician")
                    .WithMany()
                    .HasForeignKey("TechnicianCode");

                b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                    .WithMany("Labors")
                    .HasForeignKey("WorkOrderId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Works like the `Document` link: no navigation collection on `WorkOrder`, and deletes
            // cascade to its notes.
            modelBuilder.Entity("IxroTra.Models.Note", b => {
                b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                    .WithMany()
                    .HasForeignKey("WorkOrderId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Points at the derived `TechnicianDetail` rather than `Technician`, so a profile can
            // refer only to a technician whose discriminator is `TechnicianDetail`. Deleting that
            // technician deletes the profile.
            modelBuilder.Entity("IxroTra.Models.Profile", b => {
                b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                    .WithMany()
                    .HasForeignKey("TechnicianCode")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // All four lookups are optional and set no `OnDelete`, so deleting a customer, phase,
            // site or status does not remove work orders through these links.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b => {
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
