/*
 * Syncs form templates for a set of sites and manages the download of each form's document file.
 * Pull picks the site codes. When ParentId is empty it uses every work-order site assigned to the
 * logged-in technician. Otherwise it uses the request body's list, filtered to active sites.
 * FetchBatchForms then batch-fetches the remote forms and diffs them against local forms by Id. It
 * writes the new, existing and removed forms, re-downloads forms whose DocumentId changed,
 * publishes success and starts DownloadFiles for the site. A 413 response is stored in sync info,
 * so later download attempts skip or reject that form without calling the server.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Services
{
    public class FormsSyncProcessor : BaseSyncProcessor<FormTemplate>, IFormsSyncProcessor
    {
        /// <summary>
        /// Holds site codes whose downloads are in progress. The list is static, so every instance
        /// of this processor shares it. DownloadFiles adds a site when it starts and removes it
        /// after all of that site's tasks finish.
        /// </summary>
        protected static List<string> _downloadingForms = new List<string>();

        private readonly IFormsRepository _formsRepository;
        private readonly ICompanySiteRespository _siteRepository;
        private readonly ISyncInfoRepository _syncInfoRepository;
        private readonly IDocsImagesCacheService _docsImagesCacheService;
        private readonly IDocumentService _documentService;

        public FormsSyncProcessor(
            IFormsRepository formsRepository,
            ICompanySiteRespository companySiteRespository,
            ISyncInfoRepository syncInfoRepository,
            IDocsImagesCacheService docsImagesCacheService,
            IDocumentService documentService,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)
            : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _formsRepository = formsRepository;
            _siteRepository = companySiteRespository;
            _syncInfoRepository = syncInfoRepository;
            _docsImagesCacheService = docsImagesCacheService;
            _documentService = documentService;
        }

        public override async Task Pull(
            bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var formsEntityIdentifier = identifier as EntityItemIdentifier;
            List<string> siteIds = new List<string>();

            // If Parent Id is empty, it means we are sync forms for all sites
            if (string.IsNullOrEmpty(formsEntityIdentifier.ParentId))
            {
                siteIds = await _siteRepository.GetWorkOrderSitesAssignedToTech(AppSettingService.LoggedInTechnicianCode, token);
            }
            else
            {
                // With a ParentId set, the site codes are expected as a List<string> in
                // requestBody, and the repository narrows them to active sites before the fetch.
                List<string> unfilteredSiteIds = requestBody as List<string>;
                siteIds = await _siteRepository.FilterActiveSiteCodes(unfilteredSiteIds);
            }

            await FetchBatchForms(
                formsEntityIdentifier,
                siteIds,
                userRequested,
                lastModified,
                token, null
            );
        }

        /// <summary>
        /// requestBody holds site codes. It is sent with the batch request and also used to read
        /// the local forms, so both sides of the diff cover the same sites. The retry counters are
        /// passed straight to the base batch fetch.
        /// </summary>
        private async Task FetchBatchForms(
             EntityItemIdentifier formsEntityIdentifier, List<string> requestBody,
             bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null,
             int retryCount = 0, int partialRetryCount = 0)
        {
            var synkey = formsEntityIdentifier.GetSyncKey();
            // Backing up the existing sync info details just in case if sync fails in the process, so that we can revert it back.
            SyncInfo existingFormsSyncInfo = await _syncInfoRepository.Read(synkey, token);
            var formsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.FormTemplate>>
                (formsEntityIdentifier, "forms", AppSettingService.SyncDelay.FormsSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount)
                .ConfigureAwait(false);
            var remoteFormsBatchResult = formsBatchResponse.Result;
            bool batchForms_hasError = NotifyIfErrorOccured(formsBatchResponse.Key, formsEntityIdentifier, userRequested);

            // On a fetch error the method returns before any local write, so local forms and
            // downloads stay untouched.
            if (batchForms_hasError) return;

            // Removing forms with invalid Guid values since forms data from server might have some invalid forms.
            var remoteForms = remoteFormsBatchResult != null
                ? remoteFormsBatchResult.Where(f => f.Id != Guid.Empty).Select(FormTemplate.MapFromDto).ToList()
                : new List<FormTemplate>();

            List<FormTemplate> localForms = await _formsRepository.GetForms(requestBody, AppSettingService.CurrentCompanyCode, token);
            // The diff is keyed on Id. Example: remote {A, B} and local {B, C}, where B's
            // DocumentId differs, gives new = {A}, existing = {B}, delete = {C} and update = {B}.
            // The update list is always a subset of the existing list.
            var formsNewToLocal = remoteForms.Where(rf => !localForms.Any(lf => lf.Id == rf.Id)).ToList();
            var formsExistsInLocal = remoteForms.Where(rf => localForms.Any(lf => lf.Id == rf.Id)).ToList();
            var formsToBeDeleted = localForms.Where(lf => !remoteForms.Any(rf => rf.Id == lf.Id)).ToList();
            var formsToBeUpdated = remoteForms.Where(rf => localForms.Any(lf => lf.Id == rf.Id && lf.DocumentId != rf.DocumentId)).ToList();

            Logger.Log($"[WORKORDER.FORMSPULL] Count Info: {formsNewToLocal.Count} new forms, {formsExistsInLocal.Count} existing forms");

            if (formsNewToLocal.Count > 0)
            {
                using (Logger.LogTimer($"[DB_BATCHFORMS_CREATEALL_MERGE]"))
                {
                    // The delete list is handed to CreateAllForms as well, and DeleteForms below
                    // still runs on it.
                    bool result = await _formsRepository.CreateAllForms(formsNewToLocal, formsToBeDeleted, token).ConfigureAwait(false);

                    // On a failed insert, the sync info for the key is set back to the snapshot
                    // read before the fetch. If no snapshot existed, the row is deleted instead.
                    // Nothing changes when no sync info row exists for the key.
                    if (!result)
                    {
                        SyncInfo syncInfo = await _syncInfoRepository.Read(synkey, token);
                        if (syncInfo != null)
                        {
                            if (existingFormsSyncInfo == null)
                            {
                                await _syncInfoRepository.Delete(syncInfo, token);
                            }
                            else
                            {
                                await _syncInfoRepository.Upsert(existingFormsSyncInfo, token);
                            }
                            Logger.Log($"[WORKORDER.FORMSPULL] Error in inserting forms. Reverted the sync info for {synkey}");
                        }
                    }
                    else
                    {
                        Logger.Log($"[WORKORDER.FOMRSPULL] Created {formsNewToLocal.Count} forms");
                    }
                }
            }
            // Every remote form that already exists locally is updated, whether or not its
            // document changed.
            if (formsExistsInLocal.Count > 0)
            {
                await _formsRepository.UpdateForms(formsExistsInLocal, token);
            }
            bool haveArchivedForms = formsToBeDeleted.Any();
            if (haveArchivedForms)
            {
                // Rows are deleted first, then each form's cached payload and images are removed
                // one at a time.
                await _formsRepository.DeleteForms(formsToBeDeleted, token);
                foreach (var form in formsToBeDeleted)
                {
                    // Deleting payload, images and downloaded info in cache tables
                    await _documentService.DeleteDocsAndImages(form);
                }
            }

            //Updated and downloading new versions of Forms by deleting old cache data.
            foreach (var form in formsToBeUpdated)
            {
                // The old cached document is cleared before the new download. The completed event
                // is published in finally, so it follows the started event on success, on a logged
                // failure and on cancellation.
                await _documentService.DeleteDocsAndImages(form);
                EventAggregator.GetEvent<FileDownloadStartedEvent>().Publish(form.Id);
                try
                {
                    var updatedFormEntityIdentifier = new EntityItemIdentifier()
                    {
                        ItemId = form.Id.ToString(),
                        ItemType = EntityItemType.FormTemplate
                    };
                    // An exception here is logged, and the loop goes on with the next form. A
                    // cancellation still ends the pull.
                    await DownloadFile(updatedFormEntityIdentifier, false, token);
                    continue;
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    LogException(ex);
                }
                finally
                {
                    EventAggregator.GetEvent<FileDownloadCompletedEvent>().Publish(form.Id);
                }     
            }

            // if Parent Id is null, it means forms are synced for all sites (during installation)
            var siteId = string.IsNullOrEmpty(formsEntityIdentifier.ParentId) ? string.Empty : formsEntityIdentifier.ParentId;
            EventAggregator.GetEvent<FormsSyncSuccessfulEvent>().Publish(
                new SiteSyncPayload(SiteSyncKey.Forms, siteId));

            // This check runs for any non-null ParentId, including an empty one. The call is not
            // awaited, so FetchBatchForms finishes while the site's downloads carry on.
            if (formsEntityIdentifier.ParentId != null)
            {
                DownloadFiles(formsEntityIdentifier.ParentId, false, token).ConfigureAwait(false);
            }

        }

        /// <summary>
        /// Downloads documents concurrently for the forms the repository lists as needing download
        /// for a site. A site already in _downloadingForms returns at once. A null siteCode is
        /// never added to the list, so it never blocks a later call.
        /// </summary>
        public async Task DownloadFiles(string siteCode, bool forHistory, CancellationToken cancellationToken)
        {
            if (_downloadingForms.Contains(siteCode))
            {
                return;
            }
            var forms = await _formsRepository.GetFormsToDownload(siteCode, AppSettingService.CurrentCompanyCode, cancellationToken);
            if (forms.Any())
            {
                // A site is marked busy only when it has at least one form to download.
                if (siteCode != null) _downloadingForms.Add(siteCode);
                List<Task> tasks = new List<Task>();
                // One task per form is collected, and each task awaits its own download.
                tasks.AddRange(forms.Select(async (form) =>
                {
                    try
                    {
                        var entityItemIdentifier = new EntityItemIdentifier
                        {
                            ItemId = form.Id.ToString(),
                            ItemType = EntityItemType.FormTemplate,
                            ParentItemType = EntityItemType.Site
                        };
                        var syncInfo = await _syncInfoRepository.Read(entityItemIdentifier.GetSyncKey(), cancellationToken);
                        // A form whose sync info records 413 is skipped. Every other form goes
                        // through the cache service, which is given the forHistory flag.
                        if (syncInfo == null || syncInfo.SyncErrorCode != (int)HttpStatusCode.RequestEntityTooLarge)
                        {
                            await _docsImagesCacheService.GetFilePathResultAsync(form, forHistory, cancellationToken);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        // Cancellation is logged here rather than rethrown. Together with the
                        // general catch, this keeps each task from faulting, so WhenAll waits for
                        // every form.
                        Logger.Log("Task cancelled while downloading form: "+ex.Message);
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                }));
                // The continuation runs after all tasks complete and removes the site, so a later
                // call can download that site again.
                await Task.WhenAll(tasks).ContinueWith(arg =>
                {
                    if (siteCode != null) _downloadingForms.Remove(siteCode);
                });
            }
        }

        /// <summary>
        /// Returns the file stream from GetFile. Conflict and GatewayTimeout responses are retried
        /// by recursion while retryCount &lt; 3. Calls with counts 0, 1 and 2 retry and the call at
        /// 3 falls through, so there are at most four requests.
        /// </summary>
        public async Task<Stream> DownloadFile(EntityItemIdentifier entityItemIdentifier, bool forHistory,
            CancellationToken cancellationToken = default, int retryCount = 0)
        {
            SyncInfo syncInfo = await _syncInfoRepository.Read(entityItemIdentifier.GetSyncKey(), cancellationToken);
            // A 413 already recorded in sync info throws at once, without a network call.
            if (syncInfo != null && syncInfo.SyncErrorCode == (int)HttpStatusCode.RequestEntityTooLarge)
            {
                throw new OverflowException("Requested Entity too large");
            }
            Logger.Log($"[FORMS.DOWNLOAD] Downloading Document File for Form {entityItemIdentifier.ItemId} as sent");
            var response = await _restApiService.GetFile(entityItemIdentifier, cancellationToken);
            if ((response.HttpStatusCode == HttpStatusCode.Conflict || response.HttpStatusCode == HttpStatusCode.GatewayTimeout) && retryCount < 3)
            {
                return await DownloadFile(entityItemIdentifier, forHistory, cancellationToken, retryCount + 1);
            }
            if (response.HttpStatusCode == HttpStatusCode.RequestEntityTooLarge)
            {
                // A 413 is saved as sync info with the response date and message, which makes
                // later DownloadFile and DownloadFiles calls skip this form. The method then
                // throws.
                syncInfo = new SyncInfo
                {
                    SyncKey = entityItemIdentifier.GetSyncKey(),
                    UserId = AppSettingService.CurrentUserGlobalUserId,
                    LastSyncDate = response.SyncDate,
                    SyncErrorCode = (int)response.HttpStatusCode,
                    SyncErrorMessage = response.ErrorMessage
                };
                await _syncInfoRepository.Upsert(syncInfo, cancellationToken);
                throw new OverflowException("Requested Entity too large");
            }
            // Any other status is mapped to a failed key and reported as not user-requested. The
            // response's Result is still returned whether or not an error was reported.
            FailedSyncKey failedSyncKey = GetFailedSyncKey(response.HttpStatusCode);
            NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier, false);

            return response.Result;
        }
    }
}
