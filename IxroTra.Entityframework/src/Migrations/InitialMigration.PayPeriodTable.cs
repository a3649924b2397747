/*
 * Creates the PayPeriod table during a migration, with columns for the period's start and end,
 * deletion flags, and sync and send status. Dates are stored as TEXT and booleans as INTEGER; only
 * the last-modified times and the two error texts may be null.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// Part of Up: creates the PayPeriod table.
        /// </summary>
        private static void CreatePayPeriodTable(MigrationBuilder migrationBuilder)
        {
            // SyncErrorCode is a non-null int column, so every row must carry a code even when
            // there is no error.
            migrationBuilder.CreateTable(
                name: "PayPeriod",
                columns: table => new
                {
                    StartPayPeriodDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EndPayPeriodDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // There is no separate id column, so rows are keyed by the start and end pair.
                    // Two periods may share a start if their ends differ, but the same pair cannot
                    // be stored twice.
                    table.PrimaryKey("PK_PayPeriod", x => new { x.StartPayPeriodDateTime, x.EndPayPeriodDateTime });
                });
        }
    }
}
