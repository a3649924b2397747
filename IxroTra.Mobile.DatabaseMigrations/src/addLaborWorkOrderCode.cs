/*
 * Adds a nullable WorkOrderCode string column to the Labors table when applied and drops it on
 * rollback; the paired target model lists that column on Labor.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addLaborWorkOrderCode : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Labors rows stay valid and get no value.
            migrationBuilder.AddColumn<string>(
                name: "WorkOrderCode",
                table: "Labors",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any WorkOrderCode values saved since Up ran.
            migrationBuilder.DropColumn(
                name: "WorkOrderCode",
                table: "Labors");
        }
    }
}
