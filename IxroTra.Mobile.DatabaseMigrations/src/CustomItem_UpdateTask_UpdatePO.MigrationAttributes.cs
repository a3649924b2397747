using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210630151251_CustomItem_UpdateTask_UpdatePO")]
    public partial class CustomItem_UpdateTask_UpdatePO : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
