/*
 * Reads and writes FormTemplate rows, resolving an IDatabaseContext from a new dependency scope on
 * every call so each operation gets its own short-lived context. The read queries match site forms
 * by site code and company forms by company code and run without change tracking. CreateAllForms
 * takes a snapshot of every stored template, adds the incoming ones not marked for deletion, then
 * marks each tracked template Modified or Added by whether its Id is already stored, retrying on a
 * primary-key conflict. Writes wait on the base class's transition lock only when
 * RequireTransitionLock says so, and here it returns false.
 */
using System.Linq.Expressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// Repository for FormTemplate keyed by Guid; the base class supplies the logger, the transition
/// lock and the find-query hooks overridden at the end.
/// </summary>
public class FormsRepository(ILogger logger, IDependencyResolver dependencyResolver)
    : BaseRepository<FormTemplate, Guid>(logger, dependencyResolver), IFormsRepository
{
    /// <summary>
    /// Kept so each method can open its own scope; the context resolved from that scope lives only
    /// as long as the scope's using block.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;

    public async Task<List<FormTemplate>> GetForms(List<string> siteCodes, string? companyCode = null,
        CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        // Checked before the try, so a cancelled token throws to the caller instead of being
        // logged and turned into an empty list.
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // With no site codes, only company forms for companyCode can match, so the site branch
            // is skipped entirely.
            if (siteCodes.Count == 0)
            {
                return await dbContext.FormTemplates
                    .AsNoTracking()
                    .Where(forms => forms.FormType == "COMPANY FORMS" && forms.CompanyCode == companyCode)
                    .OrderByDescending(forms => forms.FormType)
                    .ThenBy(forms => forms.FormDescription)
                    .ToListAsync(cancellationToken);
            }

            // Sorting FormType descending puts "SITE FORMS" ahead of "COMPANY FORMS" under
            // SQLite's default binary comparison, then orders by description within each group.
            return await dbContext.FormTemplates
                .AsNoTracking()
                .Where(forms => (forms.FormType == "SITE FORMS" && siteCodes.Contains(forms.SiteCode)) ||
                                (forms.FormType == "COMPANY FORMS" && forms.CompanyCode == companyCode))
                .OrderByDescending(forms => forms.FormType)
                .ThenBy(forms => forms.FormDescription)
                .ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching forms 'siteId:{string.Join(",", siteCodes)}'' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            // Any failure is logged and yields an empty list, which callers see the same as having
            // no forms.
            return new List<FormTemplate>();
        }
    }

    public async Task<int> GetWorkOrderFormsCount(bool isJobWorkOrder, string siteCode, string? companyCode = null,
        CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // The site clause applies only when isJobWorkOrder is false and siteCode is non-empty,
            // and it matches any form type with that site code. For example, with isJobWorkOrder
            // true, only company forms for companyCode are counted.
            return await dbContext.FormTemplates
                .AsNoTracking()
                .Where(forms => (isJobWorkOrder == false && string.IsNullOrEmpty(siteCode) == false && forms.SiteCode == siteCode) ||
                                forms.FormType == "COMPANY FORMS" && forms.CompanyCode == companyCode)
                .CountAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrderFormsCount 'siteId:{siteCode}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            // Unlike the other reads, the count rethrows after logging, so callers must handle the
            // failure.
            throw;
        }
    }

    public async Task<List<FormTemplate>> GetFormsToDownload(string siteCode, string companyCode,
        CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Same filter as GetForms for a single site, but unordered.
            return await dbContext.FormTemplates
                .AsNoTracking()
                .Where(forms => (forms.FormType == "SITE FORMS" && forms.SiteCode == siteCode) ||
                                forms.FormType == "COMPANY FORMS" && forms.CompanyCode == companyCode)
                .ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching forms to download 'siteCode:{siteCode}' 'companyCode:'{companyCode} \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<FormTemplate>();
        }
    }

    public async Task<bool> CreateAllForms(List<FormTemplate> forms, List<FormTemplate> formsToBeDeleted,
        CancellationToken token)
    {
        SqliteException? sQLiteException = null;

        // A null list is reported as success with nothing written.
        if (forms == null) return true;

        var needsRetry = false;
        var retryCount = 0;
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            // Runs until a save succeeds, a non-retryable error returns false, or the retry limit
            // breaks out. retryCount goes 0, 1, 2, 3 across failed attempts, and the fourth
            // primary-key failure finds it at 3 and breaks, so there are at most four attempts.
            while (true)
            {
                var localForms = new List<FormTemplate>();
                // Each attempt opens a fresh scope, so entities tracked by a failed attempt do not
                // carry into the next one.
                using (var scope = _dependencyResolver.CreateScope())
                {
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                        // IgnoreQueryFilters makes rows hidden by global filters count as existing
                        // too; the snapshot is taken before any adds, so it reflects only stored
                        // rows.
                        localForms = dbContext!.Set<FormTemplate>()
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .ToList();
                        token.ThrowIfCancellationRequested();
                        // Incoming forms whose Id appears in formsToBeDeleted are left out of the
                        // insert.
                        var formsToBeAdded = forms.Where(f => formsToBeDeleted.Any(fd => fd.Id == f.Id) == false)
                            .ToList();
                        await dbContext.Set<FormTemplate>().AddRangeAsync(formsToBeAdded);
                        // AddRangeAsync marks every new entity Added; this pass then switches
                        // those whose Id is in the snapshot to Modified, so the save updates them
                        // instead of inserting duplicates.
                        CustomTrackChangeEntities(dbContext.ChangeTracker.Entries(), localForms);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (DbUpdateException dbUpdateException) // catch the first exception
                    {
                        // Only a SQLite primary-key constraint failure sets needsRetry; a
                        // foreign-key failure returns false at once, and any other update error
                        // falls through to the log and returns false.
                        sQLiteException = dbUpdateException.InnerException as SqliteException;
                        if (sQLiteException != null)
                        {
                            switch (sQLiteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                    // Unique/Foreign key violation
                                    if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                                    {
                                        Logger.Log($"Unique constraint failure adding item to retry Forms");
                                        needsRetry = true;
                                    }
                                    else if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY)
                                    {
                                        Logger.Log($"ForeignKey violation Form");
                                        return false;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        sQLiteException = null;
                        if (!needsRetry)
                        {
                            Logger.Log(
                                "Exception occured at CreateAll method FormsRepository class. Type = Form -> \n" +
                                (dbUpdateException.InnerException?.Message ?? dbUpdateException.Message));
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.InnerException != null)
                        {
                            Logger.Log(
                                "Exception occured at CreateAll method FormsRepository class. Type = Form -> \n" +
                                ex.InnerException.Message);
                        }
                        Logger.Log(ex.Message);
                        return false;
                    }
                }

                // Reached after a successful save or a primary-key failure; only the latter loops
                // again.
                if (!needsRetry) return true;
                
                Logger.Log($"Item type to retry {forms.GetType()} count {forms.Count}");
                needsRetry = false;
                if (retryCount >= 3) break;
                retryCount++;
            }


            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }

            // Reached only after the retry limit, so the message names the unique-key constraint
            // as the cause.
            Logger.Log($"[DBOPERATIONFAILED] Unable to process {forms.Count} records of type {forms.GetType()},failure due to uniquekey constraint");
            return false;
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }

    }

    /// <summary>
    /// Returns the count SaveChangesAsync reports, or 0 when anything fails. The token is checked
    /// inside the try, so cancellation is also logged and returns 0 instead of throwing.
    /// </summary>
    public async Task<int> DeleteForms(List<FormTemplate> forms, CancellationToken token = default)
    {
        int result = 0;
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            using var scope = _dependencyResolver.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            // RemoveRange marks the given instances Deleted, so the delete is keyed on their Ids
            // without loading the rows first.
            dbContext.FormTemplates.RemoveRange(forms);
            result = await dbContext.SaveChangesAsync();
        }
        catch (Exception ex)
        {
            if (ex.InnerException != null)
            {
                Logger.Log(
                    "Exception occured - DeleteForms method in FormsRepository class -> \n" + ex.InnerException.Message);
            }
            Logger.Log(ex.Message);
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the saved row count, or 0 after logging any failure, including cancellation.
    /// </summary>
    public async Task<int> UpdateForms(List<FormTemplate> forms, CancellationToken token = default)
    {
        int result = 0;
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            using var scope = _dependencyResolver.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            // UpdateRange marks every given form Modified, so all its columns are written whether
            // or not they changed.
            dbContext.FormTemplates.UpdateRange(forms);
            result = await dbContext.SaveChangesAsync();
        }
        catch (Exception ex)
        {
            if (ex.InnerException != null)
            {
                Logger.Log(
                    "Exception occured - UpdateForms method in FormsRepository class -> \n" + ex.InnerException.Message);
            }
            Logger.Log(ex.Message);
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }

        return result;
    }

    /// <summary>
    /// For each tracked FormTemplate, looks up its Id in the snapshot with a linear scan, so cost
    /// grows with tracked entries times stored forms. An error on one entry is logged and the rest
    /// are still processed.
    /// </summary>
    private void CustomTrackChangeEntities(IEnumerable<EntityEntry> entries, List<FormTemplate> forms)
    {
        foreach (var entry in entries)
        {
            var formTemplate = entry.Entity as FormTemplate;
            if (formTemplate != null)
            {
                try
                {
                    var exist = forms.Any(form => form.Id == formTemplate.Id);
                    if (exist)
                        entry.State = EntityState.Modified;
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
        }
    }


    /// <summary>
    /// Compiled predicate matching by Id, for filtering objects already in memory.
    /// </summary>
    public override Func<FormTemplate, bool> GetFindQuery(FormTemplate item)
    {
        return formstemplate => formstemplate.Id == item.Id;
    }

    /// <summary>
    /// Database-side lookups delegate to the Id expression, so two templates with the same Id are
    /// treated as the same item.
    /// </summary>
    protected override Expression<Func<FormTemplate, bool>> FindQuery(FormTemplate item)
    {
        return FindQueryById(item.Id);
    }

    protected override Expression<Func<FormTemplate, bool>> FindQueryById(Guid id)
    {
        return formstemplate => formstemplate.Id == id;
    }
    
    /// <summary>
    /// Returning false means none of this repository's writes wait on the transition lock.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }
}
