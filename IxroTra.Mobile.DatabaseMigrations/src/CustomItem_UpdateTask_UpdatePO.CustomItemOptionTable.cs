namespace IxroTra.Mobile.Database.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    [DbContext(typeof(DatabaseContext))]
    [Migration("20210630151251_CustomItem_UpdateTask_UpdatePO")]
    public partial class CustomItem_UpdateTask_UpdatePO : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "CustomItemOption",
                columns: table => new
                {
                    UserDefinedNumber = table.Column<int?>(type: "INTEGER", nullable: true),
                    FieldValue = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key stops the same value from being listed twice for one
                    // template, while different templates may still share a value.
                    table.PrimaryKey("PK_CustomItemOption", x => new { x.UserDefinedNumber, x.FieldValue });
                    // Deleting a CustomItemTemplate row also deletes its options, so no option is
                    // left pointing at a template that no longer exists.
                    table.ForeignKey(
                        name: "FK_CustomItemOption_CustomItemTemplate_UserDefinedNumber",
                        column: x => x.UserDefinedNumber,
                        principalTable: "CustomItemTemplate",
                        principalColumn: "UserDefinedNumber",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
