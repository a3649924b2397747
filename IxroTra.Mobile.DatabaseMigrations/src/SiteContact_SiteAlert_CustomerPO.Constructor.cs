/*
 * Gives this Entity Framework Core migration class an explicit public parameterless constructor
 * that does nothing itself.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class SiteContact_SiteAlert_CustomerPO : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Its empty body leaves all setup to the base Migration constructor, which runs
        /// implicitly.
        /// </summary>
        public SiteContact_SiteAlert_CustomerPO()
        {
        }
    }
}
