using IxroTra.Mobile.Database;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210914054459_SiteContact_SiteAlert_CustomerPO")]
    public partial class SiteContact_SiteAlert_CustomerPO : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "SiteContacts",
                columns: table => new
                {
                    SiteCode = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false),
                    ContactId = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false)
                },
                constraints: table =>
                {
                    // A contact can link to many sites and a site to many contacts, but each pair
                    // is stored once.
                    table.PrimaryKey("PK_SiteContacts", x => new { x.SiteCode, x.ContactId });
                });

            migrationBuilder.CreateTable(
                name: "SiteServiceContracts",
                columns: table => new
                {
                    ServiceContractCode = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false),
                    ServiceContractSiteCode = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false)
                },
                constraints: table =>
                {
                    // Rows are unique per contract and site pair; a second insert of the same two
                    // codes fails with a constraint error. Code columns are TEXT capped at 128 and
                    // cannot be null.
                    table.PrimaryKey("PK_SiteServiceContract", x => new { x.ServiceContractCode, x.ServiceContractSiteCode });
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The two tables have no foreign keys between them, so the drops can run in either
            // order.
            migrationBuilder.DropTable(
                name: "SiteContacts");

            migrationBuilder.DropTable(
                name: "SiteServiceContracts");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Only the product version annotation is recorded here, not the entity shapes of the
            // two new tables.
            modelBuilder
                .HasAnnotation("ProductVersion", "5.0.9");
#pragma warning restore 612, 618
        }
    }
}
