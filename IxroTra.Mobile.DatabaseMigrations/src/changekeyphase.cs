/*
 * Rebuilds the Phase and WorkOrder tables so that Phase is keyed on PhaseCode alone and each work
 * order points to its phase by that code. Up first copies Phase into a staging table, then copies
 * WorkOrder into a second staging table, looking up each row's phase code along the way. It then
 * drops both originals and renames the staging Phase into place. Work orders pass through a third
 * table whose foreign key names Phase directly, and that table becomes WorkOrder. The steps must
 * run in the order written, because each INSERT reads tables that a later step drops.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
	[DbContext(typeof(DatabaseContext))]
	[Migration("20200103131143_changekeyphase")]
	public partial class changekeyphase : Migration
	{
		/// <summary>
		/// Every data move is raw SQL placed between schema operations, so the column lists in each
		/// CreateTable call and the INSERT statements must stay in step. A column added to a table
		/// definition but not to the matching INSERT is left NULL, or makes the INSERT fail if the
		/// column is non-nullable.
		/// </summary>
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// Mirrors the columns of the old Phase so the INSERT below can copy them by name.
			// PhaseCode is non-nullable because it becomes the table's key.
			migrationBuilder.CreateTable(
				name: "temp_Phase",
				columns: table => new
				{
					// Similar to original
					PhaseCode = table.Column<string>(nullable: false),
					CostTypeCode = table.Column<string>(nullable: true),
					CostTypeDescription = table.Column<string>(nullable: true),
					Description = table.Column<string>(nullable: true),
					JobCode = table.Column<string>(nullable: true),
					Status = table.Column<string>(nullable: true),
					WageRateLevel = table.Column<decimal>(nullable: false)
				},
				constraints: table =>
				{
					// The constraint is named PK_Phase so the key keeps that name once this table
					// is renamed to Phase. PhaseCode alone must be unique. If two old Phase rows
					// share a PhaseCode under different JobCode values, the copy below fails on
					// the key.
					table.PrimaryKey("PK_Phase", x => x.PhaseCode);
				});
			// Copy data from old Phase
			migrationBuilder.Sql(@"INSERT INTO temp_Phase(PhaseCode, CostTypeCode, CostTypeDescription, Description, JobCode, Status, WageRateLevel) SELECT PhaseCode, CostTypeCode, CostTypeDescription, Description, JobCode, Status, WageRateLevel FROM Phase;");

			// Need to copy data from the WorkOrder to use temp_Phase
			migrationBuilder.CreateTable(
				name: "temp_WorkOrder",
				columns: table => new
				{
					// Just copy from previous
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
					PhaseCode = table.Column<string>(nullable: true),
					PriceType = table.Column<string>(nullable: true),
					PriorityCode = table.Column<string>(nullable: true),
					PriorityColor = table.Column<string>(nullable: true),
					PriorityDescription = table.Column<string>(nullable: true),
					ProjectedHours = table.Column<double>(nullable: false),
					Proposed = table.Column<bool>(nullable: false),
					ReleaseHold = table.Column<bool>(nullable: false),
					SendErrorText = table.Column<string>(nullable: true),
					ServerLastModified = table.Column<DateTime>(nullable: true),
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
					// The constraint names here match those of the final WorkOrder table, so the
					// only difference between the two staging definitions is the table that
					// PhaseCode refers to.
					table.PrimaryKey("PK_WorkOrder", x => x.Id);
					// Restrict means a Customer row cannot be deleted while any work order still
					// holds its CustomerCode. The same rule applies to each of the other
					// references below.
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
					// This reference targets temp_Phase because the name Phase still belongs to
					// the old table at this point. The phase codes looked up from old Phase in the
					// INSERT below were all copied into temp_Phase, so they find a match here.
					table.ForeignKey(
						name: "FK_WorkOrder_temp_Phase_PhaseCode",
						column: x => x.PhaseCode,
						principalTable: "temp_Phase",
						principalColumn: "PhaseCode",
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
			// Copy data from old WorkOrder to the temp table one
			migrationBuilder.Sql(@"INSERT INTO temp_WorkOrder(Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, Complete, ContactName, ContactPhone, CostCenter, CustomerBlank, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, PhaseCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, Proposed, ReleaseHold, SendErrorText, ServerLastModified, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode) SELECT Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, Complete, ContactName, ContactPhone, CostCenter, CustomerBlank, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, (SELECT p.PhaseCode FROM Phase p WHERE p.JobCode = PhaseJobCode) as PhaseCode, PriceType, PriorityCode, PriorityColor, PriorityDescription, ProjectedHours, Proposed, ReleaseHold, SendErrorText, ServerLastModified, SiteCode, StatusCode, StatusFlag, SummaryNote, SyncErrorCode, SyncErrorMessage, UpdateCustomer, UpdateStatus, WorkOrderCode FROM WorkOrder;");
			// Replace tables
			migrationBuilder.DropTable(
				name: "WorkOrder");
			// Phase is dropped only after WorkOrder, the table holding references to phase codes,
			// is gone. By then both INSERTs have finished reading from Phase, including the
			// correlated subquery that fills PhaseCode. If no Phase row matches a work order, that
			// subquery yields NULL, which the nullable PhaseCode column accepts.
			migrationBuilder.DropTable(
				name: "Phase");
			// Rename the temp table to the original
			migrationBuilder.RenameTable(
				name: "temp_Phase",
				newName: "Phase");

			// Create the WorkOrder table
			migrationBuilder.CreateTable(
				name: "temp1_WorkOrder",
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
					PhaseCode = table.Column<string>(nullable: true),
					PriceType = table.Column<string>(nullable: true),
					PriorityCode = table.Column<string>(nullable: true),
					PriorityColor = table.Column<string>(nullable: true),
					PriorityDescription = table.Column<string>(nullable: true),
					ProjectedHours = table.Column<double>(nullable: false),
					Proposed = table.Column<bool>(nullable: false),
					ReleaseHold = table.Column<bool>(nullable: false),
					SendErrorText = table.Column<string>(nullable: true),
					ServerLastModified = table.Column<DateTime>(nullable: true),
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
					// Same columns, in the same order, as temp_WorkOrder. Only the PhaseCode
					// foreign key differs.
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
					// Points at the renamed Phase table. This second staging table is needed
					// because temp_WorkOrder's PhaseCode reference was declared against
					// temp_Phase, a name that no longer exists after the rename.
					table.ForeignKey(
						name: "FK_WorkOrder_Phase_PhaseCode",
						column: x => x.PhaseCode,
						principalTable: "Phase",
						principalColumn: "PhaseCode",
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

			// SELECT * copies by column position, not by name. It depends on temp1_WorkOrder and
			// temp_WorkOrder listing the same columns in the same order, from Id first to
			// WorkOrderCode last. Reordering or adding a column in only one of the two definitions
			// would shift values into the wrong columns or make the insert fail.
			migrationBuilder.Sql(
				@"INSERT INTO temp1_WorkOrder SELECT * FROM temp_WorkOrder;");
			// The rename happens only after the copy, so the final WorkOrder table comes into
			// being already holding every staged row.
			migrationBuilder.RenameTable(
				name: "temp1_WorkOrder",
				newName: "WorkOrder");
			// The staging copy is dropped last, once its rows are safely in WorkOrder, so a
			// failure before this point leaves the data still present in temp_WorkOrder.
			migrationBuilder.DropTable(
				name: "temp_WorkOrder"
				);
			// Create indices
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_CustomerCode",
				table: "WorkOrder",
				column: "CustomerCode");
			// Dropping the old WorkOrder removed its indexes, so one index is created for each
			// foreign key column of the new table.
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_JobCode",
				table: "WorkOrder",
				column: "JobCode");
			// With Restrict on PhaseCode, deleting a Phase row requires checking for work orders
			// that reference it. This index lets that check, and lookups of work orders by phase,
			// search by code rather than scan every row.
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_PhaseCode",
				table: "WorkOrder",
				column: "PhaseCode");
			// Indexes SiteCode for the same reason: it backs the Site reference and its Restrict
			// check.
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_SiteCode",
				table: "WorkOrder",
				column: "SiteCode");
			// StatusCode is the last foreign key column, and its index completes the set that was
			// lost when the old table was dropped.
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_StatusCode",
				table: "WorkOrder",
				column: "StatusCode");
		}
	}
}
