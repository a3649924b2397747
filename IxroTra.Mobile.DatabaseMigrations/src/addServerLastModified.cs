/*
 * Adds a nullable ServerLastModified date-time column to twelve tables when the migration is
 * applied, and drops the same twelve columns when it is rolled back. The target model paired with
 * this migration declares ServerLastModified as DateTime? on exactly these entities, so the schema
 * and the model agree after Up runs. Tables such as Job, Site, Phase and Technician get no new
 * column.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
	public partial class addServerLastModified : Migration
	{
		/// <summary>
		/// Every column is added as nullable, so existing rows get null and no default value is
		/// needed.
		/// </summary>
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "WorkOrder",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "SyncInfo",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Status",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Profile",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "PayType",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Note",
				nullable: true);

			// The table name is Labors, matching ToTable("Labors") for the Labor entity; the
			// entity name here would not match the mapped table.
			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Labors",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Enterprise",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Document",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Customer",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "BillingCode",
				nullable: true);

			migrationBuilder.AddColumn<DateTime>(
				name: "ServerLastModified",
				table: "Assignment",
				nullable: true);
		}

		/// <summary>
		/// Removes the column from the same twelve tables that Up changed, and any server
		/// timestamps stored in them are lost.
		/// </summary>
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "WorkOrder");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "SyncInfo");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Status");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Profile");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "PayType");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Note");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Labors");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Enterprise");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Document");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Customer");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "BillingCode");

			migrationBuilder.DropColumn(
				name: "ServerLastModified",
				table: "Assignment");
		}
	}
}
