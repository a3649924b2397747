/*
 * Adds a ServiceContract table linked to site equipment and a ServiceContractCode column on
 * WorkOrder. Before that, Up rebuilds SiteEquipment by copying its rows into a new table, dropping
 * the old one and renaming the copy. The order matters: rows are copied before the drop, and the
 * new table gets its final name before ServiceContract's foreign key and the SiteEquipment indexes
 * refer to it. Down removes the contract table and the WorkOrder column, then adds two nullable
 * columns to SiteEquipment.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class ServiceContract : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new table is built under a temporary name so the old SiteEquipment can still be
            // read during the copy. Its key and foreign keys already use the SiteEquipment names,
            // so they match once the table is renamed.
            migrationBuilder.CreateTable(
                name: "temp_SiteEquipment",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    LastModified = table.Column<DateTime>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true),
                    CompanyCode = table.Column<string>(nullable: true),
                    SiteCode = table.Column<string>(nullable: true),
                    SiteEquipmentCode = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    Make = table.Column<string>(nullable: true),
                    Model = table.Column<string>(nullable: true),
                    Serial = table.Column<string>(nullable: true),
                    Location = table.Column<string>(nullable: true),
                    YearInstalled = table.Column<int>(nullable: false),
                    ContractComment = table.Column<string>(nullable: true),
                    SystemType = table.Column<string>(nullable: true),
                    IsSynced = table.Column<bool>(nullable: false),
                    StatusFlag = table.Column<string>(nullable: true),
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SiteEquipment", x => x.Id);
                    // Restrict refuses to delete a Site while equipment rows still point at it. A
                    // null SiteCode is allowed because the column is nullable.
                    table.ForeignKey(
                        name: "FK_SiteEquipment_Site_SiteCode",
                        column: x => x.SiteCode,
                        principalTable: "Site",
                        principalColumn: "SiteCode",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SiteEquipment_SiteEquipmentType_SystemType",
                        column: x => x.SystemType,
                        principalTable: "SiteEquipmentType",
                        principalColumn: "SystemType",
                        onDelete: ReferentialAction.Restrict);
                });

            // Only the listed columns are copied, by name and in matching order. Any other column
            // on the old table is lost when that table is dropped. Each Id is copied as it is, so
            // existing references to these rows keep matching.
            migrationBuilder.Sql(
                "INSERT INTO temp_SiteEquipment(Id,IsDeleted,LastModified,ServerLastModified,SyncErrorCode,SyncErrorMessage,IsSoftDelete,IsPendingSend,HasSendError,IsPendingDelete,SendErrorText,CompanyCode,SiteCode,SiteEquipmentCode,Description,Make,Model,Serial,Location,YearInstalled,ContractComment,SystemType,IsSynced,StatusFlag) SELECT Id,IsDeleted,LastModified,ServerLastModified,SyncErrorCode,SyncErrorMessage,IsSoftDelete,IsPendingSend,HasSendError,IsPendingDelete,SendErrorText,CompanyCode,SiteCode,SiteEquipmentCode,Description,Make,Model,Serial,Location,YearInstalled,ContractComment,SystemType,IsSynced,StatusFlag FROM SiteEquipment;");

            // Dropping the table also removes its indexes, which is why IX_SiteEquipment_SiteCode
            // and IX_SiteEquipment_SystemType are created again below.
            migrationBuilder.DropTable(
                name: "SiteEquipment");

            migrationBuilder.RenameTable(
                name: "temp_SiteEquipment",
                newName: "SiteEquipment");

            // The column is nullable, so existing WorkOrder rows get null and need no default
            // value.
            migrationBuilder.AddColumn<string>(
                name: "ServiceContractCode",
                table: "WorkOrder",
                nullable: true);

            // This must come after the rename, because its foreign key names SiteEquipment as the
            // principal table.
            migrationBuilder.CreateTable(
                name: "ServiceContract",
                columns: table => new
                {
                    ServiceContractCode = table.Column<string>(nullable: false),
                    ServiceContractDescription = table.Column<string>(nullable: true),
                    BeginDate = table.Column<DateTime>(nullable: true),
                    EndDate = table.Column<DateTime>(nullable: true),
                    SiteEquipmentId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceContract", x => x.ServiceContractCode);
                    // Deleting a SiteEquipment row that a contract still references is refused.
                    // Contracts with a null SiteEquipmentId are not tied to any equipment.
                    table.ForeignKey(
                        name: "FK_ServiceContract_SiteEquipment_SiteEquipmentId",
                        column: x => x.SiteEquipmentId,
                        principalTable: "SiteEquipment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ServiceContract_SiteEquipmentId",
                table: "ServiceContract",
                column: "SiteEquipmentId");

            // These two indexes are created on the renamed table. They replace the indexes that
            // were removed along with the old table.
            migrationBuilder.CreateIndex(
                name: "IX_SiteEquipment_SiteCode",
                table: "SiteEquipment",
                column: "SiteCode");

            migrationBuilder.CreateIndex(
                name: "IX_SiteEquipment_SystemType",
                table: "SiteEquipment",
                column: "SystemType");
        }

        /// <summary>
        /// Down does not rebuild SiteEquipment. The rows copied in Up stay as they are, and the
        /// columns below are added to them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The contract table is dropped first, which also removes its foreign key to
            // SiteEquipment.
            migrationBuilder.DropTable(
                name: "ServiceContract");

            migrationBuilder.DropColumn(
                name: "ServiceContractCode",
                table: "WorkOrder");

            // Both added columns are nullable, so every existing SiteEquipment row gets null in
            // each of them.
            migrationBuilder.AddColumn<string>(
                name: "ServiceContractDescription",
                table: "SiteEquipment",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "ServiceContractEndDate",
                table: "SiteEquipment",
                nullable: true);
        }
    }
}
