/*
 * Creates the WorkOrder table when the InitialMigration is applied, through a static helper that
 * receives the same MigrationBuilder as the rest of the migration. Every column is declared with a
 * SQLite-style storage type: Guid, char, string and DateTime values go into TEXT, bool and int
 * into INTEGER, and double into REAL. The table is keyed on Id and ties six groups of code
 * columns, two of them composite, to lookup tables through foreign keys that all use Restrict. The
 * named principal columns must form a primary or unique key on their own tables for these
 * constraints to hold.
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
        /// Part of Up: creates the WorkOrder table.
        /// </summary>
        private static void CreateWorkOrderTable(MigrationBuilder migrationBuilder)
        {
            // Columns declared with nullable false and no defaultValue become NOT NULL with no
            // default. An insert that omits a flag such as IsSynced or Complete, ProjectedHours or
            // SyncErrorCode is therefore rejected rather than filled in. The code columns are all
            // nullable, which lets a work order exist without a customer, job, site or status.
            migrationBuilder.CreateTable(
                name: "WorkOrder",
                columns: table => new
                {
                    PhaseCode = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    JobCode = table.Column<string>(type: "TEXT", nullable: true),
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    StatusFlag = table.Column<string>(type: "TEXT", nullable: true),
                    StatusCode = table.Column<char>(type: "TEXT", nullable: true),
                    JobSiteId = table.Column<string>(type: "TEXT", nullable: true),
                    JobWorkOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    ContactPhone = table.Column<string>(type: "TEXT", nullable: true),
                    SummaryNote = table.Column<string>(type: "TEXT", nullable: true),
                    PriorityColor = table.Column<string>(type: "TEXT", nullable: true),
                    PriorityCode = table.Column<string>(type: "TEXT", nullable: true),
                    PriorityDescription = table.Column<string>(type: "TEXT", nullable: true),
                    UpdateStatus = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdateCustomer = table.Column<bool>(type: "INTEGER", nullable: false),
                    FixedPriceType = table.Column<bool>(type: "INTEGER", nullable: false),
                    BlankPriceType = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReleaseHold = table.Column<bool>(type: "INTEGER", nullable: false),
                    CostCenter = table.Column<string>(type: "TEXT", nullable: true),
                    ProjectedHours = table.Column<double>(type: "REAL", nullable: false),
                    CustomerPONumber = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteCode = table.Column<string>(type: "TEXT", nullable: true),
                    AssignedToWorkOrder = table.Column<bool>(type: "INTEGER", nullable: false),
                    PriceType = table.Column<string>(type: "TEXT", nullable: true),
                    Excluded = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    ServiceContractCode = table.Column<string>(type: "TEXT", nullable: true),
                    ServiceContractSiteCode = table.Column<string>(type: "TEXT", nullable: true),
                    Complete = table.Column<bool>(type: "INTEGER", nullable: false),
                    CustomerBlank = table.Column<bool>(type: "INTEGER", nullable: false),
                    Proposed = table.Column<bool>(type: "INTEGER", nullable: false),
                    TypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    MaterialMarkupCode = table.Column<string>(type: "TEXT", nullable: true),
                    EffectiveDate = table.Column<DateTime>(type: "TEXT", nullable: true),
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
                    // Id is a non-nullable Guid held as TEXT with no default. The database
                    // generates nothing for it, so every inserted row must carry its own Id.
                    table.PrimaryKey("PK_WorkOrder", x => x.Id);
                    // With Restrict, a customer cannot be deleted while any work order, including
                    // one marked deleted through IsDeleted, still points at it. The same
                    // holds for the other lookups below.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Customer_CustomerCode",
                        column: x => x.CustomerCode,
                        principalTable: "Customer",
                        principalColumn: "CustomerCode",
                        onDelete: ReferentialAction.Restrict);
                    // JobCode is checked here on its own and again as one column of the composite
                    // Phase key below. For example, JobCode J1 must exist in Job even when
                    // PhaseCode is null.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Job_JobCode",
                        column: x => x.JobCode,
                        principalTable: "Job",
                        principalColumn: "JobCode",
                        onDelete: ReferentialAction.Restrict);
                    // Under the default SQL matching rule, a composite key is only checked when
                    // all of its columns are non-null. For example, PhaseCode P1, CostTypeCode C1
                    // and JobCode J1 must match one Phase row with those three values. If
                    // PhaseCode is null, this key is skipped, but the Job key above still checks
                    // J1.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Phase_PhaseCode_CostTypeCode_JobCode",
                        columns: x => new { x.PhaseCode, x.CostTypeCode, x.JobCode },
                        principalTable: "Phase",
                        principalColumns: new[] { "PhaseCode", "CostTypeCode", "JobCode" },
                        onDelete: ReferentialAction.Restrict);
                    // The same rule applies to this pair: a row with ServiceContractCode set but
                    // ServiceContractSiteCode null is not checked against SiteServiceContract.
                    table.ForeignKey(
                        name: "FK_WorkOrder_SiteServiceContract_ServiceContractCode_ServiceContractSiteCode",
                        columns: x => new { x.ServiceContractCode, x.ServiceContractSiteCode },
                        principalTable: "SiteServiceContract",
                        principalColumns: new[] { "ServiceContractCode", "ServiceContractSiteCode" },
                        onDelete: ReferentialAction.Restrict);
                    // A non-null SiteCode must match an existing Site row.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Site_SiteCode",
                        column: x => x.SiteCode,
                        principalTable: "Site",
                        principalColumn: "SiteCode",
                        onDelete: ReferentialAction.Restrict);
                    // StatusCode maps a single char to TEXT. A non-null value must equal the text
                    // held in the StatusCode column of some Status row.
                    table.ForeignKey(
                        name: "FK_WorkOrder_Status_StatusCode",
                        column: x => x.StatusCode,
                        principalTable: "Status",
                        principalColumn: "StatusCode",
                        onDelete: ReferentialAction.Restrict);
                });
        }
    }
}
