/*
 * Reverts this migration's schema changes. It drops the three custom item tables and three
 * WorkOrderTask columns, then rebuilds PurchaseOrder through a temporary table so its rows
 * survive, and removes two SignatureDetail columns last. The rebuild only works in this order:
 * create the copy, fill it, drop the old table, then rename the copy.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class CustomItem_UpdateTask_UpdatePO : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each DropTable removes the table together with all its rows, so reverting this
            // migration discards any custom item data.
            migrationBuilder.DropTable(
                name: "CustomItem");

            migrationBuilder.DropTable(
                name: "CustomItemOption");

            migrationBuilder.DropTable(
                name: "CustomItemTemplate");

            migrationBuilder.DropColumn(
                name: "IsPriceUpdate",
                table: "WorkOrderTask");

            migrationBuilder.DropColumn(
                name: "IsTaskCompletedUpdate",
                table: "WorkOrderTask");

            migrationBuilder.DropColumn(
                name: "SiteEquipmentDescription",
                table: "WorkOrderTask");

            // Declares the 21-column PurchaseOrder shape to return to, including a required
            // WorkOrderId tied to WorkOrder with cascade delete.
            migrationBuilder.CreateTable(
                name: "temp_PurchaseOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    CreateDateTime = table.Column<DateTime>(nullable: true),
                    ModifiedDateTime = table.Column<DateTime>(nullable: true),
                    UserVersion = table.Column<int>(nullable: false),
                    SignatureDetail = table.Column<string>(nullable: true),
                    Id1 = table.Column<bool>(nullable: false),
                    IsConfirmed = table.Column<bool>(nullable: false),
                    IsLocked = table.Column<bool>(nullable: false),
                    IsTaxable = table.Column<bool>(nullable: false),
                    Memo = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false),
                    PONumber = table.Column<string>(nullable: true),
                    Signature = table.Column<string>(nullable: true),
                    SignedBy = table.Column<string>(nullable: true),
                    SignedDate = table.Column<DateTime>(nullable: false),
                    TicketNumber = table.Column<string>(nullable: true),
                    UserId = table.Column<string>(nullable: true),
                    WorkCenterCode = table.Column<string>(nullable: true),
                    WorkOrderNumber = table.Column<string>(nullable: true),
                    WORankingPriceId = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // The key and foreign key already carry the PurchaseOrder names, so they match
                    // the table's name once the rename further down completes.
                    table.PrimaryKey("PK_PurchaseOrder", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PurchaseOrder_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // An INSERT with SELECT * and no column list maps values by position, so this works
            // only while PurchaseOrder has exactly these 21 columns in this order with compatible
            // values.
            migrationBuilder.Sql("INSERT INTO temp_PurchaseOrder SELECT * FROM PurchaseOrder;");

            // The old table is dropped only after its rows are in the copy; dropping it earlier
            // would lose them.
            migrationBuilder.DropTable("PurchaseOrder");

            // Renaming puts the rebuilt copy in the original table's place under its original
            // name.
            migrationBuilder.RenameTable("temp_PurchaseOrder", newName: "PurchaseOrder");

            // The Equipment and Task columns are removed from SignatureDetail in two separate
            // calls.
            migrationBuilder.DropColumn(
                name: "Equipment",
                table: "SignatureDetail");

            migrationBuilder.DropColumn(
                name: "Task",
                table: "SignatureDetail");
        }
    }
}
