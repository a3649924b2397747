/*
 * Rolls the database schema back when EF Core migrates to a point before this migration. It drops
 * the SiteServiceContract and SiteContacts tables and removes columns from Signature,
 * SiteContacts, WarehouseItems, Materials, ServiceContract, WorkOrder and Site.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class SiteContact_SiteAlert_CustomerPO : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table discards all of its rows, so any stored SiteServiceContract data is
            // lost.
            migrationBuilder.DropTable(
                name: "SiteServiceContract");

            migrationBuilder.DropColumn(
                name: "WorkSummary",
                table: "Signature");

            migrationBuilder.DropColumn(
                name: "ShowPONotes",
                table: "Signature");

            migrationBuilder.DropColumn(
                name: "Email",
                table: "SiteContacts");

            migrationBuilder.DropColumn(
                name: "PrimaryVendor",
                table: "WarehouseItems");

            migrationBuilder.DropColumn(
                name: "PrimaryVendor",
                table: "Materials");

            migrationBuilder.DropColumn(
                name: "ContractTypeDescription",
                table: "ServiceContract");

            migrationBuilder.DropColumn(
                name: "VendorPartNumber",
                table: "Materials");

            migrationBuilder.DropColumn(
                name: "AlternateItemCode",
                table: "WarehouseItems");

            migrationBuilder.DropColumn(
                name: "VendorPartNumber",
                table: "WarehouseItems");

            // SiteContacts is dropped only after its Email column, so that earlier DropColumn
            // still finds the table.
            migrationBuilder.DropTable(
                name: "SiteContacts");

            // Each work order's stored customer PO number is lost here, and re-running the
            // migration brings back an empty column, not the values.
            migrationBuilder.DropColumn(
                name: "CustomerPONumber",
                table: "WorkOrder");

            migrationBuilder.DropColumn(
                name: "DisplaySiteAlertNote",
                table: "Site");
        }
    }
}
