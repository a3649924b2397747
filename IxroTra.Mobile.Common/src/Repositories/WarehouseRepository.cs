/*
 * Keeps local warehouses and warehouse items in step with remote data and serves lookups from
 * them. Warehouses are never deleted. A warehouse flagged IsLookup that is missing from the remote
 * list has the flag cleared, and GetWarehouses returns only flagged warehouses.
 * MergeWarehouseItems compares caller-supplied remote and local item lists by company, warehouse
 * and item code, then inserts, updates and deletes rows, reporting the outcome in a MergeResult.
 * Each method resolves its own context, logs exceptions, and returns an empty list, null or a
 * message on failure.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Repositories
{
    public class WarehouseRepository : IWarehouseRepository
    {
        [Dependency] public IUnityContainer UnityContainer { get; set; }
        [Dependency] public ILogger Logger { get; set; }
        [Dependency] public IAppSettingService AppSettingService { get; set; }

        public async Task UpsertWarehouses(IEnumerable<Warehouse> remoteWarehouses, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    foreach (var warehouse in remoteWarehouses)
                    {
                        // The untracked lookup keeps the context free of a second instance with
                        // this key, so Update can attach the remote object. Each warehouse is
                        // saved on its own, so earlier ones persist if a later one fails.
                        var existingWarehouse = await context.Warehouses.AsNoTracking().SingleOrDefaultAsync(w => w.WarehouseCode == warehouse.WarehouseCode && w.CompanyCode == warehouse.CompanyCode);
                        if (existingWarehouse != null)
                        {
                            context.Warehouses.Update(warehouse);
                        }
                        else
                        {
                            await context.Warehouses.AddAsync(warehouse);
                        }
                        await context.SaveChangesAsync();
                    }

                    // Only flagged warehouses are candidates. For example, flagged W1 and W2
                    // against remote W1 leaves W2 stored but unflagged.
                    var warehousesToRemove = (await context.Warehouses.AsNoTracking().Where(w => w.IsLookup).ToListAsync()).Where(w => !remoteWarehouses.Any(remoteWarehouse => remoteWarehouse.WarehouseCode == w.WarehouseCode && remoteWarehouse.CompanyCode == w.CompanyCode)).ToList();
                    warehousesToRemove.ForEach(w => {
                        w.IsLookup = false;
                    });
                    // The rows were loaded untracked, so UpdateRange is what writes the cleared
                    // flag back.
                    context.Warehouses.UpdateRange(warehousesToRemove);
                    await context.SaveChangesAsync();
				}
				catch (Exception e)
				{
                    Logger.Log(e.Message);
				}
            }
        }

        public async Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context.Warehouses.AsNoTracking().Where(w => w.CompanyCode == companyCode && w.IsLookup).OrderBy(w => w.Description).ToListAsync();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return new List<Warehouse>();
                }
            }
        }

        public async Task<IEnumerable<Item>> GetWarehouseItems(string companyCode, string warehouseCode, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context.WarehouseItems.AsNoTracking().Where(wi => wi.CompanyCode == companyCode && wi.WarehouseCode == warehouseCode).OrderBy(w => w.ItemCode).ToListAsync();
                }
				catch (Exception e)
				{
                    Logger.Log(e.Message);
                    return new List<Item>();
				}
            }
        }

        /// <summary>
        /// Matches the code across all companies and takes the first hit. It returns null when
        /// nothing matches or the query fails.
        /// </summary>
        public async Task<string> GetWarehouseDescription(string warehouseCode, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var warehouse = await context.Warehouses.AsNoTracking().FirstOrDefaultAsync(w => w.WarehouseCode == warehouseCode).ConfigureAwait(false);
                    return warehouse?.Description;
				}
				catch (Exception e)
				{
                    Logger.Log(e.Message);
                    return null;
				}
            }
        }

		/// <summary>
		/// Local items come from the caller and are not re-read here. Remote objects overwrite
		/// matching rows.
		/// </summary>
		public async Task<MergeResult<Item>> MergeWarehouseItems(IEnumerable<Item> remoteWarehouseItems, IEnumerable<Item> localWarehouseItems, CancellationToken token = default(CancellationToken))
		{
			using (var context = UnityContainer.Resolve<IDatabaseContext>())
			{
				token.ThrowIfCancellationRequested();
				try
				{
					// Both lists empty or null: nothing touches the database.
					if (remoteWarehouseItems.IsNullOrEmpty() && localWarehouseItems.IsNullOrEmpty())
					{
						return new MergeResult<Item>()
						{
							MergeMessage = "Nothing to merge. Finishing"
						};
					}

					// Remote items only: all are inserted with a single save.
					if (remoteWarehouseItems.Any() && !localWarehouseItems.Any())
					{
						await context.WarehouseItems.AddRangeAsync(remoteWarehouseItems, token);
						await context.SaveChangesAsync();

						return new MergeResult<Item>()
						{
							MergeMessage = "Created all local Warehouse items",
							CreatedItems = remoteWarehouseItems.ToList()
						};
					}

					var result = new MergeResult<Item>();
					//Local have items, but remote have nothing
					if (!remoteWarehouseItems.Any() && localWarehouseItems.Any())
					{
						context.WarehouseItems.RemoveRange(localWarehouseItems);
						await context.SaveChangesAsync();

						result.DeletedItems.AddRange(localWarehouseItems);
						result.MergeMessage = "Deleted all local Warehouse Items";
						return result;
					}

					// Inserts and updates are only staged here, so a duplicate local match
					// (SingleOrDefault throws) or any later error reaches the catch before
					// anything is saved.
					foreach (var remoteItem in remoteWarehouseItems)
					{
						var localItem = localWarehouseItems.SingleOrDefault(i => i.CompanyCode == remoteItem.CompanyCode && i.WarehouseCode == remoteItem.WarehouseCode && i.ItemCode == remoteItem.ItemCode);

						if (localItem != null)
						{
							context.WarehouseItems.Update(remoteItem);
							result.UpdatedItems.Add(remoteItem);
						}
						else
						{
							await context.WarehouseItems.AddAsync(remoteItem);
							result.CreatedItems.Add(remoteItem);
						}
					}

					// This query is lazy and is re-evaluated by Any, RemoveRange and AddRange. For
					// example, local {X, Y} against remote {X, Z} updates X, creates Z and deletes
					// Y, giving counts of 1, 1 and 1.
					var deletedItems = localWarehouseItems.Where(localItem => !remoteWarehouseItems.Any(remoteItem => remoteItem.CompanyCode == localItem.CompanyCode && remoteItem.WarehouseCode == localItem.WarehouseCode && remoteItem.ItemCode == localItem.ItemCode));
					if (deletedItems.Any())
					{
						context.WarehouseItems.RemoveRange(deletedItems);
						result.DeletedItems.AddRange(deletedItems);
					}
					await context.SaveChangesAsync();

					result.MergeMessage = $"Merge results for Warehouse Items : Deleted ({result.DeletedItems.Count}), Updated ({result.UpdatedItems.Count}), Created ({result.CreatedItems.Count})";

					return result;
				}
				catch (Exception e)
				{
					Logger.Log(e.Message);
					// The failure message reports the size of the remote list; the result's item
					// lists stay empty.
					return new MergeResult<Item>() { MergeMessage = $"Exception while merging warehouse Items : Count = {remoteWarehouseItems.Count()}" };
				}
			}
		}
    }
}
