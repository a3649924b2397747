/*
 * Creates the TechnicianCostCenter table, which pairs cost center codes with technicians and links
 * each pair to a required Technician row and an optional Profile row.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// Part of Up: creates the TechnicianCostCenter table.
        /// </summary>
        private static void CreateTechnicianCostCenterTable(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "TechnicianCostCenter",
                columns: table => new
                {
                    CostCenterCode = table.Column<string>(type: "TEXT", nullable: false),
                    TechnicianCode = table.Column<string>(type: "TEXT", nullable: false),
                    ProfileTechnicianCode = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Composite key: a technician can sit under several cost centers, but each
                    // cost center and technician pair appears only once.
                    table.PrimaryKey("PK_TechnicianCostCenter", x => new { x.CostCenterCode, x.TechnicianCode });
                    // No onDelete is given, so the builder's default of NoAction applies; a
                    // Profile row still referenced here cannot be deleted without error.
                    table.ForeignKey(
                        name: "FK_TechnicianCostCenter_Profile_ProfileTechnicianCode",
                        column: x => x.ProfileTechnicianCode,
                        principalTable: "Profile",
                        principalColumn: "TechnicianCode");
                    // Cascade: deleting a Technician row also deletes all its cost center rows.
                    table.ForeignKey(
                        name: "FK_TechnicianCostCenter_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
