/*
 * Adds and removes the PreTimeCards table in the local database. Up creates it with SystemId as
 * its key and columns matching the PreTimeCard entity model, and Down drops it again, so applying
 * and then reverting this migration leaves the schema as it was before.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addPreTimeCard : Migration
    {
        /// <summary>
        /// JobCode, WorkOrderCode and PayType get no foreign keys here, so their values are not
        /// checked against any other table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "PreTimeCards",
                columns: table => new
                {
                    SystemId = table.Column<string>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    Hours = table.Column<decimal>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    JobCode = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    Memo = table.Column<string>(nullable: true),
                    PayType = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    WorkDate = table.Column<DateTime>(nullable: true),
                    WorkOrderCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // SystemId is the single key column and is not nullable, so two cards with the
                    // same SystemId cannot both be stored.
                    table.PrimaryKey("PK_PreTimeCards", x => x.SystemId);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every stored card, so reverting loses that data.
            migrationBuilder.DropTable(
                name: "PreTimeCards");
        }
    }
}
