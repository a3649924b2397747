using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Entityframework.Database;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
    }
}
