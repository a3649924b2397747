/*
 * Reads and synchronises company equipment items in the local database. Each method resolves its
 * own IDatabaseContext from the injected container and disposes it afterwards. The upsert writes
 * every incoming item, then clears the IsLookup flag on stored rows that the incoming set no
 * longer contains. As a result, the lookup list returned by GetAllCompanyEquipmentItemsAsync
 * mirrors the last synchronised set. Errors are logged through Logger and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity.Attributes;
using Unity;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Settings;

namespace IxroTra.Mobile.Common.Repositories
{
    public class CompanyEquipmentItemRepository : ICompanyEquipmentItemRepository
    {
        /// <summary>
        /// Filled by Unity property injection; each method resolves a new database context from
        /// this container per call.
        /// </summary>
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }
        
        [Dependency]
        public ILogger Logger { get; set; }
        
        [Dependency]
        public IAppSettingService AppSettingService { get; set; }

        /// <summary>
        /// Returns only rows flagged IsLookup for the given company. A failure is logged and yields
        /// an empty list.
        /// </summary>
        public async Task<List<CompanyEquipmentItem>> GetAllCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context.CompanyEquipmentItems.AsNoTracking().Where(cei => cei.CompanyCode == companyCode && cei.IsLookup).ToListAsync();

                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<CompanyEquipmentItem>();
                }
            }
        }

        /// <summary>
        /// Saves after each item, so items already written stay written if a later one throws. The
        /// exception is logged, the method returns normally, and the lookup reset is skipped.
        /// </summary>
        public async Task UpsertCompanyEquipmentItems(IEnumerable<CompanyEquipmentItem> remoteCompanyEquipmentItems, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    foreach (var remoteCompanyEquipmentItem in remoteCompanyEquipmentItems)
                    {
                        // IgnoreQueryFilters lets rows hidden by global query filters be found, so
                        // they are updated instead of being added again under the same code and
                        // company.
                        var companyEquipementItemEntity = await context.CompanyEquipmentItems.IgnoreQueryFilters()                                                                                                                                                                            
                                                                                             .AsNoTracking().FirstOrDefaultAsync(cei => cei.CompanyEquipmentItemCode == remoteCompanyEquipmentItem.CompanyEquipmentItemCode
                                                                                                                                        && cei.CompanyCode == remoteCompanyEquipmentItem.CompanyCode);

                        if (companyEquipementItemEntity != null)
                        {
                            // The incoming instance itself is attached as modified, so all of the
                            // stored row's columns take the incoming values.
                            context.CompanyEquipmentItems.Update(remoteCompanyEquipmentItem);
                        }
                        else
                        {
                            await context.CompanyEquipmentItems.AddAsync(remoteCompanyEquipmentItem);
                        }

                        await context.SaveChangesAsync();
                    }

                    // Loads the lookup rows of every company, then keeps in memory those whose
                    // code and company pair is absent from the incoming set, enumerating the
                    // incoming sequence once per stored row. Example: incoming (A,C1) with stored
                    // lookups (A,C1), (B,C1) and (B,C2) resets both B rows. An empty incoming set
                    // resets every lookup row.
                    var allRecordsToResetLookups = (await context.CompanyEquipmentItems.IgnoreQueryFilters()
                                                                                       .AsNoTracking().Where(cei => cei.IsLookup).ToListAsync())
                                                                                       .Where(cei => !remoteCompanyEquipmentItems.Any(remoteItem => remoteItem.CompanyEquipmentItemCode == cei.CompanyEquipmentItemCode 
                                                                                                                                                                                && remoteItem.CompanyCode == cei.CompanyCode)).ToList();

                    if (!allRecordsToResetLookups.IsNullOrEmpty())
                    {
                        // Only the flag changes; the rows themselves stay in the table.
                        allRecordsToResetLookups.ForEach(w => w.IsLookup = false);
                        context.CompanyEquipmentItems.UpdateRange(allRecordsToResetLookups);
                        await context.SaveChangesAsync();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
        }
    }
}
