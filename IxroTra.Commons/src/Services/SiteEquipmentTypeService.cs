#region

using System.Collections.Generic;
using System.Linq;

using IxroTra.Commons.Interface;
using IxroTra.Models;
using Viewpoint.Mobile.MAUI.Storage;

#endregion

namespace IxroTra.Commons.Services
{
    /// <summary>
    ///     Implements equipment type service.
    /// </summary>
    public class SiteEquipmentTypeService : BaseService, ISiteEquipmentTypeService
    {
        /// <summary>
        ///     Gets the equipment types repository.
        /// </summary>
        public ISiteEquipmentTypeRepository SiteEquipmentTypeRepository { get; }

        /// <summary>
        ///     Creates instance for the <see cref="SiteEquipmentTypeService" /> class.
        /// </summary>
        public SiteEquipmentTypeService(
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
            SiteEquipmentTypeRepository = siteEquipmentTypeRepository;
        }

        /// <summary>
        ///     Gets equipment types for a company, sorted by system type.
        /// </summary>
        /// <param name="companyCode">Company Code.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Equipment types.</returns>
        public async Task<IEnumerable<SiteEquipmentType>> GetEquipmentTypes(
            string companyCode,
            CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var equipmentTypeList = await SiteEquipmentTypeRepository.GetSiteEquipmentTypes(
                    companyCode,
                    linkedCts.Token).ConfigureAwait(false);


                // Sorting uses StringsAsNumbersComparer on SystemType; a null list from the
                // repository is returned as null, not as an empty list.
                var sortedSiteEquipment = equipmentTypeList?.OrderBy(
                    e => e.SystemType,
                    new StringsAsNumbersComparer());

                return sortedSiteEquipment;
            }
            catch (OperationCanceledException)
            {
                // Only cancellation gives an empty list; a null repository result still comes back
                // null from the try block.
                return new List<SiteEquipmentType>();
            }
        }
    }
}
