using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;

namespace IxroTra.Mobile.Database.Migrations
{
    /// <summary>
    /// Binds this migration to DatabaseContext; the Migration id orders it against the other
    /// migrations of that context, so renaming the id changes where it runs in the sequence.
    /// </summary>
    [DbContext(typeof(DatabaseContext))]
    [Migration("20200217101156_addForeignKeysInPhase")]
    public partial class addForeignKeysInPhase : Migration
    {
        /// <summary>
        /// Creates WorkOrder with its links to Customer, Job, Site, Status and temp_Phase, then
        /// creates temp_Phase. Customer, Job, Site and Status must already exist from earlier
        /// migrations for their foreign keys to name them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            {
				// WorkOrder columns that are nullable: false (Id, EquipmentId, the two save and
				// refresh dates, Price, ServiceCallId, YellowTag) need a value on every insert.
				// The string link columns are nullable, so a work order can be stored without a
				// customer, job, site, status or phase.
				migrationBuilder.CreateTable(
					name: "WorkOrder",
					columns: table => new
					{
						Id = table.Column<int>(nullable: false)
							.Annotation("BaseType", "Int32")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "INTEGER"),
						rwguid = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						CssRefNumber = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						CustomerCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						CustomerName = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						ERPWONumber = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						EquipmentClass = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						EquipmentCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						EquipmentDescription = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						EquipmentId = table.Column<double>(nullable: false)
							.Annotation("BaseType", "Double")
							.Annotation("Storage", "REAL"),
						JobCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						JobDescription = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						LastRefreshDate = table.Column<DateTime>(nullable: false)
							.Annotation("BaseType", "DateTime")
							.Annotation("Storage", "TEXT"),
						LastSaveDate = table.Column<DateTime>(nullable: false)
							.Annotation("BaseType", "DateTime")
							.Annotation("Storage", "TEXT"),
						ModifiedToCompletedDT = table.Column<DateTime>(nullable: true)
							.Annotation("BaseType", "DateTime")
							.Annotation("Storage", "TEXT"),
						PONumber = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						Price = table.Column<decimal>(nullable: false)
							.Annotation("BaseType", "Decimal")
							.Annotation("Storage", "NUMERIC"),
						ProblemDescription = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						RelatedWON = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						ServiceCallId = table.Column<int>(nullable: false)
							.Annotation("BaseType", "Int32")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "INTEGER"),
						SiteCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						SiteName = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						StatusCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						StatusDescription = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						StatusType = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						WellId = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						ReceivingOffice = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						TroubleCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						TroubleDescription = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						DestinationOffice = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						YellowTag = table.Column<bool>(nullable: false)
							.Annotation("BaseType", "Boolean")
							.Annotation("Storage", "INTEGER"),
						YellowTagComment = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						CostTypeCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						PhaseCode = table.Column<string>(nullable: true)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT")
					},
					constraints: table =>
					{
						// Id is the only key. Code columns such as JobCode or CustomerCode may
						// repeat across work orders.
						table.PrimaryKey("PK_WorkOrder", x => x.Id);
						// Restrict blocks deleting a Customer row while any work order still
						// points at its CustomerCode. A null CustomerCode is not checked against
						// Customer.
						table.ForeignKey(
							name: "FK_WorkOrder_Customer_CustomerCode",
							column: x => x.CustomerCode,
							principalTable: "Customer",
							principalColumn: "CustomerCode",
							onDelete: ReferentialAction.Restrict);
						// JobCode is checked here on its own and again below as part of the phase
						// link. A value must satisfy both.
						table.ForeignKey(
							name: "FK_WorkOrder_Job_JobCode",
							column: x => x.JobCode,
							principalTable: "Job",
							principalColumn: "JobCode",
							onDelete: ReferentialAction.Restrict);
						// Same rule as the customer link: a referenced Site row cannot be deleted,
						// and a null SiteCode is not checked.
						table.ForeignKey(
							name: "FK_WorkOrder_Site_SiteCode",
							column: x => x.SiteCode,
							principalTable: "Site",
							principalColumn: "SiteCode",
							onDelete: ReferentialAction.Restrict);
						// StatusCode must match an existing Status row when set. StatusDescription
						// and StatusType are plain copies and are not checked against it.
						table.ForeignKey(
							name: "FK_WorkOrder_Status_StatusCode",
							column: x => x.StatusCode,
							principalTable: "Status",
							principalColumn: "StatusCode",
							onDelete: ReferentialAction.Restrict);
						// The three columns are matched by position. CostTypeCode, PhaseCode and
						// JobCode here pair in that order with the same three in temp_Phase, so
						// the two lists must change together. If any one of the three is null,
						// SQLite skips the check for this row. For example, a work order with a
						// JobCode and PhaseCode but no CostTypeCode is stored without matching a
						// phase.
						table.ForeignKey(
							name: "FK_WorkOrder_Phase_CostTypeCode_PhaseCode_JobCode",
							columns: x => new { x.CostTypeCode, x.PhaseCode, x.JobCode },
							principalTable: "temp_Phase",
							principalColumns: new[] { "CostTypeCode", "PhaseCode", "JobCode" },
							onDelete: ReferentialAction.Restrict);
					});

				// All three columns are non-nullable because together they form the target of the
				// work-order phase link. Each row is one cost type for one phase of one job.
				migrationBuilder.CreateTable(
					name: "temp_Phase",
					columns: table => new
					{
						CostTypeCode = table.Column<string>(nullable: false)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						PhaseCode = table.Column<string>(nullable: false)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT"),
						JobCode = table.Column<string>(nullable: false)
							.Annotation("BaseType", "String")
							.Annotation("MaxValue", 2147483647L)
							.Annotation("MinValue", -2147483648L)
							.Annotation("Storage", "TEXT")
					},
					constraints: table =>
					{
						table.PrimaryKey("PK_temp_Phase", x => new { x.CostTypeCode, x.PhaseCode, x.JobCode });
					});
			}
		}

		/// <summary>
		/// Reverting this migration runs no steps, so WorkOrder and temp_Phase stay in place after
		/// a rollback.
		/// </summary>
		protected override void Down(MigrationBuilder migrationBuilder)
        {
            {
            }
        }
    }
}
