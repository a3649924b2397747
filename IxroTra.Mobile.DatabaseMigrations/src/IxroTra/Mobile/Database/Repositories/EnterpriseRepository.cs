/*
 * Enterprise repository built on BaseRepository<Enterprise, int> that matches items by their
 * integer Id and adds a query for the default enterprise.
 */
using System;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Services.Interfaces.Navigation;
using IxroTra.Models;
using Unity;
using Unity.Attributes;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using static IxroTra.Models.TimeSheet;
using IxroTra.Mobile.Database.Extensions;

namespace IxroTra.Mobile.Database.Repositories
{
    public class EnterpriseRepository : BaseRepository<Enterprise, int>, IEnterpriseRepository
    {
        /// <summary>
        /// Returns the first Enterprise row, or null when the table is empty or the query throws;
        /// with no ordering, which row comes first is left to SQLite. Cancellation is checked once,
        /// before the query and outside the try, so a canceled token throws
        /// OperationCanceledException to the caller.
        /// </summary>
        public async Task<Enterprise> GetDefaultEnterprise(CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    return await context.Enterprises.FirstOrDefaultAsync();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Delegate form of the Id match, run as ordinary code wherever it is applied, unlike the
        /// expression forms below that EF Core can translate to SQL.
        /// </summary>
        public override Func<Enterprise, bool> GetFindQuery(Enterprise item)
        {
            return e => e.Id == item.Id;
        }

        protected override Expression<Func<Enterprise, bool>> FindQuery(Enterprise item)
        {
            return FindQueryById(item.Id);
        }

        protected override Expression<Func<Enterprise, bool>> FindQueryById(int id)
        {
            return e => e.Id == id;
        }

        protected override bool RequireTransitionLock()
        {
            return false;
        }
    }
}
