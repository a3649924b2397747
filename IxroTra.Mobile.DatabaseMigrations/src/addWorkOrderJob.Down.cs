/*
 * Reverses the migration by rebuilding the WorkOrder table with a fixed column list and four
 * foreign keys, then dropping the Job table. Rows move through a temp_WorkOrder table, which is
 * created in the target shape, filled from WorkOrder by a column-by-column copy, and renamed to
 * WorkOrder once the old table is dropped. Any WorkOrder column not named in the copy is discarded
 * along with the old table. Indexes are added last, against the final table name.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addWorkOrderJob : Migration
    {
        /// <summary>
        /// Steps run in the order written, and the copy must come before WorkOrder is dropped or
        /// every row is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Built under a temporary name because WorkOrder still holds the rows to copy. Its
            // non-nullable columns reject any source row that has a null in one of them.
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
                    StatusCode = table.Column<char>(nullable: true),
                    StatusFlag = table.Column<string>(nullable: true),
                    SummaryNote = table.Column<string>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    UpdateCustomer = table.Column<bool>(nullable: false),
                    UpdateStatus = table.Column<bool>(nullable: false),
                    WorkOrderCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is named for WorkOrder rather than temp_WorkOrder, so after the
                    // rename the constraint name matches the table that owns it.
                    table.PrimaryKey("PK_WorkOrder", x => x.Id);
                    // With Restrict, deleting a Customer row fails while a work order still
                    // references its CustomerCode. A null CustomerCode references nothing and is
                    // allowed.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Customer_CustomerCode",
                        column: x => x.CustomerCode,
                        principalTable: "Customer",
                        principalColumn: "CustomerCode",
                        onDelete: ReferentialAction.Restrict);
                    // PhaseJobCode points at the Phase table's JobCode column, not at a column
                    // named PhaseJobCode.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Phase_PhaseJobCode",
                        column: x => x.PhaseJobCode,
                        principalTable: "Phase",
                        principalColumn: "JobCode",
                        onDelete: ReferentialAction.Restrict);
                    // The same Restrict rule as the customer key, applied to Site rows.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Site_SiteCode",
                        column: x => x.SiteCode,
                        principalTable: "Site",
                        principalColumn: "SiteCode",
                        onDelete: ReferentialAction.Restrict);
                    // The same rule again for Status rows. StatusCode is declared as a nullable
                    // char on this side.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Status_StatusCode",
                        column: x => x.StatusCode,
                        principalTable: "Status",
                        principalColumn: "StatusCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The two column lists are matched by position, not by name. A column added to or
            // removed from one list must change in the other at the same place, or values land in
            // the wrong columns or the statement fails.
            migrationBuilder.Sql("INSERT INTO temp_WorkOrder(Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, ContactName, ContactPhone, CostCenter, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobSiteId, JobWorkOrder, LastModified, PhaseJobCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, ReleaseHold, SendErrorText, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode) SELECT Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, ContactName, ContactPhone, CostCenter, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobSiteId, JobWorkOrder, LastModified, PhaseJobCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, ReleaseHold, SendErrorText, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode FROM WorkOrder;");

            // Dropping the old table also removes any columns it had beyond the copied list,
            // together with their data.
            migrationBuilder.DropTable(
                name: "WorkOrder");

            // After this rename, the rebuilt table holds the WorkOrder name that the index calls
            // below rely on.
            migrationBuilder.RenameTable(
                name: "temp_WorkOrder",
                newName: "WorkOrder");

            // Job is dropped only after the old WorkOrder table is gone. The rebuilt table has no
            // foreign key to Job.
            migrationBuilder.DropTable(
                name: "Job");

            // Indexes are created after the rename so they attach to WorkOrder, with one for each
            // foreign key column.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_CustomerCode",
                table: "WorkOrder",
                column: "CustomerCode");

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_PhaseJobCode",
                table: "WorkOrder",
                column: "PhaseJobCode");

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_SiteCode",
                table: "WorkOrder",
                column: "SiteCode");

            // This is the last of the four indexes. It pairs with the
            // FK_WorkOrder_Status_StatusCode key declared on the rebuilt table.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_StatusCode",
                table: "WorkOrder",
                column: "StatusCode");
        }
    }
}
