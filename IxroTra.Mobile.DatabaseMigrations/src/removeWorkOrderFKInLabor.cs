/*
 * Rebuilds the Labors table so that its WorkOrderId column no longer carries a foreign key to
 * WorkOrder, while keeping every existing row. Rather than altering the constraint in place, Up
 * creates a new table with the wanted shape, copies the data across, drops the old table and
 * renames the new one into its place, then restores the TechnicianCode index. The steps must run
 * in this order: copying after the drop would lose every row, and renaming before the drop would
 * clash with the existing name.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class removeWorkOrderFKInLabor : Migration
    {
        /// <summary>
        /// Each column here mirrors the Labors entity in the target model, so the rebuilt table
        /// matches what the context expects after this migration.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // WorkOrderId stays a non-nullable Guid column but gets no constraint, so a labor row
            // may point at a work order id that does not exist.
            migrationBuilder.CreateTable(
                name: "temp_Labors",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Accuracy = table.Column<double>(nullable: false),
                    BillCustomer = table.Column<string>(nullable: true),
                    Billed = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<string>(nullable: true),
                    CostTypeCode = table.Column<string>(nullable: true),
                    DateTimeIn = table.Column<DateTime>(nullable: true),
                    DateTimeOut = table.Column<DateTime>(nullable: true),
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
                    LastModified = table.Column<DateTime>(nullable: true),
                    Latitude = table.Column<double>(nullable: false),
                    Longitude = table.Column<double>(nullable: false),
                    PayType = table.Column<string>(nullable: true),
                    PhaseCode = table.Column<string>(nullable: true),
                    PhaseDescription = table.Column<string>(nullable: true),
                    PhaseMask = table.Column<string>(nullable: true),
                    PriceType = table.Column<string>(nullable: true),
                    SendErrorText = table.Column<string>(nullable: true),
                    ServerLastModified = table.Column<DateTime>(nullable: true),
                    SyncErrorCode = table.Column<int>(nullable: false),
                    SyncErrorMessage = table.Column<string>(nullable: true),
                    TechnicianCode = table.Column<string>(nullable: true),
                    TimeInEmpty = table.Column<bool>(nullable: false),
                    TimeOutEmpty = table.Column<bool>(nullable: false),
                    UpdatedToPayroll = table.Column<bool>(nullable: false),
                    WorkDate = table.Column<DateTime>(nullable: true),
                    WorkOrderCode = table.Column<string>(nullable: true),
                    WorkOrderId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // The key and foreign key already use the final Labors names, so after the
                    // rename they read as if the table had been created under that name.
                    table.PrimaryKey("PK_Labors", x => x.Id);
                    // Restrict means a technician that labor rows still reference cannot be
                    // deleted; null TechnicianCode values are allowed because the column is
                    // nullable.
                    table.ForeignKey(
                        name: "FK_Labors_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // Both column lists use the same order, so each value lands in its same-named column;
            // any column added to one list must be added to the other at the same position.
            migrationBuilder.Sql("INSERT INTO temp_Labors(Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderCode,WorkOrderId) SELECT Id,Accuracy,BillCustomer,Billed,CompanyCode,CostTypeCode,DateTimeIn,DateTimeOut,GeoLocationErrorMessage,HasSendError,Hours,HoursBilled,IsDeleted,IsJob,IsPendingDelete,IsPendingSend,IsSoftDelete,IsSynced,IsTimekeeping,JobCode,JobSite,LaborBillingCode,LastModified,Latitude,Longitude,PayType,PhaseCode,PhaseDescription,PhaseMask,PriceType,SendErrorText,ServerLastModified,SyncErrorCode,SyncErrorMessage,TechnicianCode,TimeInEmpty,TimeOutEmpty,UpdatedToPayroll,WorkDate,WorkOrderCode,WorkOrderId FROM Labors;");

            // Dropping the old table also drops its indexes and constraints, including the work
            // order foreign key being removed.
            migrationBuilder.DropTable(
                name: "Labors");

            migrationBuilder.RenameTable(
                name: "temp_Labors",
                newName: "Labors");

            // Created after the rename so the index is attached to the final Labors table and
            // replaces the one lost with the drop.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_TechnicianCode",
                table: "Labors",
                column: "TechnicianCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
