/*
 * Reverts the Phase foreign-key migration, taking WorkOrder's link to Phase from a three-column
 * key that includes JobCode back to a two-column key of CostTypeCode and PhaseCode.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addForeignKeysInPhase : Migration
    {

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because the database will not drop the Phase
            // primary key while a constraint still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_WorkOrder_Phase_CostTypeCode_PhaseCode_JobCode",
                table: "WorkOrder");

            migrationBuilder.DropIndex(
                name: "IX_WorkOrder_CostTypeCode_PhaseCode_JobCode",
                table: "WorkOrder");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Phase",
                table: "Phase");

            // This key must exist before the foreign key below can reference it, and Phase rows
            // that differ only in JobCode would violate it.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Phase",
                table: "Phase",
                columns: new[]
                {
                    "CostTypeCode",
                    "PhaseCode"
                });

            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_CostTypeCode_PhaseCode",
                table: "WorkOrder",
                columns: new[]
                {
                    "CostTypeCode",
                    "PhaseCode"
                });

            // Restrict makes deleting a Phase row fail while any WorkOrder still points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_WorkOrder_Phase_CostTypeCode_PhaseCode",
                table: "WorkOrder",
                columns: new[]
                {
                    "CostTypeCode",
                    "PhaseCode"
                },
                principalTable: "Phase",
                principalColumns: new[]
                {
                    "CostTypeCode",
                    "PhaseCode"
                },
                onDelete: ReferentialAction.Restrict);
        }
    }
}
