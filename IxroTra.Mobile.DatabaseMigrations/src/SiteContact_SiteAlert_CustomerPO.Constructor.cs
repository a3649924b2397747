using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210914054459_SiteContact_SiteAlert_CustomerPO")]
    public partial class SiteContact_SiteAlert_CustomerPO : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// EF Core creates migrations through reflection, so a public parameterless constructor
        /// must remain available here.
        /// </summary>
        public SiteContact_SiteAlert_CustomerPO()
        {
        }
    }
}
