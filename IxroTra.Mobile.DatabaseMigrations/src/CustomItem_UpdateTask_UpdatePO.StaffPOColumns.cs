using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210630151251_CustomItem_UpdateTask_UpdatePO")]
    public partial class CustomItem_UpdateTask_UpdatePO : Migration
    {
        /// <summary>
        /// Only adds columns and never changes or removes existing ones. Every new column is
        /// nullable with no default, so rows already in StaffPO and ClosedStaffPO keep their data
        /// and read NULL in the new columns. A non-nullable column would need a default value for
        /// those rows. SQLite appends each column at the end of the table, so the order of these
        /// calls affects only column order, not behaviour.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "masterComments",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            // DateTime values are stored as TEXT, so sorting and comparing them in SQL follows
            // their string form, not a native date type.
            migrationBuilder.AddColumn<DateTime>(
                name: "masterDate",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterEmployee",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            // SQLite does not enforce DECIMAL(19,4), because the type name only gives the column
            // NUMERIC affinity. The precision records the intended shape of up to 15 digits before
            // the point and 4 after, for example 123456.7890.
            migrationBuilder.AddColumn<decimal>(
                name: "masterItemAmt",
                table: "StaffPO",
                type: "DECIMAL(19,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "masterItemTaxAmt",
                table: "StaffPO",
                type: "DECIMAL(19,4)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterOldServiceItem",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterOldTask",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "masterPOAmt",
                table: "StaffPO",
                type: "DECIMAL(19,4)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "masterPOTaxAmt",
                table: "StaffPO",
                type: "DECIMAL(19,4)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterPhase",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            // Identifier columns are nullable ints, so NULL means no value has been set and is
            // distinct from 0.
            migrationBuilder.AddColumn<int>(
                name: "masterPhaseId",
                table: "StaffPO",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "masterServiceItemId",
                table: "StaffPO",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterServiceItem",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterStatus",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "masterTaskId",
                table: "StaffPO",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "masterTask",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            // The Guid column keeps the declared type name RAW(16). Under SQLite's affinity rules
            // this name gives NUMERIC affinity, and the length of 16 is not checked.
            migrationBuilder.AddColumn<Guid>(
                name: "masterWorkOrder",
                table: "StaffPO",
                type: "RAW(16)",
                nullable: true);

            // short is stored as INTEGER, and SQLite keeps integers of any width. The Int16 range
            // of -32768 to 32767 is enforced only by the .NET type when the value is read back.
            migrationBuilder.AddColumn<short>(
                name: "masterWorkOrderScope",
                table: "StaffPO",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "worksheet",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<short>(
                name: "workorderScope",
                table: "StaffPO",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "workorder",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "taskLaborCost",
                table: "StaffPO",
                type: "DECIMAL(19,4)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "task",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "serviceRecipient",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "site",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "serviceItem",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "projectManager",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "processAssignedEmployee",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "phase",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "poamt",
                table: "StaffPO",
                type: "DECIMAL(19,4)",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "updatedDate",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);

            // ClosedStaffPO gets only the custom-item flag, and every other new column goes to
            // StaffPO alone. Code that reads those other columns must not expect them on closed
            // rows.
            migrationBuilder.AddColumn<bool>(
                name: "customItem",
                table: "ClosedStaffPO",
                type: "INTEGER",
                nullable: true);

            // The flag is stored as INTEGER holding 0 or 1, and it is NULL on rows that existed
            // before this migration ran.
            migrationBuilder.AddColumn<bool>(
                name: "customItem",
                table: "StaffPO",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "description",
                table: "StaffPO",
                type: "TEXT",
                nullable: true);
        }

        /// <summary>
        /// Must undo exactly what Up adds, with one DropColumn for each AddColumn and the same name
        /// and table. A column added in Up but left out here would remain after rollback. Any
        /// values stored in these columns are lost when they are dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "masterComments",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterDate",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterEmployee",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterItemAmt",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterItemTaxAmt",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterOldServiceItem",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterOldTask",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterPOAmt",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterPOTaxAmt",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterPhase",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterPhaseId",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterServiceItemId",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterServiceItem",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterStatus",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterTaskId",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterTask",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterWorkOrder",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "masterWorkOrderScope",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "worksheet",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "workorderScope",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "workorder",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "taskLaborCost",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "task",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "serviceRecipient",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "site",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "serviceItem",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "projectManager",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "processAssignedEmployee",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "phase",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "poamt",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "updatedDate",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "customItem",
                table: "ClosedStaffPO");

            migrationBuilder.DropColumn(
                name: "customItem",
                table: "StaffPO");

            migrationBuilder.DropColumn(
                name: "description",
                table: "StaffPO");
        }
    }
}
