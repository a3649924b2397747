/*
 * Loads and saves technician records on top of a generic repository base, resolving a fresh
 * database context from the container for every query. GetAllTechniciansAsync returns one
 * company's active, non-deleted technicians sorted by trimmed name. TrackChangeEntries runs before
 * the base class handles tracked entries: it marks each Technician or TechnicianDetail entry as
 * Added or Modified, depending on whether a row with that technician code is already stored. Every
 * find expression matches on TechnicianCode alone.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Repositories
{
	public class TechnicianRepository : BaseRepository<Technician, string>, ITechnicianRepository
	{

		/// <summary>
		/// The object argument is cast to string inside the filter, so it must hold a string or
		/// null. Any query error, including cancellation while the query runs, is logged and yields
		/// an empty list.
		/// </summary>
		public async Task<List<Technician>> GetAllTechniciansAsync(object companyCode, CancellationToken token = default)
		{
			using (var context = UnityContainer.Resolve<IDatabaseContext>())
			{
				// This check sits outside the try, so a token already cancelled throws to the
				// caller instead of producing an empty list.
				token.ThrowIfCancellationRequested();
				try
				{
					var technicians = await context.Technicians
						.AsNoTracking()
						.Where(t => t.CompanyCode == (string)companyCode
									&& !string.IsNullOrEmpty(t.TechnicianStatus)
									&& t.TechnicianStatus.ToUpper() == "A"
									&& !t.IsDeleted)
						.OrderBy(t => t.TechnicianName.Trim())
						.ToListAsync(token);

					return technicians;
				}
				catch (Exception e)
				{
					Logger.Log(e.Message);
					return new List<Technician>();
				}
			}
		}

		/// <summary>
		/// Each matching entry gets its own short-lived context for an existence check. Entries of
		/// other types keep their state, and if a check fails the entry's state is left unchanged.
		/// </summary>
		protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
		{
			foreach (var entry in entries)
			{
				var model = entry.Entity;

				if (model is Technician technician)
				{
					using (var context = UnityContainer.Resolve<IDatabaseContext>())
					{
						try
						{
							// Query filters are ignored so that a row hidden by a global filter
							// still counts as existing. Its entry then becomes Modified instead of
							// being inserted again under the same code.
							var hasEntry = (context.Technicians != null) && context.Technicians
									.IgnoreQueryFilters()
									.AsNoTracking()
									.Any(t => t.TechnicianCode == technician.TechnicianCode);

							if (hasEntry)
							{
								entry.State = EntityState.Modified;
							}
							else
							{
								entry.State = EntityState.Added;
							}
						}
						catch (Exception e)
						{
							Logger.Log(e.Message);
						}
					}
				}
				else if (model is TechnicianDetail technicianDetail)
				{
					using (var context = UnityContainer.Resolve<IDatabaseContext>())
					{
						try
						{
							var hasEntry = (context.TechnicianDetails != null) && context.TechnicianDetails
									.IgnoreQueryFilters()
									.AsNoTracking()
									.Any(t => t.TechnicianCode == technicianDetail.TechnicianCode);

							if (hasEntry)
							{
								entry.State = EntityState.Modified;
							}
							else
							{
								entry.State = EntityState.Added;
							}
						}
						catch (Exception e)
						{
							Logger.Log(e.Message);
						}
					}
				}
			}

			base.TrackChangeEntries(entries);
		}

		/// <summary>
		/// Delegates to the id form, so lookups by entity and by id build the same expression.
		/// </summary>
		protected override System.Linq.Expressions.Expression<Func<Technician, bool>> FindQuery(Technician item)
		{
			return this.FindQueryById(item.TechnicianCode.ToString());
		}

		protected override System.Linq.Expressions.Expression<Func<Technician, bool>> FindQueryById(string item)
		{
			return (t) => t.TechnicianCode == item;
		}

		/// <summary>
		/// Returns a compiled delegate rather than an expression, for matching objects in memory.
		/// </summary>
		public override Func<Technician, bool> GetFindQuery(Technician technician)
		{
			return (t) => t.TechnicianCode == technician.TechnicianCode;
		}

		protected override bool RequireTransitionLock()
		{
			return true;
		}
	}

}
