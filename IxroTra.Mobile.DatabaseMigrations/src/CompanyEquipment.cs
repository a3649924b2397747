/*
 * Adds a company equipment lookup table and rebuilds the Labors table so that it can link to it.
 * Up creates the new table, builds a replacement Labors table under a temporary name with its keys
 * declared, copies every existing labor row into it, drops the old table and renames the copy. It
 * also clears the stored sync entry for labor and recreates the indexes on the final table. The
 * steps depend on this order: copy before drop, and drop before rename.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210322083609_CompanyEquipment")]
    public partial class CompanyEquipment : Migration
    {
        /// <summary>
        /// Runs the whole schema and data change in a single pass. No step checks whether earlier
        /// steps succeeded, so any failing statement stops the migration where it fails.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Equipment items are keyed by their code string, which is required. Labor rows
            // reference this table, so it must exist before the replacement Labors table declares
            // its foreign key.
            migrationBuilder.CreateTable(
                name: "CompanyEquipmentItem",
                columns: table => new
                {
                    CompanyEquipmentItemCode = table.Column<string>(nullable: false),
                    BaseName = table.Column<string>(nullable: true),
                    UnitEquip = table.Column<string>(nullable: true),
                    BereavementLeave = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompanyEquipmentItem", x => x.CompanyEquipmentItemCode);
                });

            // Builds the replacement rather than altering Labors in place. Its foreign keys are
            // declared when the table is created. Compared with the columns copied below, it adds
            // CompanyEquipmentHours, CompanyEquipmentItemCode, UpdatedCompanyEquipment and
            // UpdatedLabor.
            migrationBuilder.CreateTable(
                name: "temp_Labors",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    BillCustomer = table.Column<bool>(nullable: false),
                    DateTimeIn = table.Column<DateTime>(nullable: true),
                    DateTimeOut = table.Column<DateTime>(nullable: true),
                    CompanyCode = table.Column<int>(nullable: false),
                    CostTypeCode = table.Column<string>(nullable: true),
                    Billed = table.Column<bool>(nullable: false),
                    HasSendError = table.Column<bool>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsJob = table.Column<bool>(nullable: false),
                    GeoLocationErrorMessage = table.Column<string>(nullable: true),
                    JobCode = table.Column<string>(nullable: true),
                    JobSite = table.Column<string>(nullable: true),
                    LastModified = table.Column<DateTime>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    WorkDate = table.Column<DateTime>(nullable: true),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    Accuracy = table.Column<double>(nullable: false),
                    Hours = table.Column<double>(nullable: false),
                    LaborBillingCode = table.Column<string>(nullable: true),
                    PayType = table.Column<string>(nullable: true),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    HoursBilled = table.Column<double>(nullable: false),
                    Latitude = table.Column<double>(nullable: false),
                    Longitude = table.Column<double>(nullable: false),
                    PhaseMask = table.Column<string>(nullable: true),
                    PriceType = table.Column<string>(nullable: true),
                    IsTimekeeping = table.Column<bool>(nullable: false),
                    SendErrorText = table.Column<string>(nullable: true),
                    SyncErrorCode = table.Column<string>(nullable: true),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TechnicianCode = table.Column<string>(nullable: true),
                    TimeInEmpty = table.Column<bool>(nullable: false),
                    UpdatedToPayroll = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false),
                    WorkOrderCode = table.Column<string>(nullable: true),
                    TimeOutEmpty = table.Column<bool>(nullable: false),
                    CompanyEquipmentHours = table.Column<decimal>(nullable: false),
                    CompanyEquipmentItemCode = table.Column<string>(nullable: true),
                    ReadOnly = table.Column<bool>(nullable: false),
                    UpdatedCompanyEquipment = table.Column<bool>(nullable: true),
                    UpdatedLabor = table.Column<bool>(nullable: true)
                },
                constraints: table =>
                {
                    // The key already carries the final table's name, so it still reads correctly
                    // once temp_Labors is renamed to Labors.
                    table.PrimaryKey("PK_Labors", x => x.Id);
                    // The column is nullable, so a labor row may have no equipment. Restrict
                    // refuses to delete an equipment item while any labor row still points at it.
                    table.ForeignKey(
                        name: "FK_Labors_CompanyEquipmentItem_CompanyEquipmentItemCode",
                        column: x => x.CompanyEquipmentItemCode,
                        principalTable: "CompanyEquipmentItem",
                        principalColumn: "CompanyEquipmentItemCode",
                        onDelete: ReferentialAction.Restrict);
                    // Requires an existing Technician table with a TechnicianCode column. Because
                    // the column is nullable, labor rows without a technician remain valid.
                    table.ForeignKey(
                        name: "FK_Labors_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Columns are matched by position between the INSERT list and the SELECT list, so both
            // lists must stay in the same order. The old Labors table must have every selected
            // column, including ReadOnly. Each copied row gets CompanyEquipmentHours '0.0' and
            // false for both Updated flags. CompanyEquipmentItemCode is not listed, so it is left
            // null, which the Restrict key accepts.
            migrationBuilder.Sql(@"INSERT INTO temp_Labors(Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderCode,WorkOrderId,ReadOnly,CompanyEquipmentHours, UpdatedCompanyEquipment, UpdatedLabor) SELECT Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderCode,WorkOrderId,ReadOnly,'0.0', false, false FROM Labors;");
            
            // Removes the stored SyncInfo row whose SyncKey is '/WorkOrder/Labor'. After this, no
            // sync state is kept for that key.
            migrationBuilder.Sql("DELETE FROM SyncInfo WHERE SyncKey = '/WorkOrder/Labor';");
            
            // This must come after the copy, because any row not yet copied is lost. Dropping the
            // table also removes its old indexes.
            migrationBuilder.DropTable(
                name: "Labors");
            
            // The rename can only happen once the old table is gone, since both would otherwise
            // use the name Labors.
            migrationBuilder.RenameTable(
                name: "temp_Labors",
                newName: "Labors");

            // The indexes are created after the rename so that they attach to the final Labors
            // table, matching the names they carry.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_CompanyEquipmentItemCode",
                table: "Labors",
                column: "CompanyEquipmentItemCode");

            // This index is recreated because the one on the old table was removed along with that
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_TechnicianCode",
                table: "Labors",
                column: "TechnicianCode");
        }
    }
}
