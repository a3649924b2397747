/*
 * Reverses the CompanyEquipment migration. It drops the CompanyEquipmentItem table, then rebuilds
 * Labors by creating a fresh table with a fixed column list and constraints, copying the rows
 * across, dropping the old table and renaming the new one into place. The steps depend on each
 * other in order: the copy needs both tables to exist, the drop must come after the copy, and the
 * index can only be recreated once the final name is back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class CompanyEquipment : Migration
    {
        /// <summary>
        /// Runs when the database is rolled back past this migration. Any Labors column outside the
        /// listed set is not copied, so its data is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first so that no table from this migration survives the rollback.
            migrationBuilder.DropTable(
                name: "CompanyEquipmentItem");

            // Labors is rebuilt through a staging table instead of being altered in place. The
            // column list here is the shape Labors takes after rollback, and every name in it must
            // also appear in the INSERT below.
            migrationBuilder.CreateTable(
                name: "temp_Labors",
                columns: table => new
                {
                    Id = table.Column<System.Guid>(nullable: false),
                    Accuracy = table.Column<double>(nullable: false),
                    BillCustomer = table.Column<bool>(nullable: false),
                    Billed = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<int>(nullable: false),
                    CostTypeCode = table.Column<string>(nullable: true),
                    DateTimeIn = table.Column<System.DateTime>(nullable: true),
                    DateTimeOut = table.Column<System.DateTime>(nullable: true),
                    GeoLocationErrorMessage = table.Column<string>(nullable: true),
                    HasSendError = table.Column<bool>(nullable: false),
                    Hours = table.Column<double>(nullable: false),
                    HoursBilled = table.Column<double>(nullable: false),
                    IsDeleted = table.Column<bool>(nullable: false),
                    IsJob = table.Column<bool>(nullable: false),
                    IsPendingDelete = table.Column<bool>(nullable: false),
                    IsPendingSend = table.Column<bool>(nullable: false),
                    IsSoftDelete = table.Column<bool>(nullable: false),
                    IsSynced = table.Column<bool>(nullable: false),
                    IsTimekeeping = table.Column<bool>(nullable: false),
                    JobCode = table.Column<string>(nullable: true),
                    JobSite = table.Column<string>(nullable: true),
                    LaborBillingCode = table.Column<string>(nullable: true),
                    LastModified = table.Column<System.DateTime>(nullable: true),
                    Latitude = table.Column<double>(nullable: false),
                    Longitude = table.Column<double>(nullable: false),
                    PayType = table.Column<string>(nullable: true),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    PhaseMask = table.Column<string>(nullable: true),
                    PriceType = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<System.DateTime>(nullable: true),
                    SyncErrorCode = table.Column<bool>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TechnicianCode = table.Column<System.Guid>(nullable: false),
                    TimeInEmpty = table.Column<string>(nullable: true),
                    TimeOutEmpty = table.Column<string>(nullable: true),
                    UpdatedToPayroll = table.Column<bool>(nullable: false),
                    WorkDate = table.Column<System.DateTime>(nullable: true),
                    WorkOrderCode = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<string>(nullable: true),
                    ReadOnly = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // The key and foreign key carry Labors names even though they are declared on
                    // temp_Labors, so they match the table once the rename is done.
                    table.PrimaryKey("PK_Labors", x => x.Id);
                    // With Restrict, deleting a Technician row that labor rows still reference is
                    // refused rather than cascaded.
                    table.ForeignKey(
                        name: "FK_Labors_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // The INSERT and SELECT column lists match one to one by position. If the current
            // Labors lacks any listed column, the statement fails and the rollback stops before
            // anything is dropped. Passing false for suppressTransaction keeps this statement
            // inside the migration's transaction.
            migrationBuilder.Sql("INSERT INTO temp_Labors(Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderCode,WorkOrderId,ReadOnly) SELECT Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderCode,WorkOrderId,ReadOnly FROM Labors;", suppressTransaction: false);

            // Must come after the copy, because dropping the table also removes its rows and its
            // index.
            migrationBuilder.DropTable(
                name: "Labors");

            // Restores the original table name, so code that queries Labors keeps working
            // unchanged.
            migrationBuilder.RenameTable(
                name: "temp_Labors",
                newName: "Labors");

            // The index on TechnicianCode went away with the old table, so it is created again
            // here on the renamed table.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_TechnicianCode",
                table: "Labors",
                column: "TechnicianCode");
        }
    }
}
