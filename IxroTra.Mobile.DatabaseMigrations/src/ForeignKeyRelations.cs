/*
 * Rebuilds the Assignment, Document and Note tables so they are recreated with primary keys and,
 * for Document and Note, a cascading foreign key to WorkOrder. Each table follows the same
 * sequence: create a temp_ copy with the new shape, copy every row across, drop the old table,
 * then rename the copy to the old name. Indexes on the WorkOrderId columns, and on TechnicianCode
 * for Assignment, are added at the end.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20191023123455_ForeignKeyRelations")]
    public partial class ForeignKeyRelations : Migration
    {
        /// <summary>
        /// Runs the three rebuilds one after another. The index creation comes last so that each
        /// index is attached to the renamed, final table and not to a temp_ table or to a table
        /// that is about to be dropped.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column list must keep the same count and order as the existing Assignment table,
            // because the row copy below uses SELECT * and matches columns by position. An extra,
            // missing or reordered column makes the insert fail or put values into the wrong
            // columns.
            migrationBuilder.CreateTable(
                name: "temp_Assignment",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    TechnicianCode = table.Column<string>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDeletion = table.Column<bool>(nullable: false),
                    IsPendingInsert = table.Column<bool>(nullable: false),
                    IsPendingUpload = table.Column<bool>(nullable: false),
                    IsUploadError = table.Column<bool>(nullable: false),
                    IsUploadFatalError = table.Column<bool>(nullable: false),
                    LastSyncError = table.Column<DateTime>(nullable: true),
                    LastSyncErrorMessage = table.Column<string>(nullable: true),
                    LastSyncErrorRetryCount = table.Column<int>(nullable: false),
                    LastSyncLocalDate = table.Column<DateTimeOffset>(nullable: false),
                    LastSyncSpecificErrorMessage = table.Column<string>(nullable: true),
                    MyKey = table.Column<int>(nullable: false),
                    SomeString = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // The key is given its final name now, not a temp_ name, so that after the
                    // rename it reads PK_Assignment as on the old table.
                    table.PrimaryKey("PK_Assignment", x => x.Id);
                });

            // Every row must be copied before the drop on the next line, since that drop is the
            // point after which the old data is gone.
            migrationBuilder.Sql("INSERT INTO temp_Assignment SELECT * FROM Assignment;");

            // The drop has to come before the rename, because the rename target name is still
            // taken until the old table is gone.
            migrationBuilder.DropTable("Assignment");
            migrationBuilder.RenameTable("temp_Assignment", newName: "Assignment");

            migrationBuilder.CreateTable(
                name: "temp_Document",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    UploadDate = table.Column<DateTime>(nullable: false),
                    DocumentUid = table.Column<string>(nullable: true),
                    Title = table.Column<string>(nullable: true),
                    IsUploadError = table.Column<bool>(nullable: false),
                    IsUploadFatalError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingUpload = table.Column<bool>(nullable: false),
                    IsPendingInsert = table.Column<bool>(nullable: false),
                    IsPendingDeletion = table.Column<bool>(nullable: false),
                    LastSyncError = table.Column<DateTime>(nullable: true),
                    LastSyncSpecificErrorMessage = table.Column<string>(nullable: true),
                    LastSyncErrorRetryCount = table.Column<int>(nullable: false),
                    LastSyncErrorMessage = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Document", x => x.Id);
                    // With cascade, deleting a WorkOrder row also deletes its Document rows. Where
                    // the database enforces foreign keys, the copy below fails if any existing
                    // Document has a WorkOrderId with no matching WorkOrder.Id.
                    table.ForeignKey(
                        name: "FK_Document_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This is the same positional copy as for Assignment, so temp_Document's column order
            // must match Document's.
            migrationBuilder.Sql("INSERT INTO temp_Document SELECT * FROM Document;");

            migrationBuilder.DropTable("Document");
            migrationBuilder.RenameTable("temp_Document", newName: "Document");

            migrationBuilder.CreateTable(
                name: "temp_Note",
                columns: table => new
                {
                    NoteId = table.Column<Guid>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsPendingDeletion = table.Column<bool>(nullable: false),
                    IsPendingInsert = table.Column<bool>(nullable: false),
                    IsPendingUpload = table.Column<bool>(nullable: false),
                    IsUploadError = table.Column<bool>(nullable: false),
                    IsUploadFatalError = table.Column<bool>(nullable: false),
                    LastSyncError = table.Column<DateTime>(nullable: true),
                    LastSyncErrorMessage = table.Column<string>(nullable: true),
                    LastSyncSpecificErrorMessage = table.Column<string>(nullable: true),
                    MyProp = table.Column<string>(nullable: true),
                    MyPropId = table.Column<int>(nullable: false),
                    NoteText = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Note", x => x.NoteId);
                    // The same cascade rule applies here as for Document: removing a WorkOrder
                    // removes its notes. Existing notes whose WorkOrderId matches no WorkOrder can
                    // make the copy fail where the database enforces foreign keys.
                    table.ForeignKey(
                        name: "FK_Note_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This is the positional copy again, so the columns of temp_Note must line up with
            // Note column by column.
            migrationBuilder.Sql("INSERT INTO temp_Note SELECT * FROM Note;");

            migrationBuilder.DropTable("Note");
            migrationBuilder.RenameTable("temp_Note", newName: "Note");

            // Indexes are added only after all three renames, so the table names used here are the
            // final ones.
            migrationBuilder.CreateIndex(
                name: "IX_Assignment_TechnicianCode",
                table: "Assignment",
                column: "TechnicianCode");

            migrationBuilder.CreateIndex(
                name: "IX_Assignment_WorkOrderId",
                table: "Assignment",
                column: "WorkOrderId");

            migrationBuilder.CreateIndex(
                name: "IX_Document_WorkOrderId",
                table: "Document",
                column: "WorkOrderId");

            // Indexing each WorkOrderId column supports lookups of the child rows for a given work
            // order, including the rows found during a cascading delete.
            migrationBuilder.CreateIndex(
                name: "IX_Note_WorkOrderId",
                table: "Note",
                column: "WorkOrderId");
        }
    }
}
