/*
 * Moves the local schema forward by adding tables for excluded work orders, work order materials,
 * warehouses and per-warehouse items, plus a nullable UnitOfMeasure column on SignatureDetail.
 * Down undoes every step of Up. The order of steps matters in both methods because WarehouseItems
 * references Warehouses. Materials references the WorkOrder table, which must already exist before
 * Up runs.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class Materials_WO : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only a Guid key is stored here. It has no foreign key, so its rows are not tied to
            // WorkOrder rows and are not removed when a work order is deleted.
            migrationBuilder.CreateTable(
                name: "ExcludedWorkOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExcludedWorkOrder", x => x.Id);
                });

            // Each material row belongs to one work order through WorkOrderId, which is
            // non-nullable. Monetary and quantity columns are non-nullable decimals. The sync and
            // delete flags repeat the bookkeeping columns used by the other synced tables.
            migrationBuilder.CreateTable(
                name: "Materials",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    BillCustomer = table.Column<bool>(nullable: false),
                    Billed = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    CostTypeCode = table.Column<string>(nullable: true),
                    CostTypeDescription = table.Column<string>(nullable: true),
                    Editable = table.Column<bool>(nullable: false),
                    Extension = table.Column<decimal>(nullable: false),
                    GlDepartment = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    ItemCategory = table.Column<string>(nullable: true),
                    ItemCode = table.Column<string>(nullable: true),
                    ItemDescription = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    NonStock = table.Column<bool>(nullable: false),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    Quantity = table.Column<decimal>(nullable: false),
                    ScContract = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TaskComplete = table.Column<bool>(nullable: false),
                    Taxable = table.Column<bool>(nullable: false),
                    UnitCost = table.Column<decimal>(nullable: false),
                    UnitOfMeasure = table.Column<string>(nullable: true),
                    UnitOfMeasureDescription = table.Column<string>(nullable: true),
                    UnitPrice = table.Column<decimal>(nullable: false),
                    WarehouseCode = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false),
                    WorkTask = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Materials", x => x.Id);
                    // Because of the cascade, deleting a WorkOrder row also deletes all of its
                    // Materials rows.
                    table.ForeignKey(
                        name: "FK_Materials_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Warehouses is created before WarehouseItems so that the foreign key in
            // WarehouseItems has its principal table in place.
            migrationBuilder.CreateTable(
                name: "Warehouses",
                columns: table => new
                {
                    WarehouseCode = table.Column<string>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Warehouses", x => x.WarehouseCode);
                });

            migrationBuilder.CreateTable(
                name: "WarehouseItems",
                columns: table => new
                {
                    ItemCode = table.Column<string>(nullable: false),
                    WarehouseCode = table.Column<string>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    ItemCategory = table.Column<string>(nullable: true),
                    ItemDescription = table.Column<string>(nullable: true),
                    UnitOfMeasure = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is the pair of item and warehouse. The same ItemCode may appear once
                    // per warehouse: for example, item A in warehouses W1 and W2 gives two rows,
                    // while a second (A, W1) row is rejected.
                    table.PrimaryKey("PK_WarehouseItems", x => new { x.ItemCode, x.WarehouseCode });
                    // Deleting a warehouse cascades to all of its item rows.
                    table.ForeignKey(
                        name: "FK_WarehouseItems_Warehouses_WarehouseCode",
                        column: x => x.WarehouseCode,
                        principalTable: "Warehouses",
                        principalColumn: "WarehouseCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // This index backs lookups of materials by work order and the cascade delete from
            // WorkOrder.
            migrationBuilder.CreateIndex(
                name: "IX_Materials_WorkOrderId",
                table: "Materials",
                column: "WorkOrderId");

            // A separate index on WarehouseCode is added because WarehouseCode is the second
            // column of the composite key. An index led by ItemCode does not serve lookups by
            // warehouse alone.
            migrationBuilder.CreateIndex(
                name: "IX_WarehouseItems_WarehouseCode",
                table: "WarehouseItems",
                column: "WarehouseCode");

            // The column is nullable, so existing SignatureDetail rows receive null and need no
            // default value.
            migrationBuilder.AddColumn<string>(
                name: "UnitOfMeasure",
                table: "SignatureDetail",
                nullable: true);
        }

        /// <summary>
        /// This method reverses Up. Dropping a table also removes its indexes and foreign keys, so
        /// no separate index drops are needed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ExcludedWorkOrder");

            migrationBuilder.DropTable(
                name: "Materials");

            // WarehouseItems must be dropped before Warehouses because its foreign key points to
            // Warehouses.
            migrationBuilder.DropTable(
                name: "WarehouseItems");

            migrationBuilder.DropTable(
                name: "Warehouses");

            // Removes the only column Up added to an existing table. The SignatureDetail table
            // itself is left in place.
            migrationBuilder.DropColumn(
                name: "UnitOfMeasure",
                table: "SignatureDetail");
        }
    }
}
