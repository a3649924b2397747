/*
 * Undoes the phase key change by rebuilding Phase and WorkOrder so that Phase is again keyed by
 * JobCode and WorkOrder points at a phase through PhaseJobCode. Each table goes through the same
 * steps: create a temp_ table with the target shape, copy the rows across with SQL, drop the old
 * table and rename the temp table into its place. Phase must be rebuilt first, because the
 * WorkOrder copy looks phases up in the new Phase table and its foreign key targets Phase.JobCode.
 * The WorkOrder indexes are added last, once the renamed table exists.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class changekeyphase : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new Phase is built beside the old one rather than altered in place. This lets
            // the old rows still be read by the copy below before anything is dropped.
            migrationBuilder.CreateTable(
                name: "temp_Phase",
                columns: table => new
                {
                    JobCode = table.Column<string>(nullable: false),
                    PhaseCode = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    ContractItem = table.Column<string>(nullable: true),
                    CostType = table.Column<string>(nullable: true),
                    Status = table.Column<string>(nullable: true),
                    CompanyCode = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // The key is named PK_Phase, not after temp_Phase, so the name already fits
                    // the table this becomes after the rename. Keying on JobCode makes it unique
                    // and non-null, which is what WorkOrder.PhaseJobCode refers to.
                    table.PrimaryKey("PK_Phase", x => x.JobCode);
                });

            // The columns are named on both sides, since the live Phase table holds them in
            // another order and calls CostType CostTypeCode. ContractItem has no source and stays
            // NULL, and CompanyCode, which can't be NULL, gets 0. With JobCode as the primary key,
            // two rows sharing a JobCode, or a row with a null JobCode, make the insert fail and
            // stop the migration.
            migrationBuilder.Sql("INSERT INTO temp_Phase(JobCode, PhaseCode, Description, CostType, Status, CompanyCode) SELECT JobCode, PhaseCode, Description, CostTypeCode, Status, 0 FROM Phase;");

            // The drop has to follow the copy, or the phase rows are lost. It has to come before
            // the rename, which needs the name Phase to be free.
            migrationBuilder.DropTable(
                name: "Phase");

            // From here on, Phase means the rebuilt table, and the WorkOrder copy below reads from
            // it.
            migrationBuilder.RenameTable(
                name: "temp_Phase",
                newName: "Phase");

            // WorkOrder is rebuilt after Phase because its foreign key on PhaseJobCode needs
            // Phase.JobCode to exist. That column is the key only once the Phase rebuild is done.
            migrationBuilder.CreateTable(
                name: "temp_WorkOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AssignedToWorkOrder = table.Column<bool>(nullable: false),
                    BlankPriceType = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    Complete = table.Column<bool>(nullable: false),
                    ContactName = table.Column<string>(nullable: true),
                    ContactPhone = table.Column<string>(nullable: true),
                    CostCenter = table.Column<string>(nullable: true),
                    CustomerBlank = table.Column<bool>(nullable: false),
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
                    Proposed = table.Column<bool>(nullable: false),
                    ReleaseHold = table.Column<bool>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true),
                    ScheduledDate = table.Column<DateTime>(nullable: true),
                    SiteCode = table.Column<string>(nullable: true),
                    StatusFlag = table.Column<char>(nullable: true),
                    StatusCode = table.Column<string>(nullable: true),
                    SummaryNote = table.Column<string>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    UpdateCustomer = table.Column<bool>(nullable: false),
                    UpdateStatus = table.Column<bool>(nullable: false),
                    WorkOrderCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Each foreign key uses Restrict, so deleting a referenced Customer, Job,
                    // Phase, Site or Status row is refused while a work order still points at it.
                    // Where foreign keys are enforced, copied rows must also match an existing
                    // parent or be NULL in that column.
                    table.PrimaryKey("PK_WorkOrder", x => x.Id);
                    table.ForeignKey(
                        name: "FK_WorkOrder_Customer_CustomerCode",
                        column: x => x.CustomerCode,
                        principalTable: "Customer",
                        principalColumn: "CustomerCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_WorkOrder_Job_JobCode",
                        column: x => x.JobCode,
                        principalTable: "Job",
                        principalColumn: "JobCode",
                        onDelete: ReferentialAction.Restrict);
                    // This key points at the phase's JobCode, not at its PhaseCode, which reverses
                    // what the key change did.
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

            // Columns are named on both sides, so StatusCode and StatusFlag can be listed in a
            // different order than they are declared. PhaseJobCode is worked out by a subquery on
            // the old PhaseCode column, which is not itself carried over. For example, a work
            // order with PhaseCode P1 and a Phase row (JobCode J7, PhaseCode P1) gets PhaseJobCode
            // J7. When no phase matches, or PhaseCode is NULL, the result is NULL.
            migrationBuilder.Sql("INSERT INTO temp_WorkOrder(Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, Complete, ContactName, ContactPhone, CostCenter, CustomerBlank, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, PhaseJobCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, Proposed, ReleaseHold, SendErrorText, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode) SELECT Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, Complete, ContactName, ContactPhone, CostCenter, CustomerBlank, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, (SELECT p.JobCode FROM Phase p WHERE p.PhaseCode = WorkOrder.PhaseCode) as PhaseJobCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, Proposed, ReleaseHold, SendErrorText, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode FROM WorkOrder;");

            // Dropping the old table also removes its indexes, which is why they are created again
            // below.
            migrationBuilder.DropTable(
                name: "WorkOrder");

            migrationBuilder.RenameTable(
                name: "temp_WorkOrder",
                newName: "WorkOrder");

            // The indexes are created after the rename so they sit on WorkOrder under their usual
            // names. There is one for each foreign-key column.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_CustomerCode",
                table: "WorkOrder",
                column: "CustomerCode");

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_JobCode",
                table: "WorkOrder",
                column: "JobCode");

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_PhaseJobCode",
                table: "WorkOrder",
                column: "PhaseJobCode");

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_SiteCode",
                table: "WorkOrder",
                column: "SiteCode");

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_StatusCode",
                table: "WorkOrder",
                column: "StatusCode");
        }
    }
}
