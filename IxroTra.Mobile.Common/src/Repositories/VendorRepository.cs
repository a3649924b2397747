/*
 * Reads one company's vendors and mirrors a remote vendor list into the local table, with each
 * call using its own resolved context. UpsertVendors matches vendors on the pair of VendorCode and
 * CompanyCode: it updates or inserts each remote vendor, then deletes every local vendor, from any
 * company, whose pair is absent remotely. Errors are logged and swallowed; reads return an empty
 * list instead.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Settings;
using Unity;
using Unity.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public class VendorRepository : IVendorRepository
	{
		[Dependency] public IUnityContainer UnityContainer { get; set; }
		[Dependency] public ILogger Logger { get; set; }
		[Dependency] public IAppSettingService AppSettingService { get; set; }

		public async Task<IEnumerable<Vendor>> GetVendors(string companyCode, CancellationToken token = default(CancellationToken))
		{
			using (var context = UnityContainer.Resolve<IDatabaseContext>())
			{
				token.ThrowIfCancellationRequested();
				try
				{
					// The token is checked once before the query and is not passed to ToListAsync.
					return await context.Vendors.AsNoTracking().Where(v=>v.CompanyCode == companyCode).OrderBy(v=>v.VendorCode).ToListAsync();
				}
				catch (Exception e)
				{
					Logger.Log(e.Message);
					return new List<Vendor>();
				}
			}
		}

		public async Task UpsertVendors(IEnumerable<Vendor> remoteVendors, CancellationToken token = default(CancellationToken))
		{
			using (var context = UnityContainer.Resolve<IDatabaseContext>())
			{
				token.ThrowIfCancellationRequested();
				try
				{
					foreach (var vendor in remoteVendors)
					{
						// The existence check is untracked, so no instance with the same key is
						// attached before Update attaches the remote object. If more than one row
						// matches, SingleOrDefaultAsync throws and the loop stops.
						var existingVendor = await context.Vendors.AsNoTracking().SingleOrDefaultAsync(v => v.VendorCode == vendor.VendorCode && v.CompanyCode == vendor.CompanyCode);
						if (existingVendor != null)
						{
							context.Vendors.Update(vendor);
						}
						else
						{
							await context.Vendors.AddAsync(vendor);
						}

						// Saving after each vendor means the vendors processed before a failure
						// stay committed.
						await context.SaveChangesAsync();
					}

					// All local vendors are loaded and compared in memory against remoteVendors,
					// which is enumerated again here. For example, local A/C1 and B/C1 against
					// remote A/C1 deletes B/C1. An empty remote list deletes every vendor.
					var vendorsToRemove = (await context.Vendors.AsNoTracking().ToListAsync()).Where(v => !remoteVendors.Any(remoteVendor => remoteVendor.VendorCode == v.VendorCode && remoteVendor.CompanyCode == v.CompanyCode)).ToList();
					context.Vendors.RemoveRange(vendorsToRemove);
					await context.SaveChangesAsync();
				}
				catch (Exception e)
				{
					Logger.Log(e.Message);
				}
			}
		}
	}
}
