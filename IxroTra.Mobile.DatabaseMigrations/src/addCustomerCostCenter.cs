/*
 * Adds cost center support to the schema: a nullable CostCenter column on WorkOrder, an
 * AllCostCenterFlag column on Customer, and a CustomerCostCenter table linking customer codes to
 * cost center codes. Down removes the same three items.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations {
    public partial class addCustomerCostCenter : Migration {
        protected override void Up(MigrationBuilder migrationBuilder) {
            migrationBuilder.AddColumn<string>(
               name: "CostCenter",
               table: "WorkOrder",
               nullable: true);

            // The column is non-nullable, so existing Customer rows are filled with the default
            // false.
            migrationBuilder.AddColumn<bool>(
               name: "AllCostCenterFlag",
               table: "Customer",
               nullable: false,
               defaultValue: false);

            migrationBuilder.CreateTable(
               name: "CustomerCostCenter",
               columns: table => new {
                   CostCenterCode = table.Column<string>(nullable: false),
                   CustomerCode = table.Column<string>(nullable: false)
               },
               constraints: table => {
                   // With this composite key, a given cost center code can be linked to a given
                   // customer only once.
                   table.PrimaryKey("PK_CustomerCostCenter", x => new { x.CostCenterCode, x.CustomerCode });
                   // Deleting a customer row also deletes its cost center rows.
                   table.ForeignKey(
                       name: "FK_CustomerCostCenter_Customer_CustomerCode",
                       column: x => x.CustomerCode,
                       principalTable: "Customer",
                       principalColumn: "CustomerCode",
                       onDelete: ReferentialAction.Cascade);
               });

            // The primary key starts with CostCenterCode, so lookups by CustomerCode alone rely on
            // this separate index.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerCostCenter_CustomerCode",
                table: "CustomerCostCenter",
                column: "CustomerCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder) {
            migrationBuilder.DropTable(name: "CustomerCostCenter");

            migrationBuilder.DropColumn(
                name: "CostCenter",
                table: "WorkOrder");

            migrationBuilder.DropColumn(
                name: "AllCostCenterFlag",
                table: "Customer");
        }
    }
}
