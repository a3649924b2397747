/*
 * Adds a required boolean IsLookup column to the Status table on upgrade and drops it on rollback,
 * so the schema matches the model recorded in BuildTargetModel.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class updateStatus : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already in Status get false, because a non-nullable column needs a value for
            // them.
            migrationBuilder.AddColumn<bool>(
                name: "IsLookup",
                table: "Status",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column loses any IsLookup values stored since Up ran.
            migrationBuilder.DropColumn(
                name: "IsLookup",
                table: "Status");
        }
    }
}
