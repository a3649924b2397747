using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using IxroTra.Mobile.Common.Repositories.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using Unity;


namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Repository for signatures keyed by Guid. Pending and failed signatures are loaded with their
    /// details and notes so each can be sent as a whole.
    /// </summary>
    public class SignatureRepository : BaseRepository<Signature, Guid>, ISignatureRepository
    {
        /// <summary>
        /// Creates a linq query for the Signature based on primary key.
        /// Must return a single row expression.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>An expression(Id) that can be used for querying a Signature from db</returns>
        protected override Expression<Func<Signature, bool>> FindQuery(Signature item)
        {
            return FindQueryById(item.Id);
        }

        /// <summary>
        /// Creates a linq query for the Signature based on the primary key.
        /// Must return a single row expression.
        /// </summary>
        /// <param name="signatureId">The Id of the Signature</param>
        /// <returns>An expression that can be used for querying a signatureId from db</returns>
        protected override Expression<Func<Signature, bool>> FindQueryById(Guid signatureId)
        {
            return s => s.Id == signatureId;
        }

        /// <summary>
        /// Creates a delegate for the Signature based on primary key.
        /// Must return a single row function.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>An function(Id) that can be used for querying a signature from a collection</returns>
        public override Func<Signature, bool> GetFindQuery(Signature item)
        {
            // In-memory counterpart of FindQueryById, matching on Id only, for searching a
            // collection already loaded.
            return (Signature s) =>
            {
                return s.Id == item.Id;
            };
        }

        protected override bool RequireTransitionLock()
        {
            return false;
        }

        /// <summary>
        /// Reads through a fresh context, untracked, so the caller can change the results without
        /// them being saved by accident. Any query error is logged and turns into an empty list.
        /// </summary>
        public override async Task<List<TReturnModel>> GetAllRecordsPendingSend<TReturnModel>(CancellationToken token = default)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var signatures = await dbContext.Signature?
                        .Where(s => s.IsPendingSend)
                        .AsNoTracking()
                        .Include(s => s.SignatureDetails)
                        .Include(s => s.Notes)
                        .ToListAsync();

                    // The cast through object yields null rather than throwing when TReturnModel
                    // is not Signature, so callers must ask for Signature.
                    return (object)signatures as List<TReturnModel>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<TReturnModel>();
                }
            }
        }

        /// <summary>
        /// Same shape as GetAllRecordsPendingSend, but selects signatures whose last send attempt
        /// failed.
        /// </summary>
        public override async Task<List<TReturnModel>> GetAllRecordsWithSendError<TReturnModel>(CancellationToken token = default)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var signatures = await dbContext.Signature?
                        .Where(w => w.HasSendError)
                        .AsNoTracking()
                        .Include(s => s.SignatureDetails)
                        .Include(s => s.Notes)
                        .ToListAsync();

                    return (object)signatures as List<TReturnModel>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<TReturnModel>();
                }
            }
        }
    }
}
