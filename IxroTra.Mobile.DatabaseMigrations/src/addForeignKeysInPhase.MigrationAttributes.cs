using IxroTra.Mobile.Database;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Models;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20200217101156_addForeignKeysInPhase")]
    public partial class addForeignKeysInPhase : Migration
    {
    }
}
