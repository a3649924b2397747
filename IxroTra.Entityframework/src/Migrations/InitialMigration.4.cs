using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
    }
}
