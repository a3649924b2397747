/*
 * Builds the initial SQLite schema through Entity Framework Core: a CCIForms table and two child
 * tables, CCINotes and CCIProgramItems, each tied to one form row by its FormGuid column. Up
 * creates the parent table first, so the foreign keys declared by the later tables refer to a
 * table that already exists. All three tables carry LastModified and SynchronizationStatus columns
 * alongside their own data.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20190925173617_InitialMigration")]
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// The Entity Framework migration runner calls this when it applies this migration; it
        /// creates the three tables and does nothing else.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Sqlite:Autoincrement annotation on Id lets SQLite assign each new form its key
            // on insert, and the form's answers are kept as one string in JsonAnswers.
            migrationBuilder.CreateTable(
                name: "CCIForms",
                columns: table => new
                {
                    FormType = table.Column<int>(nullable: false),
                    Notes = table.Column<string>(nullable: true),
                    DueDate = table.Column<DateTime>(nullable: false),
                    CaseId = table.Column<int>(nullable: false),
                    JsonAnswers = table.Column<string>(nullable: true),
                    Status = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    SynchronizationStatus = table.Column<int>(nullable: false),
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true)
                },
                constraints: table =>
                {
                    // This Id is the column that the FormGuid columns of CCINotes and
                    // CCIProgramItems point at.
                    table.PrimaryKey("PK_CCIForms", x => x.Id);
                });

            // This table must follow CCIForms, because its foreign key names CCIForms as the
            // principal table. Its nullable Guid column is separate from the integer Id key.
            migrationBuilder.CreateTable(
                name: "CCINotes",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    FormGuid = table.Column<int>(nullable: false),
                    NoteID = table.Column<int>(nullable: false),
                    MemberNoteTypeID = table.Column<int>(nullable: false),
                    Note = table.Column<string>(nullable: true),
                    IsManagerNote = table.Column<bool>(nullable: false),
                    NoteDate = table.Column<DateTime>(nullable: false),
                    UserCode = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    SynchronizationStatus = table.Column<int>(nullable: false),
                    Guid = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCINotes", x => x.Id);
                    // FormGuid holds an int that must match an existing CCIForms.Id, and with
                    // Cascade, deleting a form also deletes all of its notes.
                    table.ForeignKey(
                        name: "FK_CCINotes_CCIForms_FormGuid",
                        column: x => x.FormGuid,
                        principalTable: "CCIForms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Status here is a bool, unlike the string Status column of CCIForms.
            migrationBuilder.CreateTable(
                name: "CCIProgramItems",
                columns: table => new
                {
                    Status = table.Column<bool>(nullable: false),
                    ProgramItemID = table.Column<int>(nullable: false),
                    FormGuid = table.Column<int>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    SynchronizationStatus = table.Column<int>(nullable: false),
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CCIProgramItems", x => x.Id);
                    // The same cascade rule applies here: removing a form row removes its program
                    // items, so no item is left without its form.
                    table.ForeignKey(
                        name: "FK_CCIProgramItems_CCIForms_FormGuid",
                        column: x => x.FormGuid,
                        principalTable: "CCIForms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
