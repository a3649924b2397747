/*
 * Adds a Job table and rebuilds WorkOrder so that its JobCode column carries a foreign key to Job.
 * Up creates Job first, then a temp_WorkOrder table with the new constraints, copies every
 * WorkOrder row into it, drops the old table and renames the copy into its place. The steps must
 * run in that order: the foreign key needs Job to exist, the copy must happen before the drop, and
 * the rename needs the WorkOrder name to be free. After the copy, every work order has a NULL
 * JobCode.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20191122120206_addWorkOrderJob")]
    public partial class addWorkOrderJob : Migration
    {
        /// <summary>
        /// Runs the rebuild as one sequence of schema operations and a single raw SQL copy.
        /// Reordering any step either breaks a reference or loses the WorkOrder rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Job must exist before temp_WorkOrder is created, because FK_WorkOrder_Job_JobCode
            // points at it. The table starts empty in this migration. Lat, Lon and SiteLat are
            // non-nullable decimals, so any insert into Job must supply all three.
            migrationBuilder.CreateTable(
                name: "Job",
                columns: table => new
                {
                    JobCode = table.Column<string>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    CompanyCode = table.Column<string>(nullable: true),
                    AddressLines = table.Column<string>(nullable: true),
                    City = table.Column<string>(nullable: true),
                    Lat = table.Column<decimal>(nullable: false),
                    Lon = table.Column<decimal>(nullable: false),
                    SiteCode = table.Column<string>(nullable: true),
                    SiteAddressLines = table.Column<string>(nullable: true),
                    SiteCity = table.Column<string>(nullable: true),
                    SiteLat = table.Column<decimal>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Type = table.Column<string>(nullable: true),
                    Status = table.Column<string>(nullable: true),
                    ParentJobCode = table.Column<string>(nullable: true),
                    PriorityCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // JobCode is both the key and the column that WorkOrder.JobCode and its new
                    // index refer to, so Job rows are identified by code rather than by a
                    // generated id.
                    table.PrimaryKey("PK_Job", x => x.JobCode);
                });

            // The replacement is built under a temporary name while the old WorkOrder still holds
            // the data. Its column list must stay in step with the INSERT column list below; a
            // column added here but not there is left at its default on copied rows.
            migrationBuilder.CreateTable(
                name: "temp_WorkOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AssignedToWorkOrder = table.Column<bool>(nullable: false),
                    BlankPriceType = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    ContactName = table.Column<string>(nullable: true),
                    ContactPhone = table.Column<string>(nullable: true),
                    CostCenter = table.Column<string>(nullable: true),
                    CustomerCode = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    Excluded = table.Column<bool>(nullable: false),
                    FixedPriceType = table.Column<bool>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    JobCode = table.Column<string>(nullable: true),
                    JobSiteId = table.Column<string>(nullable: true),
                    JobWorkOrder = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    PhaseJobCode = table.Column<string>(nullable: true),
                    PriceType = table.Column<string>(nullable: true),
                    PriorityCode = table.Column<string>(nullable: true),
                    PriorityColor = table.Column<string>(nullable: true),
                    PriorityDescription = table.Column<string>(nullable: true),
                    ProjectedHours = table.Column<double>(nullable: false),
                    ReleaseHold = table.Column<bool>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true),
                    SiteCode = table.Column<string>(nullable: true),
                    StatusCode = table.Column<string>(nullable: true),
                    StatusFlag = table.Column<char>(nullable: true),
                    SummaryNote = table.Column<string>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    UpdateCustomer = table.Column<bool>(nullable: false),
                    UpdateStatus = table.Column<bool>(nullable: false),
                    WorkOrderCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key and foreign key names already use WorkOrder rather than
                    // temp_WorkOrder, so they read correctly once the table is renamed.
                    table.PrimaryKey("PK_WorkOrder", x => x.Id);
                    // Restrict means deleting a Customer, Job, Phase, Site or Status row that a
                    // work order still points at is refused, not cascaded. The same applies to
                    // each foreign key below.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Customer_CustomerCode",
                        column: x => x.CustomerCode,
                        principalTable: "Customer",
                        principalColumn: "CustomerCode",
                        onDelete: ReferentialAction.Restrict);
                    // This is the constraint the rebuild exists to add. Its principal table, Job,
                    // is empty at this point, so copied rows cannot keep a non-null JobCode.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Job_JobCode",
                        column: x => x.JobCode,
                        principalTable: "Job",
                        principalColumn: "JobCode",
                        onDelete: ReferentialAction.Restrict);
                    // PhaseJobCode refers to Phase by that table's JobCode column, not by a
                    // Phase-specific key.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Phase_PhaseJobCode",
                        column: x => x.PhaseJobCode,
                        principalTable: "Phase",
                        principalColumn: "JobCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_WorkOrder_Site_SiteCode",
                        column: x => x.SiteCode,
                        principalTable: "Site",
                        principalColumn: "SiteCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_WorkOrder_Status_StatusCode",
                        column: x => x.StatusCode,
                        principalTable: "Status",
                        principalColumn: "StatusCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Copies each row column for column except JobCode, which is forced to NULL. For
            // example, a work order whose JobCode was "X" arrives with JobCode NULL, because no
            // Job row "X" exists for the new key to match. With suppressTransaction false, the
            // copy runs inside the migration's transaction along with the surrounding steps.
            migrationBuilder.Sql(@"INSERT INTO temp_WorkOrder(Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, ContactName, ContactPhone, CostCenter, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, PhaseJobCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, ReleaseHold, SendErrorText, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode) SELECT Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, ContactName, ContactPhone, CostCenter, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, NULL as JobCode, JobSiteId, JobWorkOrder, LastModified, PhaseJobCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, ReleaseHold, SendErrorText, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode FROM WorkOrder;", suppressTransaction: false);

            // Dropped only after the copy, since the rows now live solely in temp_WorkOrder.
            migrationBuilder.DropTable(
                name: "WorkOrder");

            // The rename restores the name that the foreign key names, the index below and the
            // rest of the schema expect.
            migrationBuilder.RenameTable(
                name: "temp_WorkOrder",
                newName: "WorkOrder");

            // Created after the rename so that it is attached to the final WorkOrder table,
            // supporting lookups and joins from work orders to Job by JobCode.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_JobCode",
                table: "WorkOrder",
                column: "JobCode");
        }
    }
}
