using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210322083609_CompanyEquipment")]
    public partial class CompanyEquipment : Migration
    {

    }
}
