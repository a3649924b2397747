/*
 * Adds a nullable CustomerEmail text column to the Customer table when applied, and drops it when
 * rolled back.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addCustomerEmail : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Customer rows need no value when the column appears.
            migrationBuilder.AddColumn<string>(
                name: "CustomerEmail",
                table: "Customer",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored email values are lost on rollback.
            migrationBuilder.DropColumn(
                name: "CustomerEmail",
                table: "Customer");
        }
    }
}
