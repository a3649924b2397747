using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Entityframework.Database;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DatabaseContext))]
    [Migration("20250129052205_InitialMigration")]
    public partial class InitialMigration : Migration
    {
    }
}
