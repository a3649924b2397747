/*
 * Rebuilds two tables so their stored shape matches the entity model: SyncInfo is recreated
 * without a LastUpdatedDate column, and Labors is recreated with WorkDate nullable. Up does each
 * rebuild in four steps: create a temp_ table with the wanted columns, copy every row across with
 * an explicit column list, drop the old table, then rename the temp table to the old name, with
 * Labors' two indexes created again at the end. Down undoes both changes. It adds LastUpdatedDate
 * back to SyncInfo as a nullable column and rebuilds Labors the same way with WorkDate required
 * again. BuildTargetModel describes the whole entity model as it stands once Up has run, including
 * the SyncInfo and Labors shapes produced here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20200123070808_removeLastUpdatedInSyncInfo")]
    public partial class removeLastUpdatedInSyncInfo : Migration
    {
        /// <summary>
        /// Applies the migration by rebuilding SyncInfo first and then Labors. The two rebuilds do
        /// not depend on each other, but inside each one the order of create, copy, drop and rename
        /// is fixed. When each rebuild finishes, the table is back under its original name, so
        /// queries against SyncInfo or Labors keep working with the same table names.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new SyncInfo shape has the same nine columns the copy below names, and no
            // LastUpdatedDate. The nullability flags must agree with the data already stored,
            // because a NULL copied into a column declared non-null here, such as UserId or
            // IsDeleted, is rejected by the database.
            migrationBuilder.CreateTable(
                name: "temp_SyncInfo",
                columns: table => new
                {
                    SyncKey = table.Column<string>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    LastSyncDate = table.Column<DateTimeOffset>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    UserId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // The key constraint is named PK_SyncInfo rather than after the temp table.
                    // After the rename, the constraint name therefore matches the table it belongs
                    // to.
                    table.PrimaryKey("PK_SyncInfo", x => x.SyncKey);
                });

            // Copies rows by position: the n-th name in the INSERT list receives the value of the
            // n-th name in the SELECT list, so both lists must hold the same nine names in the
            // same order. A column left out of both lists, as LastUpdatedDate is here, is not
            // carried over, and its values go away with the old table in the next step.
            migrationBuilder.Sql("INSERT INTO temp_SyncInfo(SyncKey,IsDeleted,IsSoftDelete,LastModified,LastSyncDate,ServerLastModified,SyncErrorCode,SyncErrorMessage,UserId) SELECT SyncKey,IsDeleted,IsSoftDelete,LastModified,LastSyncDate,ServerLastModified,SyncErrorCode,SyncErrorMessage,UserId FROM SyncInfo;");
            // Runs only after the copy, since the copy reads from this table. No relationship in
            // the target model below points at SyncInfo, so dropping it removes no foreign key
            // from another table.
            migrationBuilder.DropTable(
                name: "SyncInfo");

            // The rename is possible only once the drop has freed the name SyncInfo. From here on,
            // the rebuilt table answers to the original name.
            migrationBuilder.RenameTable(
                name: "temp_SyncInfo",
                newName: "SyncInfo");

            // Target shape for Labors, with 40 columns. Compared with the table Down builds, the
            // only difference is WorkDate, which is nullable here. The foreign-key names use
            // Labors, not temp_Labors, so they read correctly once the table is renamed.
            migrationBuilder.CreateTable(
                name: "temp_Labors",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Accuracy = table.Column<double>(nullable: false),
                    BillCustomer = table.Column<string>(nullable: true),
                    Billed = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    CostTypeCode = table.Column<string>(nullable: true),
                    DateTimeIn = table.Column<DateTime>(nullable: true),
                    DateTimeOut = table.Column<DateTime>(nullable: true),
                    GeoLocationErrorMessage = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    Hours = table.Column<double>(nullable: false),
                    HoursBilled = table.Column<double>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsJob = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    IsTimekeeping = table.Column<bool>(nullable: false),
                    JobCode = table.Column<string>(nullable: true),
                    JobSite = table.Column<string>(nullable: true),
                    LaborBillingCode = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    Latitude = table.Column<double>(nullable: false),
                    Longitude = table.Column<double>(nullable: false),
                    PayType = table.Column<string>(nullable: true),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    PhaseMask = table.Column<string>(nullable: true),
                    PriceType = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TechnicianCode = table.Column<string>(nullable: true),
                    TimeInEmpty = table.Column<bool>(nullable: false),
                    TimeOutEmpty = table.Column<bool>(nullable: false),
                    UpdatedToPayroll = table.Column<bool>(nullable: false),
                    WorkDate = table.Column<DateTime>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the primary key, matching HasKey("Id") for Labor in the target
                    // model.
                    table.PrimaryKey("PK_Labors", x => x.Id);
                    // With Restrict, a Technician row that still has Labors rows pointing at it
                    // cannot be deleted. TechnicianCode is nullable, so a labor row may also have
                    // no technician at all.
                    table.ForeignKey(
                        name: "FK_Labors_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Restrict);
                    // With Cascade, deleting a WorkOrder also deletes every Labors row that points
                    // at it. WorkOrderId is non-null, so each labor row belongs to exactly one
                    // work order.
                    table.ForeignKey(
                        name: "FK_Labors_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Positional copy of all 40 columns, listed in the same order as the column
            // definitions above. Keeping the INSERT and SELECT lists identical keeps each value in
            // its own column; for example, swapping Latitude and Longitude in only one list would
            // silently exchange the coordinates of every row.
            migrationBuilder.Sql("INSERT INTO temp_Labors(Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderId) SELECT Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderId FROM Labors;");
            // Dropping Labors also removes the indexes defined on it, which is why both indexes
            // are created again after the rename.
            migrationBuilder.DropTable(
                name: "Labors");

            // After this rename, the key and foreign keys declared on temp_Labors belong to the
            // table now called Labors.
            migrationBuilder.RenameTable(
                name: "temp_Labors",
                newName: "Labors");

            // Created after the rename so the index lands on the final Labors table and not on the
            // temp table. Name and column match HasIndex("TechnicianCode") on Labor in the target
            // model.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_TechnicianCode",
                table: "Labors",
                column: "TechnicianCode");

            // Likewise matches HasIndex("WorkOrderId"). This is the column the cascade from
            // WorkOrder follows to find the rows it deletes.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_WorkOrderId",
                table: "Labors",
                column: "WorkOrderId");

        }

        /// <summary>
        /// Reverts the migration. SyncInfo is not rebuilt; LastUpdatedDate is only added back as an
        /// empty nullable column, so rows that existed before Up do not regain their earlier
        /// values. Labors goes through the same create, copy, drop, rename and index steps as in
        /// Up, differing only in WorkDate being required.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing SyncInfo rows simply get NULL in the new column and the add
            // needs no default value.
            migrationBuilder.AddColumn<DateTimeOffset>(
                name: "LastUpdatedDate",
                table: "SyncInfo",
                nullable: true);

            // Same 40 columns, key and foreign keys as the Up version, except that WorkDate is
            // declared non-null here.
            migrationBuilder.CreateTable(
                name: "temp_Labors",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Accuracy = table.Column<double>(nullable: false),
                    BillCustomer = table.Column<string>(nullable: true),
                    Billed = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    CostTypeCode = table.Column<string>(nullable: true),
                    DateTimeIn = table.Column<DateTime>(nullable: true),
                    DateTimeOut = table.Column<DateTime>(nullable: true),
                    GeoLocationErrorMessage = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    Hours = table.Column<double>(nullable: false),
                    HoursBilled = table.Column<double>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsJob = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    IsTimekeeping = table.Column<bool>(nullable: false),
                    JobCode = table.Column<string>(nullable: true),
                    JobSite = table.Column<string>(nullable: true),
                    LaborBillingCode = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    Latitude = table.Column<double>(nullable: false),
                    Longitude = table.Column<double>(nullable: false),
                    PayType = table.Column<string>(nullable: true),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    PhaseMask = table.Column<string>(nullable: true),
                    PriceType = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TechnicianCode = table.Column<string>(nullable: true),
                    TimeInEmpty = table.Column<bool>(nullable: false),
                    TimeOutEmpty = table.Column<bool>(nullable: false),
                    UpdatedToPayroll = table.Column<bool>(nullable: false),
                    WorkDate = table.Column<DateTime>(nullable: false),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // Constraint names are identical to those in Up, so the table carries the same
                    // key and foreign-key names whichever direction was last applied.
                    table.PrimaryKey("PK_Labors", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Labors_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Labors_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same positional 40-column copy as in Up. Because temp_Labors declares WorkDate
            // non-null, this copy needs a WorkDate value in every existing Labors row.
            migrationBuilder.Sql("INSERT INTO temp_Labors(Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderId) SELECT Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderId FROM Labors;");
            // As in Up, the drop comes after the copy and before the rename, and it takes the old
            // table's indexes with it.
            migrationBuilder.DropTable(
                name: "Labors");

            migrationBuilder.RenameTable(
                name: "temp_Labors",
                newName: "Labors");

            // Both indexes are rebuilt on the renamed table under the same names Up uses, so the
            // index set is identical in either direction.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_TechnicianCode",
                table: "Labors",
                column: "TechnicianCode");

            migrationBuilder.CreateIndex(
                name: "IX_Labors_WorkOrderId",
                table: "Labors",
                column: "WorkOrderId");

        }

        /// <summary>
        /// Describes the entity model as it stands after Up. A first pass gives each entity's
        /// properties, keys, indexes and table name, and a second pass gives the relationships
        /// between entities. Entities are named by string, not by CLR type, so this description
        /// stays as written even if the model classes are later edited.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records the EF Core product version as an annotation on the model.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // First pass: only scalar properties, keys, indexes and table names appear here. The
            // navigations and foreign keys for Assignment and the other entities are declared
            // further down.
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

                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    // Composite key: a row is identified by Id together with TechnicianCode, so
                    // the same Id can appear once for each technician.
                    b.HasKey("Id", "TechnicianCode");

                    // TechnicianCode is the second column of the composite key, so it gets its own
                    // index for lookups by technician alone.
                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // BillingCode, like Assignment before it and many entities after it, carries the same
            // group of sync columns: IsDeleted, IsSoftDelete, IsPendingSend, IsPendingDelete,
            // HasSendError, SendErrorText, LastModified, ServerLastModified, SyncErrorCode and
            // SyncErrorMessage.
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

            // Pure link entity between customers and cost centers, whose key is the pair of its
            // two codes.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    b.HasKey("CostCenterCode", "CustomerCode");

                    // The key starts with CostCenterCode, so CustomerCode gets a separate index
                    // for lookups by customer.
                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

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

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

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

            // Job carries none of the sync columns. Its Latitude and Longitude are decimal, unlike
            // the double coordinates on Labor.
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

            // Must agree with the Labors table that Up builds: the same 40 properties, under the
            // table name Labors rather than the entity name.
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

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedToPayroll");

                    // Nullable, matching the column change Up makes. Down's non-null WorkDate does
                    // not appear here, because this model describes the state after Up.
                    b.Property<DateTime?>("WorkDate");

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
                    b.Property<string>("PhaseCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    b.Property<string>("JobCode");

                    b.Property<string>("Status");

                    b.Property<decimal>("WageRateLevel");

                    b.HasKey("PhaseCode");

                    b.ToTable("Phase");
                });

            // Profile's key TechnicianCode is also its foreign key to TechnicianDetail in the
            // relationship pass, so there is at most one Profile per technician code.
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
                    // Status is keyed by a single char. WorkOrder.StatusCode is a nullable char
                    // that refers to this key, so the two types must stay the same.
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

            // Matches the SyncInfo table from Up: it has no LastUpdatedDate property, and SyncKey
            // is its only key.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTime?>("LastSyncDate");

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

                    // Required discriminator column shared by Technician and TechnicianDetail. It
                    // tells EF which of the two types each row loads as.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");

                    // Rows whose Discriminator is "Technician" load as the base type; the derived
                    // type's value is set in the TechnicianDetail block below.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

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

                    // Nullable, so a work order may have no status; it refers to the char key of
                    // Status.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    // Each optional link of WorkOrder (Customer, Job, Phase, Site, Status) gets an
                    // index on its foreign key column. The foreign keys themselves are declared in
                    // the relationship pass.
                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("PhaseCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    b.ToTable("WorkOrder");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    // Derives from Technician, so it inherits TechnicianCode as its key and adds
                    // three properties of its own.
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Rows with Discriminator "TechnicianDetail" load as this derived type instead
                    // of Technician.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // Second pass: relationships. Assignment depends on both Technician and WorkOrder, and
            // both deletes cascade, so removing either parent removes the assignments that point
            // at it.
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

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // Deleting a Customer cascades to the CustomerCostCenter rows reached through
                    // its CostCenters collection.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    // Deleting a WorkOrder cascades to its Document rows. WorkOrder has no
                    // navigation back to documents.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // No delete behavior is given for the technician link, and TechnicianCode is
                    // nullable, so the relationship is optional; the Labors table that Up builds
                    // uses Restrict for it.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");

                    // Together with the cascades from Assignment, Document and Note, deleting one
                    // WorkOrder removes its dependent rows in four tables: Assignment, Document,
                    // Labors and Note.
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
                    // Profile's navigation is typed as the derived TechnicianDetail, not
                    // Technician, and deleting that technician cascades to the Profile.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // TechnicianCostCenter hangs off Profile, not Technician: its TechnicianCode
                    // refers to Profile's key, and deleting a Profile cascades to its CostCenters.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    // All five WorkOrder links are optional with no delete behavior given. Each
                    // foreign key column is nullable, either a string or the char? StatusCode.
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

                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");
                });
#pragma warning restore 612, 618
        }
    }
}
