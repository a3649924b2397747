/*
 * Adds three boolean flag columns, Complete, CustomerBlank and Proposed, to the WorkOrder table,
 * and removes them again on rollback. Up and Down are exact inverses, so running Down after Up
 * restores the earlier WorkOrder schema, but the flag values are lost. BuildTargetModel does not
 * touch the database. It rebuilds the whole entity model as it stands once Up has run: properties,
 * keys, indexes, a technician inheritance hierarchy and the relationships with their delete rules.
 * The attributes tie the class to DatabaseContext and give it the ID that EF Core uses to order
 * migrations and record which ones have been applied.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to DatabaseContext, so the migrator picks it up
    /// only when migrating that context.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20191226132118_AddCustomerBlank")]
    public class AddCustomerBlank : Migration
    {
        /// <summary>
        /// Runs when the database moves forward past this migration. The three columns are
        /// independent of each other, so their order here does not matter. All three must exist
        /// before any query that maps the new WorkOrder properties runs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in WorkOrder need a value, and defaultValue
            // false gives every pre-existing row false. Without a default, adding a NOT NULL
            // column to a table that already holds rows can be rejected.
            migrationBuilder.AddColumn<bool>(
                name: "Complete",
                table: "WorkOrder",
                nullable: false,
                defaultValue: false);

            // Same pattern: after the upgrade, existing rows read CustomerBlank as false, and new
            // rows get false unless the insert supplies a value.
            migrationBuilder.AddColumn<bool>(
                name: "CustomerBlank",
                table: "WorkOrder",
                nullable: false,
                defaultValue: false);

            // Proposed follows the same rule, so a work order that existed before this migration
            // counts as not proposed until it is updated.
            migrationBuilder.AddColumn<bool>(
                name: "Proposed",
                table: "WorkOrder",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up when rolling back to the previous migration. Dropping the columns discards
        /// their values, so a later Up brings them back as false for every row, not as the values
        /// stored before.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each drop names the same table and column as the matching add in Up. If a name in Up
            // changes, the matching drop must change with it, or rollback fails on a missing
            // column.
            migrationBuilder.DropColumn(
                name: "Complete",
                table: "WorkOrder");

            migrationBuilder.DropColumn(
                name: "CustomerBlank",
                table: "WorkOrder");

            migrationBuilder.DropColumn(
                name: "Proposed",
                table: "WorkOrder");
        }

        /// <summary>
        /// Describes the complete model after this migration, not just the change. Entities are
        /// named by string rather than by CLR type, so this description does not depend on the
        /// model classes keeping their current shape. Each entity is declared once for properties
        /// and keys. Entities with relationships are opened a second time near the end.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version the tooling ran under when this model was captured. It
            // is metadata only and produces no schema change.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // Assignment is keyed on the pair (Id, TechnicianCode), so the same Id may appear once
            // per technician. Id has no ValueGeneratedOnAdd, so EF Core does not generate it, and
            // both parts must be set before inserting.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    // HasSendError through SyncErrorMessage form a group of flag, timestamp and
                    // error columns that recurs in most entities below. Profile and SyncInfo carry
                    // only part of it. Job, Phase, Site, Technician and the two cost-center link
                    // entities have none of it.
                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDone");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    // LastModified and ServerLastModified are nullable, so a row may have neither
                    // timestamp set, and code comparing them must handle null.
                    b.Property<DateTime?>("LastModified");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("SaveRecord");

                    b.Property<bool>("ScheduleTimeEmpty");

                    // ScheduledDateTime is a non-nullable DateTimeOffset, so it always holds a
                    // value together with its UTC offset. Whether the schedule time is empty is
                    // kept in the separate ScheduleTimeEmpty flag, not as a null.
                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    // The composite key's first column is Id, so lookups by TechnicianCode alone
                    // cannot use the key's index. That is why a separate TechnicianCode index
                    // follows.
                    b.HasKey("Id", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    // WorkOrderId gets its own index for the foreign key to WorkOrder configured
                    // further down. Joins from a work order, and cascades from one, look rows up
                    // by this column.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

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

                    // Nothing in this model points at BillingCode, so LaborBillingCode on Labor is
                    // a plain string, not a foreign key.
                    b.HasKey("RateCode");

                    b.ToTable("BillingCode");
                });

            // Customer is the principal for CustomerCostCenter and for the optional Customer of a
            // WorkOrder. Both of those tables store its string key, CustomerCode.
            modelBuilder.Entity("IxroTra.Models.Customer", b =>
                {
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

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("State");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            // CustomerCostCenter is a pure link row with no columns of its own. Its key is the
            // pair (CostCenterCode, CustomerCode), so a customer can list a given cost center at
            // most once.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    b.HasKey("CostCenterCode", "CustomerCode");

                    // The key starts with CostCenterCode, so finding all cost centers of one
                    // customer relies on this extra CustomerCode index.
                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            // Each Document belongs to one work order through WorkOrderId. A Guid foreign key
            // cannot be null, so every document must name a work order.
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

                    // Document, Labor, Note and WorkOrder add IsSynced on top of the shared group;
                    // no other entity here has it.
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

            // Enterprise uses an int key generated on insert, unlike the string and Guid keys
            // elsewhere, and nothing in this model relates to it.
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

            // Job has none of the shared sync columns. Its Latitude and Longitude are decimal,
            // while Labor stores its position as double, so moving values between them needs a
            // conversion.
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

                    // SiteCode here is a plain column. Job has no relationship to Site in this
                    // model, even though WorkOrder relates to both.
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

            // Labor has two foreign keys. WorkOrderId is required and cascades. TechnicianCode is
            // optional and has no explicit delete rule.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<double>("Accuracy");

                    b.Property<string>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    // DateTimeIn and DateTimeOut are nullable. TimeInEmpty and TimeOutEmpty are
                    // separate non-null flags, and the model does not tie either flag to its
                    // timestamp.
                    b.Property<DateTime?>("DateTimeIn");

                    b.Property<DateTime?>("DateTimeOut");

                    b.Property<string>("GeoLocationErrorMessage");

                    b.Property<bool>("HasSendError");

                    // Hours and HoursBilled are double, so sums over many labor rows can show
                    // binary rounding. WageRateLevel on Job and Phase is decimal instead.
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

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedToPayroll");

                    // WorkDate is a non-nullable DateTime, so every labor row carries one even
                    // when DateTimeIn and DateTimeOut are null.
                    b.Property<DateTime>("WorkDate");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    // The table name is Labors, plural, unlike every other table here. Raw SQL or
                    // anything else that names this table must use that exact spelling.
                    b.ToTable("Labors");
                });

            // Note is keyed on NoteId, not Id. Otherwise it has the same shape as Document: a
            // required WorkOrderId with its own index.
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

                    // WoTimeSelectable and NonWoTimeSelectable are independent non-null flags, so
                    // a pay type can be marked for both, either or neither.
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

            // Phase's key is JobCode alone, so the table holds at most one phase row per job code,
            // and PhaseCode is an ordinary column. WorkOrder.PhaseJobCode points at this key.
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

            // Profile's key, TechnicianCode, is also its foreign key to TechnicianDetail. Each
            // profile therefore shares its code with one technician detail row, and there is at
            // most one profile per technician.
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

            // Site has no sync columns, and WorkOrder refers to it by SiteCode.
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

            // Status is keyed by a single char, so each status code is one character. WorkOrder
            // stores it as a nullable char, which allows a work order with no status.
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

            // SyncInfo is keyed by the string SyncKey. UserId is a Guid with no relationship.
            // LastSyncDate and LastUpdatedDate are nullable, so a row can exist before any sync
            // time is recorded.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTimeOffset?>("LastSyncDate");

                    b.Property<DateTimeOffset?>("LastUpdatedDate");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("UserId");

                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            // Technician is the root of an inheritance hierarchy. Rows are told apart by the
            // Discriminator column, and TechnicianDetail below derives from it.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // IsRequired makes Discriminator NOT NULL. EF Core uses its value to choose
                    // which type to materialize, so a row whose value matches neither type cannot
                    // be loaded.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");

                    // Rows saved as a plain Technician get the value "Technician". The derived
                    // type sets its own value further down.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // Link row between a cost center and a technician profile; the pair key allows each
            // combination once.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    // As with CustomerCostCenter, the key leads with CostCenterCode, so this index
                    // serves lookups by TechnicianCode and the foreign key to Profile.
                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

            // WorkOrder is the central entity. Assignment, Document, Labor and Note all hang off
            // it with cascading deletes, and it refers out to Customer, Job, Phase, Site and
            // Status through optional keys.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AssignedToWorkOrder");

                    b.Property<bool>("BlankPriceType");

                    b.Property<string>("CompanyCode");

                    // Complete, CustomerBlank and Proposed are the columns Up adds, so listing
                    // them here makes this target model agree with the schema after the migration.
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

                    // PhaseJobCode is the foreign key into Phase, whose key is its JobCode. It is
                    // separate from this entity's own JobCode, which points at Job.
                    b.Property<string>("PhaseJobCode");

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

                    // StatusCode is char? to match the char key of Status while allowing a work
                    // order with no status.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    // Each optional foreign key gets its own index: CustomerCode, JobCode,
                    // PhaseJobCode, SiteCode and StatusCode.
                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("PhaseJobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    b.ToTable("WorkOrder");
                });

            // TechnicianDetail derives from Technician through HasBaseType and adds three
            // properties of its own. Profile's relationship targets this derived type, not
            // Technician.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Rows of the derived type are written with Discriminator "TechnicianDetail".
                    // A query for Technician returns both kinds, while a query for
                    // TechnicianDetail returns only this kind.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // The relationship blocks reopen entities already declared above and only add
            // navigations and foreign keys. Every property they name must exist in the earlier
            // block.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Deleting a Technician cascades to its assignments. TechnicianCode is part of
                    // Assignment's key and cannot be set to null, so the rows are deleted along
                    // with the technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithMany("Assignments") names the collection navigation on WorkOrder, and
                    // deleting a work order deletes its assignments.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // No navigation name is given on CustomerCostCenter, so only
                    // Customer.CostCenters reaches these rows. Deleting a customer deletes its
                    // cost-center links.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // WithMany() has no collection name, so WorkOrder has no navigation to its
                    // documents, yet deleting a work order still cascades to them. Note below is
                    // configured the same way.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // No OnDelete is given, so EF Core's default for an optional relationship
                    // applies instead of a cascade: deleting a technician does not delete labor
                    // rows.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");

                    // This relationship is required and cascades, with the collection Labors on
                    // WorkOrder, so removing a work order removes its labor entries.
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
                    // The principal is TechnicianDetail, not Technician, so a profile can attach
                    // only to a technician row of the derived type. Deleting that row deletes the
                    // profile.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // The principal key is Profile's TechnicianCode, so deleting a
                    // TechnicianDetail cascades through Profile to these cost-center rows as well.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // None of these five relationships sets OnDelete, and each foreign key is
                    // nullable. Under EF Core's default for optional relationships, deleting a
                    // customer, job, phase, site or status does not delete work orders.
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    b.HasOne("IxroTra.Models.Job", "Job")
                        .WithMany()
                        .HasForeignKey("JobCode");

                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("PhaseJobCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    // A work order whose StatusCode is null simply has no Status.
                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");
                });
        }
    }
}
