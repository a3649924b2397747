/*
 * Rebuilds the Phase and WorkOrder tables in place: it creates new tables, copies rows across with
 * raw SQL, drops the old tables and renames the copies. Phase gets a new string Id primary key
 * filled from its old PhaseCode. Each work order gets a CostTypeCode looked up from the old Phase
 * row with the same JobCode and PhaseCode. The order of steps is fixed: both copies read the old
 * tables, so they must finish before either old table is dropped. WorkOrder passes through two
 * staging tables, temp_WorkOrder and then temp1_WorkOrder, before taking its final name, and its
 * indexes are added last on the renamed table.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addForeignKeysInPhase : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new Phase shape is built beside the old table so the old rows can still be read.
            // Nullable columns that the copy below does not fill, such as CompanyCode, StartDate,
            // StatusCode, StatusFlag and LastModified, stay NULL in every migrated row.
            migrationBuilder.CreateTable(
                name: "temp_Phase",
               columns: table => new
               {
                       Id = table.Column<string>(nullable: false),
				PhaseCode = table.Column<string>(nullable: false),
				CompanyCode = table.Column<string>(nullable: true),
				CostTypeCode = table.Column<string>(nullable: true),
				IsDeleted = table.Column<bool>(nullable: false),
				IsPendingDelete = table.Column<bool>(nullable: false),
				IsSoftDelete = table.Column<bool>(nullable: false),
				IsSynced = table.Column<bool>(nullable: false),
				Plan = table.Column<bool>(nullable: false),
				JobCode = table.Column<string>(nullable: false),
				LastModified = table.Column<DateTime>(nullable: true),
				Description = table.Column<string>(nullable: true),
				StartDate = table.Column<DateTime>(nullable: true),
				StatusCode = table.Column<string>(nullable: true),
				SortOrder = table.Column<int>(nullable: false),
				StatusFlag = table.Column<string>(nullable: true),
				Mile = table.Column<decimal>(nullable: false),
               },
                constraints: table =>
                {
                    // Id alone is the key, and the copy sets Id from PhaseCode, so the copy
                    // succeeds only when each PhaseCode appears once in the old table; a repeated
                    // PhaseCode makes the INSERT fail on this key.
                    table.PrimaryKey("PK_Phase", x => x.Id);
                });

			// The old Phase rows are copied in before Phase is dropped below. The old key PhaseCode
			// also fills Id, and the columns the old table lacks but that can't be NULL start at 0.
			migrationBuilder.Sql(@"INSERT INTO temp_Phase(Id, PhaseCode, CostTypeCode, JobCode, Description, IsDeleted, IsPendingDelete, IsSoftDelete, IsSynced, Plan, SortOrder, Mile) SELECT PhaseCode, PhaseCode, CostTypeCode, JobCode, Description, 0, 0, 0, 0, 0, 0, 0 FROM Phase;");

			// This staging copy of WorkOrder already has the full final column set. The old rows
			// land here while Phase still exists, because the CostTypeCode lookup needs it.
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
					CostTypeCode = table.Column<string>(nullable: true),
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
					ServiceDate = table.Column<DateTime>(nullable: true),
					SiteCode = table.Column<string>(nullable: true),
					StatusFlag = table.Column<char>(nullable: true),
					StatusCode = table.Column<string>(nullable: true),
					SummaryNote = table.Column<string>(nullable: true),
					SyncErrorCode = table.Column<int>(nullable: false),
					SyncErrorMessage = table.Column<string>(nullable: true),
					UpdateCustomer = table.Column<bool>(nullable: false),
					UpdateStatus = table.Column<bool>(nullable: false),
					WorkOrderCode = table.Column<string>(nullable: true),
				},
				constraints: table =>
				{
					table.PrimaryKey("PK_WorkOrder", x => x.Id);
				});

			// Copies every work order column by column. CostTypeCode comes from a correlated
			// subquery on the old Phase table, matched on both JobCode and PhaseCode. For example,
			// a work order with JobCode J1 and PhaseCode P2 takes the CostTypeCode of the Phase
			// row J1/P2. It gets NULL when no such row exists or when either code is NULL, because
			// an equality with NULL never matches. ServiceDate is in neither list, so it is NULL
			// in every copied row.
			migrationBuilder.Sql(
				@"INSERT INTO temp_WorkOrder(
					Id,
				StatusFlag,
				HasSendError,
				IsDeleted,
				IsPendingDelete,
				IsPendingSend,
				IsSoftDelete,
				IsSynced,
				WorkOrderCode,
				AssignedToWorkOrder,
				BlankPriceType,
				CompanyCode,
				Complete,
				ContactName,
				ContactPhone,
				CostCenter,
				CostTypeCode,
				CustomerBlank,
				CustomerCode,
				Description,
				Excluded,
				FixedPriceType,
				JobCode,
				JobSiteId,
				JobWorkOrder,
				LastModified,
				PhaseCode,
				PriceType,
				PriorityCode,
				PriorityColor,
				PriorityDescription,
				ProjectedHours,
				Proposed,
				ReleaseHold,
				SendErrorText,
				ServerLastModified,
				SiteCode,
				StatusCode,
				SummaryNote,
				SyncErrorCode,
				SyncErrorMessage,
				UpdateCustomer,
				UpdateStatus)
				SELECT 
					Id,
				StatusFlag,
				HasSendError,
				IsDeleted,
				IsPendingDelete,
				IsPendingSend,
				IsSoftDelete,
				IsSynced,
				WorkOrderCode,
				AssignedToWorkOrder,
				BlankPriceType,
				CompanyCode,
				Complete,
				ContactName,
				ContactPhone,
				CostCenter,
					(SELECT p.CostTypeCode FROM Phase p WHERE p.JobCode = WorkOrder.JobCode AND p.PhaseCode = WorkOrder.PhaseCode) as CostTypeCode,
				CustomerBlank,
				CustomerCode,
				Description,
				Excluded,
				FixedPriceType,
				JobCode,
				JobSiteId,
				JobWorkOrder,
				LastModified,
				PhaseCode,
				PriceType,
				PriorityCode,
				PriorityColor,
				PriorityDescription,
				ProjectedHours,
				Proposed,
				ReleaseHold,
				SendErrorText,
				ServerLastModified,
				SiteCode,
				StatusCode,
				SummaryNote,
				SyncErrorCode,
				SyncErrorMessage,
				UpdateCustomer,
				UpdateStatus
				FROM WorkOrder;
			");

			// This drop must come after both copies above. From here the old WorkOrder rows exist
			// only in temp_WorkOrder.
			migrationBuilder.DropTable(
				name: "WorkOrder");

			// The WorkOrder copy above reads Phase in its subquery, so Phase has to outlive that
			// copy and is dropped second.
			migrationBuilder.DropTable(
				name: "Phase");

			// From here the name Phase refers to the migrated rows keyed by the new Id column.
			migrationBuilder.RenameTable(
				name: "temp_Phase",
				newName: "Phase");

			// A second WorkOrder table whose columns are identical to temp_WorkOrder's and
			// declared in the same order. The positional copy below depends on that match.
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
					CostTypeCode = table.Column<string>(nullable: true),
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
					ServiceDate = table.Column<DateTime>(nullable: true),
					SiteCode = table.Column<string>(nullable: true),
					StatusFlag = table.Column<char>(nullable: true),
					StatusCode = table.Column<string>(nullable: true),
					SummaryNote = table.Column<string>(nullable: true),
					SyncErrorCode = table.Column<int>(nullable: false),
					SyncErrorMessage = table.Column<string>(nullable: true),
					UpdateCustomer = table.Column<bool>(nullable: false),
					UpdateStatus = table.Column<bool>(nullable: false),
					WorkOrderCode = table.Column<string>(nullable: true),
				},
				constraints: table =>
				{
					table.PrimaryKey("PK_WorkOrder", x => x.Id);
				});

			// INSERT with SELECT * and no column list matches columns by position. Any change to
			// one of the two column declarations above must be made to the other at the same
			// place. Otherwise values shift into the wrong columns or the insert fails on a type
			// or NOT NULL mismatch.
			migrationBuilder.Sql(
				@"INSERT INTO temp1_WorkOrder SELECT * FROM temp_WorkOrder;");

			// After this rename WorkOrder holds the copied rows, and temp_WorkOrder is only a
			// duplicate, which the next step removes.
			migrationBuilder.RenameTable(
				name: "temp1_WorkOrder",
				newName: "WorkOrder");

			migrationBuilder.DropTable(
				name: "temp_WorkOrder");

			// The indexes are created on the final WorkOrder name, after the rename. None carry
			// over from the dropped WorkOrder table, so every index the table needs must be listed
			// here.
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_CustomerCode",
				table: "WorkOrder",
				column: "CustomerCode");

			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_JobCode",
				table: "WorkOrder",
				column: "JobCode");

			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_SiteCode",
				table: "WorkOrder",
				column: "SiteCode");

			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_StatusCode",
				table: "WorkOrder",
				column: "StatusCode");

			// This composite index puts CostTypeCode first, then PhaseCode, then JobCode, so it
			// covers the three columns that the copy above ties to Phase. A query can use it only
			// when it filters on CostTypeCode first, or on CostTypeCode and PhaseCode together.
			migrationBuilder.CreateIndex(
				name: "IX_WorkOrder_CostTypeCode_PhaseCode_JobCode",
				table: "WorkOrder",
				columns: new[] { "CostTypeCode", "PhaseCode", "JobCode" });
		}
	}
}
