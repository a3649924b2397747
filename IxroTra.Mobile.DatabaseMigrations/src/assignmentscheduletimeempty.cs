/*
 * Adds a non-nullable boolean ScheduleTimeEmpty column to the Assignment table, and Down drops it
 * again.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class assignmentscheduletimeempty : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows are filled with false, because a non-nullable column added to a table
            // that holds data needs a default.
            migrationBuilder.AddColumn<bool>(
                name: "ScheduleTimeEmpty",
                table: "Assignment",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ScheduleTimeEmpty",
                table: "Assignment");
        }
    }
}
