/*
 * Reverses the ForeignKeyRelations migration by rebuilding the Note, Document and Assignment
 * tables one at a time. Each rebuild follows the same four steps: create a temp_ table, copy every
 * row into it, drop the original table, and rename the copy to the original name. The new tables
 * declare only a primary key, or no constraints at all for Assignment, so no foreign key from the
 * current tables is carried over. Each table's sequence must finish before the next begins.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class ForeignKeyRelations : Migration
    {
        /// <summary>
        /// Entity Framework runs this method when the migration is rolled back, and applies the
        /// steps in the order they are added to migrationBuilder.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column list must match the current Note table in both count and order, because
            // the copy below uses SELECT * and fills the columns by position. For example, the
            // first column of Note goes into NoteId and the thirteenth into WorkOrderNumber.
            migrationBuilder.CreateTable(
                name: "temp_Note",
                columns: table => new
                {
                    NoteId = table.Column<Guid>(nullable: false),
                    IsCritical = table.Column<bool>(nullable: false),
                    IsDirty = table.Column<bool>(nullable: false),
                    IsInProcess = table.Column<bool>(nullable: false),
                    IsNew = table.Column<bool>(nullable: false),
                    IsRejected = table.Column<bool>(nullable: false),
                    LastUpdated = table.Column<DateTime>(nullable: true),
                    Message = table.Column<string>(nullable: true),
                    ModifiedBy = table.Column<string>(nullable: true),
                    Status = table.Column<string>(nullable: true),
                    Sync = table.Column<int>(nullable: false),
                    Title = table.Column<string>(nullable: true),
                    WorkOrderNumber = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // The key keeps the name PK_Note, so after the rename the key name matches the
                    // table again.
                    table.PrimaryKey("PK_Note", x => x.NoteId);
                });

            // Rows are copied before the original is dropped, because dropping it first would lose
            // the data.
            migrationBuilder.Sql("INSERT INTO temp_Note SELECT * FROM Note;");

            // The original must be gone before the rename, because the Note name has to be free
            // for the copy to take it.
            migrationBuilder.DropTable("Note");
            // Null schema arguments mean both the old and the new name refer to the default
            // schema.
            migrationBuilder.RenameTable("temp_Note", null, "Note", null);
            
            migrationBuilder.CreateTable(
                name: "temp_Document",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LastUpdated = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Path = table.Column<string>(nullable: true),
                    IsCritical = table.Column<bool>(nullable: false),
                    IsDirty = table.Column<bool>(nullable: false),
                    IsInProcess = table.Column<bool>(nullable: false),
                    IsNew = table.Column<bool>(nullable: false),
                    IsRejected = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    DateOfCreation = table.Column<DateTime>(nullable: true),
                    LocalPath = table.Column<string>(nullable: true),
                    Sync = table.Column<int>(nullable: false),
                    ModifiedBy = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Document", x => x.Id);
                });

            // As with Note, the columns are matched by position, so the fifteen columns declared
            // above must line up with the current Document table.
            migrationBuilder.Sql("INSERT INTO temp_Document SELECT * FROM Document;");

            migrationBuilder.DropTable("Document");
            migrationBuilder.RenameTable("temp_Document", null, "Document", null);

            // No primary key or other constraint is declared, so the rebuilt Assignment table has
            // none.
            migrationBuilder.CreateTable(
                name: "temp_Assignment",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ActualDate = table.Column<string>(nullable: false),
                    IsCritical = table.Column<bool>(nullable: false),
                    IsDirty = table.Column<bool>(nullable: false),
                    IsInProcess = table.Column<bool>(nullable: false),
                    IsNew = table.Column<bool>(nullable: false),
                    IsRejected = table.Column<bool>(nullable: false),
                    IsCompleted = table.Column<bool>(nullable: false),
                    LastUpdated = table.Column<DateTime>(nullable: true),
                    Latitude = table.Column<double>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    Longitude = table.Column<DateTimeOffset>(nullable: false),
                    ModifiedBy = table.Column<string>(nullable: true),
                    Status = table.Column<int>(nullable: false),
                    Sync = table.Column<string>(nullable: true),
                    TechnicianCode = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                });

            migrationBuilder.Sql("INSERT INTO temp_Assignment SELECT * FROM Assignment;");

            migrationBuilder.DropTable("Assignment");
            migrationBuilder.RenameTable("temp_Assignment", null, "Assignment", null);

            // Dropping Assignment also removed its indexes, so the TechnicianCode index is added
            // again on the renamed table.
            migrationBuilder.CreateIndex(
                name: "IX_Assignment_TechnicianCode",
                table: "Assignment",
                column: "TechnicianCode");
        }
    }
}
