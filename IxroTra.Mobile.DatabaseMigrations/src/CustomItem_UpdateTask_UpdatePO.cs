/*
 * Changes the schema in a single Up pass: it adds flag and text columns to WorkOrderTask and
 * SignatureDetail, rebuilds PurchaseOrder through a temporary table, and creates the
 * CustomItemTemplate, CustomItem and CustomItemOption tables. The PurchaseOrder rebuild must run
 * create, copy, drop, then rename, in that order, so that no rows are lost. Every step goes to the
 * same MigrationBuilder and runs in the order it is written.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class CustomItem_UpdateTask_UpdatePO : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
			// The column is non-nullable, so the default of false is what fills it for every
			// existing WorkOrderTask row.
			migrationBuilder.AddColumn<bool>(
			name: "IsPriceUpdate",
			table: "WorkOrderTask",
			nullable: false,
            defaultValue: false);

			migrationBuilder.AddColumn<bool>(
				name: "IsTaskCompletedUpdate",
				table: "WorkOrderTask",
				nullable: false,
				defaultValue: false);
			
			// This column is nullable and has no default, so existing tasks get null here.
			migrationBuilder.AddColumn<string>(
		        name: "SiteEquipmentDescription",
		        table: "WorkOrderTask",
		        nullable: true);

			// The new PurchaseOrder layout is built under a temporary name because the old table
			// still holds the data that must be copied.
			migrationBuilder.CreateTable(
		        name: "temp_PurchaseOrder",
		        columns: table => new
		        {
			        Id = table.Column<Guid>(nullable: false),
			        Complete = table.Column<bool>(nullable: false),
			        CompleteDate = table.Column<DateTime>(nullable: true),
			        CreatedDate = table.Column<DateTime>(nullable: true),
			        DisplaySequence = table.Column<int>(nullable: false),
			        ExpenseCode = table.Column<string>(nullable: true),
			        IsDisplayActivityNotesOnTask = table.Column<bool>(nullable: false),
			        IsExpressOrder = table.Column<bool>(nullable: false),
			        IsForNonWorkOrder = table.Column<bool>(nullable: false),
			        IsLocked = table.Column<bool>(nullable: false),
			        ItemPurchasingNotes = table.Column<string>(nullable: true),
			        WorkOrderId = table.Column<Guid>(nullable: false),
			        OrderedBy = table.Column<string>(nullable: true),
			        OrderedByEmail = table.Column<string>(nullable: true),
			        OrderedByName = table.Column<string>(nullable: true),
			        OrderedDate = table.Column<DateTime>(nullable: true),
			        OverrideNotes = table.Column<string>(nullable: true),
			        PurchaseOrderNumber = table.Column<string>(nullable: true),
			        PurchaseOrderNumberText = table.Column<string>(nullable: true),
			        PurchasingNotes = table.Column<string>(nullable: true),
			        Received = table.Column<bool>(nullable: false)
		        },
		        constraints: table =>
		        {
			        // The key and foreign key get their final names now, because the rename below
			        // changes only the table name.
			        table.PrimaryKey("PK_PurchaseOrder", x => x.Id);
			        // With cascade, deleting a WorkOrder also deletes its purchase orders.
			        table.ForeignKey(
				        name: "FK_PurchaseOrder_WorkOrder_WorkOrderId",
				        column: x => x.WorkOrderId,
				        principalTable: "WorkOrder",
				        principalColumn: "Id",
				        onDelete: ReferentialAction.Cascade);
		        });
	        
	        // SELECT * matches columns by position, so the old PurchaseOrder must have the same
	        // column count and order as the column list above. Otherwise the insert fails or puts
	        // values in the wrong columns.
	        migrationBuilder.Sql("INSERT INTO temp_PurchaseOrder SELECT * FROM PurchaseOrder;");

	        // The drop has to come after the copy. If the order were reversed, the existing
	        // purchase orders would be lost.
	        migrationBuilder.DropTable(
		        name: "PurchaseOrder");
	        
	        // The rebuilt table takes back the original name, so code that queries PurchaseOrder
	        // keeps working.
	        migrationBuilder.RenameTable(
		        "temp_PurchaseOrder",
		        newName: "PurchaseOrder");
	        
	        migrationBuilder.CreateTable(
		        name: "CustomItemTemplate",
					columns: table => new
		        {
			        UserDefinedNumber = table.Column<string>(nullable:false),
			        CustomerId = table.Column<Guid>(nullable:false),
			        Country = table.Column<string>(nullable: true),
			        EquipmentType = table.Column<string>(nullable: true),
			        Equipment = table.Column<string>(nullable: true),
			        DesignOnly = table.Column<bool>(nullable:false),
			        EquipmentPicture = table.Column<string>(nullable: true),
			        Problem = table.Column<string>(nullable: true),
			        Repair = table.Column<bool>(nullable: false)
		        },
				constraints: table => 
		        {
			        // The string UserDefinedNumber is the key, so each template number can appear
			        // only once.
			        table.PrimaryKey("PK_CustomItemTemplate", x => x.UserDefinedNumber);
		        });
	        
	        migrationBuilder.CreateTable(
				name: "CustomItem",
				columns: table => new
				{
					Id = table.Column<Guid>(nullable: false),
					UserDefinedNumber = table.Column<string>(nullable: false),
					DesignOnly = table.Column<bool>(nullable: false),
					Photo = table.Column<DateTime>(nullable: true),
					CreatedDate = table.Column<DateTime>(nullable: true),
					DisplaySequence = table.Column<int>(nullable: false),
					Country = table.Column<string>(nullable: true),
					IsComplete = table.Column<bool>(nullable: false),
					IsDeleted = table.Column<bool>(nullable: false),
					IsLocked = table.Column<bool>(nullable: false),
					IsTaxable = table.Column<bool>(nullable: false),
					Equipment = table.Column<string>(nullable: true),
					Problem = table.Column<string>(nullable: true),
					Repair = table.Column<string>(nullable: true),
					WorkOrderId = table.Column<string>(nullable: true),
					CompletedDate = table.Column<DateTime>(nullable: true),
					QuantityUsed = table.Column<decimal>(nullable: false),
					IsPriceOverride = table.Column<bool>(nullable: false)
				},
				constraints: table => {
					// CustomItem rows are keyed by Id, not by UserDefinedNumber. Many items may
					// therefore share one template number.
					table.PrimaryKey("PK_CustomItem", x_ => x_.Id);
					// With cascade, deleting a WorkOrder removes all of its CustomItem rows.
					table.ForeignKey(
						name: "FK_CustomItem_WorkOrder_WorkOrderId",
						column: x => x.WorkOrderId,
						principalTable: "WorkOrder",
						principalColumn: "Id",
				        onDelete: ReferentialAction.Cascade);
				});
			
			// No key or foreign key is declared here. Options belong to a template only through
			// matching UserDefinedNumber values, and duplicate rows are not rejected.
			migrationBuilder.CreateTable(
				name: "CustomItemOption",
				columns: table => new
				{
					UserDefinedNumber = table.Column<string>(nullable: false),
					Optn = table.Column<string>(nullable: false),
					Description = table.Column<string>(nullable: true)
				});
				
			// The index serves lookups of the custom items for one work order, including the ones
			// a cascade delete does.
			migrationBuilder.CreateIndex(
				name: "IX_CustomItem_WorkOrderId",
				table: "CustomItem",
				column: "WorkOrderId");
			
			// The new SignatureDetail column is nullable, so existing signatures get null and need
			// no default.
			migrationBuilder.AddColumn<string>(
				name: "Equipment",
				table: "SignatureDetail",
				nullable: true);
			
			migrationBuilder.AddColumn<string>(
				name: "Task",
				table: "SignatureDetail",
				nullable: true);
        }
    }
}
