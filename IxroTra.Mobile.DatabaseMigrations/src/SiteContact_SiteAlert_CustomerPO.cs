/*
 * Schema migration for a SQLite store that adds flag and text columns to several existing tables,
 * creates SiteContacts and SiteServiceContract, and rebuilds WorkOrder with an extra
 * ServiceContractSiteCode column. Up runs its steps in order on one MigrationBuilder: column
 * additions and table creations come first, then the WorkOrder rebuild. That rebuild creates a
 * copy table, moves every row across, drops the original and renames the copy into its place.
 * Indexes on WorkOrder are recreated last, against the renamed table. Column types are SQLite
 * storage names, so bools are stored as INTEGER, dates as TEXT and doubles as REAL.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class SiteContact_SiteAlert_CustomerPO : Migration
    {
        /// <summary>
        /// EF Core calls this when the migration is applied. The steps run in the listed order,
        /// which matters wherever a later step uses a table that an earlier step created or
        /// replaced.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite rejects adding a NOT NULL column without a non-null default, so the false
            // default is what every Site row already present ends up with.
            migrationBuilder.AddColumn<bool>(
                name: "DisplaySiteAlertNote",
                table: "Site",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // SiteContacts is new. Id, Code, SiteIdId and IsNoCallNoTextPhone are non-nullable, so
            // inserts must supply them, while Description, Phone and Extension may be left NULL.
            migrationBuilder.CreateTable(
                name: "SiteContacts",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    SiteIdId = table.Column<int>(type: "INTEGER", nullable: false),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    IsNoCallNoTextPhone = table.Column<bool>(type: "INTEGER", nullable: false),
                    Extension = table.Column<string>(type: "TEXT", nullable: true)
                });

            // Nullable text columns added to existing tables leave every existing row with NULL,
            // so readers of WarehouseItems must tolerate a missing AlternateItemCode.
            migrationBuilder.AddColumn<string>(
                name: "AlternateItemCode",
                table: "WarehouseItems",
                type: "TEXT",
                nullable: true);

            // VendorPartNumber goes on WarehouseItems here and on Materials next, both as nullable
            // TEXT starting at NULL.
            migrationBuilder.AddColumn<string>(
                name: "VendorPartNumber",
                table: "WarehouseItems",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "VendorPartNumber",
                table: "Materials",
                type: "TEXT",
                nullable: true);

            // Existing ServiceContract rows get NULL for ContractTypeDescription until something
            // writes it.
            migrationBuilder.AddColumn<string>(
                name: "ContractTypeDescription",
                table: "ServiceContract",
                type: "TEXT",
                nullable: true);

            // PrimaryVendor is added to Materials and then WarehouseItems, mirroring
            // VendorPartNumber; both start NULL.
            migrationBuilder.AddColumn<string>(
                name: "PrimaryVendor",
                table: "Materials",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PrimaryVendor",
                table: "WarehouseItems",
                type: "TEXT",
                nullable: true);

            // Email targets SiteContacts, which only exists because of the CreateTable above, so
            // this step has to stay after it or it fails on a missing table.
            migrationBuilder.AddColumn<string>(
                name: "Email",
                table: "SiteContacts",
                type: "TEXT",
                nullable: true);

            // Like DisplaySiteAlertNote, ShowPONotes is NOT NULL and needs its false default so
            // existing Signature rows can take the new column.
            migrationBuilder.AddColumn<bool>(
                name: "ShowPONotes",
                table: "Signature",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // WorkSummary is nullable, so existing Signature rows keep NULL here.
            migrationBuilder.AddColumn<string>(
                name: "WorkSummary",
                table: "Signature",
                type: "TEXT",
                nullable: true);

            // SiteServiceContract requires SiteCode and ServiceContractCode; the two dates are
            // nullable DateTime stored as TEXT, so a row can exist without a scheduled service
            // window.
            migrationBuilder.CreateTable(
                name: "SiteServiceContract",
                columns: table => new
                {
                    SiteCode = table.Column<string>(type: "TEXT", nullable: false),
                    ServiceContractCode = table.Column<string>(type: "TEXT", nullable: false),
                    SiteDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ScheduledServiceStartDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ScheduledServiceEndDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    AddressCode = table.Column<string>(type: "TEXT", nullable: true)
                });

                // The copy declares the full WorkOrder column set plus the new
                // ServiceContractSiteCode. Id is a GUID stored as TEXT and serves as the primary
                // key.
                migrationBuilder.CreateTable(
                name: "temp_WorkOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AssignedToWorkOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    BlankPriceType = table.Column<bool>(type: "INTEGER", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Complete = table.Column<bool>(type: "INTEGER", nullable: false),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    ContactPhone = table.Column<string>(type: "TEXT", nullable: true),
                    CostCenter = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerBlank = table.Column<bool>(type: "INTEGER", nullable: false),
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Excluded = table.Column<string>(type: "TEXT", nullable: true),
                    FixedPriceType = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    JobCode = table.Column<string>(type: "TEXT", nullable: true),
                    JobSiteId = table.Column<int>(type: "INTEGER", nullable: false),
                    JobWorkOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    PhaseCode = table.Column<string>(type: "TEXT", nullable: true),
                    PriceType = table.Column<string>(type: "TEXT", nullable: true),
                    PriorityCode = table.Column<string>(type: "TEXT", nullable: true),
                    PriorityColor = table.Column<string>(type: "TEXT", nullable: true),
                    PriorityDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ProjectedHours = table.Column<double>(type: "REAL", nullable: false),
                    Proposed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReleaseHold = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServiceContractCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteCode = table.Column<string>(type: "TEXT", nullable: true),
                    StatusCode = table.Column<string>(type: "TEXT", nullable: true),
                    StatusFlag = table.Column<char>(type: "TEXT", nullable: true),
                    SummaryNote = table.Column<string>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<string>(type: "TEXT", nullable: true),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    TypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    UpdateCustomer = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdateStatus = table.Column<bool>(type: "INTEGER", nullable: false),
                    WorkOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    ServiceContractSiteCode = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The key is named PK_WorkOrder rather than after temp_WorkOrder, so once the
                    // rename runs its name matches the table it ends up on.
                    table.PrimaryKey("PK_WorkOrder", x => x.Id);
                });


            // INSERT ... SELECT maps columns by position, not by name: the SELECT repeats the
            // target list except that its last item is SiteCode, so ServiceContractSiteCode is
            // filled from each row's own SiteCode. For example, a row with SiteCode S-10 arrives
            // with both SiteCode and ServiceContractSiteCode set to S-10. Both lists must keep the
            // same length and order; if the old WorkOrder lacks any listed column, this statement
            // fails before anything is dropped.
            migrationBuilder.Sql("INSERT INTO temp_WorkOrder(Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, Complete, ContactName, ContactPhone, CostCenter, CostTypeCode, CustomerBlank, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, " +
                "IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, PhaseCode, PriceType, PriorityCode, PriorityColor,PriorityDescription, ProjectedHours, Proposed, ReleaseHold, SendErrorText, ServerLastModified, ServiceContractCode, SiteCode, StatusCode, StatusFlag, " +
                "SummaryNote, SyncErrorCode, SyncErrorMessage, TypeCode, UpdateCustomer, UpdateStatus, WorkOrderCode, ServiceContractSiteCode) SELECT Id, AssignedToWorkOrder, BlankPriceType, CompanyCode, Complete, ContactName, ContactPhone, CostCenter, CostTypeCode, CustomerBlank, CustomerCode, Description, Excluded, FixedPriceType, HasSendError, IsDeleted, IsPendingDelete, "+
                "IsPendingSend, IsSoftDelete, IsSynced, JobCode, JobSiteId, JobWorkOrder, LastModified, PhaseCode, PriceType, PriorityCode, PriorityColor,PriorityDescription, ProjectedHours, Proposed, ReleaseHold, SendErrorText, ServerLastModified, ServiceContractCode, SiteCode, StatusCode, StatusFlag, "+
                "SummaryNote, SyncErrorCode, SyncErrorMessage, TypeCode, UpdateCustomer, UpdateStatus, WorkOrderCode, SiteCode FROM WorkOrder;");

            // The drop comes only after the copy, so the rows already sit in temp_WorkOrder when
            // the original goes. In SQLite dropping a table also removes its indexes, which frees
            // the IX_WorkOrder names reused below.
            migrationBuilder.DropTable(name: "WorkOrder");

            // The rename needs the WorkOrder name to be free, hence it follows the drop.
            migrationBuilder.RenameTable(name: "temp_WorkOrder", newName: "WorkOrder");

            // Indexes are created after the rename so they belong to the final WorkOrder table
            // rather than to the temporary name.
            migrationBuilder.CreateIndex(name: "IX_WorkOrder_CustomerCode", table: "WorkOrder", column: "CustomerCode");
            migrationBuilder.CreateIndex(name: "IX_WorkOrder_JobCode", table: "WorkOrder", column: "JobCode");
            migrationBuilder.CreateIndex(name: "IX_WorkOrder_SiteCode", table: "WorkOrder", column: "SiteCode");
            migrationBuilder.CreateIndex(name: "IX_WorkOrder_StatusCode", table: "WorkOrder", column: "StatusCode");
            // Column order in this composite index matters: it serves filters on CostTypeCode
            // alone, on CostTypeCode with PhaseCode, and on all three, but not on JobCode alone,
            // which the separate JobCode index covers.
            migrationBuilder.CreateIndex(name: "IX_WorkOrder_CostTypeCode_PhaseCode_JobCode", table: "WorkOrder", columns: new[] { "CostTypeCode", "PhaseCode", "JobCode" });
            // Pairs ServiceContractCode with ServiceContractSiteCode, which is already populated
            // from the copied SiteCode values when this index is built.
            migrationBuilder.CreateIndex(name: "IX_WorkOrder_ServiceContractCode_ServiceContractSiteCode", table: "WorkOrder", columns: new[] { "ServiceContractCode", "ServiceContractSiteCode" });

        }
    }
}
