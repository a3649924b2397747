using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Undoes the initial schema. Tables are dropped with dependent tables first, so that
            // no foreign key still points at a table being removed. Moving a drop earlier than the
            // tables that reference it can make the step fail on a provider that enforces foreign
            // keys. A new table added to the schema must be placed after everything that depends
            // on it and before everything it depends on.
            migrationBuilder.DropTable(
                name: "Assignment");

            migrationBuilder.DropTable(
                name: "BillingCode");

            migrationBuilder.DropTable(
                name: "CustomerCostCenter");

            migrationBuilder.DropTable(
                name: "CustomItem");

            migrationBuilder.DropTable(
                name: "CustomItemOption");

            migrationBuilder.DropTable(
                name: "Document");

            migrationBuilder.DropTable(
                name: "Enterprise");

            migrationBuilder.DropTable(
                name: "FormTemplates");

            migrationBuilder.DropTable(
                name: "Labors");

            migrationBuilder.DropTable(
                name: "MaterialMarkup");

            migrationBuilder.DropTable(
                name: "Materials");

            migrationBuilder.DropTable(
                name: "Note");

            migrationBuilder.DropTable(
                name: "OtherCharge");

            migrationBuilder.DropTable(
                name: "Payments");

            migrationBuilder.DropTable(
                name: "PayPeriod");

            migrationBuilder.DropTable(
                name: "PayType");

            migrationBuilder.DropTable(
                name: "PreTimeCards");

            migrationBuilder.DropTable(
                name: "PurchaseOrderItem");

            migrationBuilder.DropTable(
                name: "ServiceContract");

            migrationBuilder.DropTable(
                name: "SignatureDetail");

            migrationBuilder.DropTable(
                name: "SignatureNote");

            migrationBuilder.DropTable(
                name: "SiteContacts");

            migrationBuilder.DropTable(
                name: "SiteEquipmentMake");

            migrationBuilder.DropTable(
                name: "SiteEquipmentType");

            migrationBuilder.DropTable(
                name: "SyncInfo");

            migrationBuilder.DropTable(
                name: "TechnicianCostCenter");

            migrationBuilder.DropTable(
                name: "VendorCostCenter");

            migrationBuilder.DropTable(
                name: "Version");

            migrationBuilder.DropTable(
                name: "WarehouseItems");

            migrationBuilder.DropTable(
                name: "WorkOrderTask");

            migrationBuilder.DropTable(
                name: "WorkOrderType");

            // From here on, each table is one that tables dropped above may reference. They must
            // stay after those drops.
            migrationBuilder.DropTable(
                name: "CustomItemTemplate");

            migrationBuilder.DropTable(
                name: "CompanyEquipmentItem");

            migrationBuilder.DropTable(
                name: "OtherChargeItem");

            migrationBuilder.DropTable(
                name: "PurchaseOrder");

            migrationBuilder.DropTable(
                name: "SiteEquipment");

            migrationBuilder.DropTable(
                name: "Signature");

            migrationBuilder.DropTable(
                name: "Profile");

            migrationBuilder.DropTable(
                name: "Vendor");

            migrationBuilder.DropTable(
                name: "Warehouses");

            migrationBuilder.DropTable(
                name: "TaskItem");

            // WorkOrder follows the tables dropped before it, which depend on it. It is removed
            // only after they are gone.
            migrationBuilder.DropTable(
                name: "WorkOrder");

            // Technician, Customer, Job and Phase come after the work order drop, keeping the
            // dependent-first order.
            migrationBuilder.DropTable(
                name: "Technician");

            migrationBuilder.DropTable(
                name: "Customer");

            migrationBuilder.DropTable(
                name: "Job");

            migrationBuilder.DropTable(
                name: "Phase");

            migrationBuilder.DropTable(
                name: "SiteServiceContract");

            // Site goes near the end because it comes after the tables that depend on it in this
            // order.
            migrationBuilder.DropTable(
                name: "Site");

            // Status is dropped last. By this point every table listed earlier is already gone.
            migrationBuilder.DropTable(
                name: "Status");
        }
    }
}
