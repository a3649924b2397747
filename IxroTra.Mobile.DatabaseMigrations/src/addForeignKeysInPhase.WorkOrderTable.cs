using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class addForeignKeysInPhase : Migration
    {
    }
}
