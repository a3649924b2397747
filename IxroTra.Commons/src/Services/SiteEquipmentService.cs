/*
 * Reads, creates, updates and deletes site equipment records, and looks up a site by code. Create
 * and update resolve the equipment's SiteEquipmentType from its SystemType before saving and flag
 * the record with MarkForSending; delete chooses between a hard delete and a soft delete from the
 * stored copy's IsSynced flag. Each method links the caller's token with the service-wide Token
 * and catches only OperationCanceledException, logging it and returning null, an empty list or
 * nothing, while other exceptions reach the caller.
 */
#region

using IxroTra.Commons.Interface;
using IxroTra.Models;

#endregion

namespace IxroTra.Commons.Services
{
    /// <summary>
    ///     Implements equipment service.
    /// </summary>
    public class SiteEquipmentService : BaseService, ISiteEquipmentService
    {
        /// <summary>
        ///     Gets or sets the equipments repository.
        /// </summary>
        public ISiteEquipmentRepository SiteEquipmentRepository { get; set; }

        /// <summary>
        /// Get-only, unlike SiteEquipmentRepository, so it is fixed after construction; only
        /// GetSiteAsync uses it.
        /// </summary>
        public ICompanySiteRespository SiteRepository { get; }
        /// <summary>
        /// Used by CreateSiteEquipment and UpdateSiteEquipment to turn a SystemType into its
        /// SiteEquipmentType.
        /// </summary>
        public ISiteEquipmentTypeRepository SiteEquipmentTypeRepository { get; }

        /// <summary>
        ///     Creates instance for the <see cref="SiteEquipmentService" /> class.
        /// </summary>
        public SiteEquipmentService(
            ISiteEquipmentRepository siteEquipmentRepository,
            ICompanySiteRespository siteRepository,
            ISiteEquipmentTypeRepository siteEquipmentTypeRepository,
            ISyncManager syncManager,
            IAppSettingService appSettingService,
            IxroTra.Commons.Interface.Logger.ILogger logger)
            : base(
                syncManager,
                appSettingService,
                logger
            )
        {
            SiteEquipmentRepository = siteEquipmentRepository;
            SiteRepository = siteRepository;
            SiteEquipmentTypeRepository = siteEquipmentTypeRepository;
        }

        /// <summary>
        ///     Gets site equipment async
        /// </summary>
        /// <param name="siteEquipmentId">Site Equipment Id parameter</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Site Equipment.</returns>
        public async Task<SiteEquipment> GetSiteEquipmentAsync(
            Guid siteEquipmentId,
            CancellationToken cancellationToken = default)
        {
            // The linked source is cancelled when either the caller's token or the service-wide
            // Token is cancelled.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var siteEquipment = await SiteEquipmentRepository.GetSiteEquipment(
                    siteEquipmentId,
                    linkedCts.Token).ConfigureAwait(false);
                return siteEquipment;
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is logged with the requested id and yields null, so callers must
                // handle a null result.
                _logger.Log($"Error in fetching site equipment {siteEquipmentId} - {ex.Message}");
                return null;
            }
        }

        /// <summary>
        ///     Gets site equipments for a site.
        /// </summary>
        /// <param name="siteId">SiteId.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Site Equipments.</returns>
        public async Task<List<SiteEquipment>> GetSiteEquipmentsAsync(
            string siteId,
            CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await SiteEquipmentRepository.GetSiteEquipmentForSite(siteId, linkedCts.Token)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation gives an empty list, not null, and is not logged.
                return new List<SiteEquipment>();
            }
        }

        /// <summary>
        ///     Creates new site equipment
        /// </summary>
        /// <param name="newSiteEquipment">SiteEquipment object</param>
        /// <param name="token">Cancellation token</param>
        public async Task CreateSiteEquipment(SiteEquipment newSiteEquipment, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (newSiteEquipment != null)
                {
                    // Any Id the caller set is replaced by a new Guid, and StatusFlag and IsSynced
                    // are reset; the passed object is changed in place, so the caller sees the new
                    // Id afterwards.
                    newSiteEquipment.Id = Guid.NewGuid();
                    newSiteEquipment.StatusFlag = "A";
                    newSiteEquipment.IsSynced = false;
                    // The type is resolved only when SystemType is non-empty; otherwise
                    // SiteEquipmentType keeps whatever the caller set.
                    if (!string.IsNullOrEmpty(newSiteEquipment.SystemType))
                    {
                        var equipmentType =
                            await SiteEquipmentTypeRepository.GetSiteEquipmentType(newSiteEquipment.SystemType);
                        newSiteEquipment.SiteEquipmentType = equipmentType;
                    }

                    // MarkForSending runs before Create so the stored record is already flagged.
                    newSiteEquipment.MarkForSending();
                    await SiteEquipmentRepository.Create(newSiteEquipment, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in creating siteequipment " + ex.Message);
            }
        }

        /// <summary>
        ///     Delete site equipment async
        /// </summary>
        /// <param name="siteEquipment">SiteEquipment object</param>
        /// <param name="token">Cancellation token</param>
        public async Task DeleteSiteEquipment(SiteEquipment siteEquipment, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // The stored copy decides the path: found with IsSynced false means a hard Delete;
                // not found or already synced means a soft delete. Example: equipment saved by
                // CreateSiteEquipment with IsSynced false and deleted before that flag changes is
                // removed outright.
                var existingSiteEquipment = await SiteEquipmentRepository.Read(siteEquipment.Id, token);
                if(existingSiteEquipment != null && !existingSiteEquipment.IsSynced)
                {
                    await SiteEquipmentRepository.Delete(siteEquipment, linkedCts.Token);
                    
                }
                else
                {
                    // Soft delete keeps the record, flags IsDeleted, marks it for deletion and
                    // stamps UTC time, then saves it through Update.
                    if (siteEquipment != null)
                    {
                        siteEquipment.MarkForDeletion();
                        siteEquipment.IsDeleted = true;
                        siteEquipment.LastModified = DateTime.UtcNow;
                        await SiteEquipmentRepository.Update(siteEquipment, linkedCts.Token).ConfigureAwait(false);
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in deleting site equipment " + ex.Message);
            }
        }

        /// <summary>
        ///     Update site equipment async
        /// </summary>
        /// <param name="siteEquipment">SiteEquipment object</param>
        /// <param name="token">Cancellation token</param>
        public async Task UpdateSiteEquipment(SiteEquipment siteEquipment, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (siteEquipment != null)
                {
                    // Re-resolving the type keeps SiteEquipmentType in step with a changed
                    // SystemType; an empty SystemType leaves the current type untouched.
                    if (!string.IsNullOrEmpty(siteEquipment.SystemType))
                    {
                        var equipmentType =
                            await SiteEquipmentTypeRepository.GetSiteEquipmentType(siteEquipment.SystemType);
                        siteEquipment.SiteEquipmentType = equipmentType;
                    }

                    // The flag and the UTC stamp are set before Update so the saved record carries
                    // both.
                    siteEquipment.MarkForSending();
                    siteEquipment.LastModified = DateTime.UtcNow;
                    await SiteEquipmentRepository.Update(siteEquipment, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in updating site equipment " + ex.Message);
            }
        }

        /// <summary>
        /// Looks up a site by code through the site repository; cancellation is logged with the
        /// code and returns null.
        /// </summary>
        public async Task<Site> GetSiteAsync(string siteCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var site = await SiteRepository.GetSiteAsync(siteCode, linkedCts.Token).ConfigureAwait(false);
                return site;
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in fetching site  " + siteCode + " - " + ex.Message);
                return null;
            }
        }
    }
}
