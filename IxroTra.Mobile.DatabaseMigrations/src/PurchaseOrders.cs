/*
 * Adds purchase orders to the local schema: Up creates PurchaseOrder, bound to an existing
 * WorkOrder row, and PurchaseOrderItem, bound to a purchase order, then indexes both foreign-key
 * columns; Down drops the two tables in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class PurchaseOrders : Migration
    {
        /// <summary>
        /// The WorkOrder table with its Id column must already exist when this runs, since the
        /// first foreign key refers to it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Value-type columns are NOT NULL and strings nullable, so OrderDate, the flags and
            // SyncErrorCode need a value on every insert.
            migrationBuilder.CreateTable(
                name: "PurchaseOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    Notes = table.Column<string>(nullable: true),
                    OrderDate = table.Column<DateTime>(nullable: false),
                    POStatus = table.Column<string>(nullable: true),
                    PurchaseOrderCode = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    Vendor = table.Column<string>(nullable: true),
                    VendorCode = table.Column<string>(nullable: true),
                    WorkOrderCode = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PurchaseOrder", x => x.Id);
                    // Cascade: deleting a work order deletes its purchase orders and, through the
                    // next table's foreign key, their items.
                    table.ForeignKey(
                        name: "FK_PurchaseOrder_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created second because its foreign key names PurchaseOrder, which must exist first.
            migrationBuilder.CreateTable(
                name: "PurchaseOrderItem",
                columns: table => new
                {
                    ItemCode = table.Column<string>(nullable: false),
                    LineNumber = table.Column<string>(nullable: false),
                    PurchaseOrderId = table.Column<Guid>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    ItemDescription = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    LastReceiptDate = table.Column<DateTime>(nullable: true),
                    QuantityOrdered = table.Column<decimal>(nullable: false),
                    QuantityReceived = table.Column<decimal>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    UnitOfMeasure = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PurchaseOrderItem", x => new { x.ItemCode, x.LineNumber, x.PurchaseOrderId });
                    table.ForeignKey(
                        name: "FK_PurchaseOrderItem_PurchaseOrder_PurchaseOrderId",
                        column: x => x.PurchaseOrderId,
                        principalTable: "PurchaseOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Index on the foreign key to WorkOrder.
            migrationBuilder.CreateIndex(
                name: "IX_PurchaseOrder_WorkOrderId",
                table: "PurchaseOrder",
                column: "WorkOrderId");

            // PurchaseOrderId is the last key column, so the primary key cannot serve lookups by
            // it; this index does.
            migrationBuilder.CreateIndex(
                name: "IX_PurchaseOrderItem_PurchaseOrderId",
                table: "PurchaseOrderItem",
                column: "PurchaseOrderId");
        }

        /// <summary>
        /// Reverses Up, removing both tables and, with them, their keys and indexes.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first because its foreign key depends on PurchaseOrder; dropping
            // PurchaseOrder first would leave that constraint pointing at a missing table.
            migrationBuilder.DropTable(
                name: "PurchaseOrderItem");

            migrationBuilder.DropTable(
                name: "PurchaseOrder");
        }
    }
}
