/*
 * Creates a TechnicianCostCenter table whose rows pair a cost-center code with a technician's
 * Profile row, and Down drops that table again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addTechnicianCostCenter : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "TechnicianCostCenter",
                columns: table => new
                {
                    CostCenterCode = table.Column<string>(nullable: false),
                    TechnicianCode = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets one technician hold many cost centers while each pair
                    // can be stored only once.
                    table.PrimaryKey("PK_TechnicianCostCenter", x => new { x.CostCenterCode, x.TechnicianCode });
                    // Cascade means deleting a Profile row also deletes its cost-center rows.
                    table.ForeignKey(
                        name: "FK_TechnicianCostCenter_Profile_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Profile",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // The key begins with CostCenterCode, so this separate index serves lookups by
            // technician.
            migrationBuilder.CreateIndex(
                name: "IX_TechnicianCostCenter_TechnicianCode",
                table: "TechnicianCostCenter",
                column: "TechnicianCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "TechnicianCostCenter");
        }
    }
}
