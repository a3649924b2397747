#region

using IxroTra.Commons.Interface;
using IxroTra.Models;

#endregion

namespace IxroTra.Commons.Services
{
    /// <summary>
    ///     Implements equipment make and model service.
    /// </summary>
    public class SiteEquipmentMakeModelService : BaseService, ISiteEquipmentMakeModelService
    {
        /// <summary>
        ///     Gets the equipment make repository.
        /// </summary>
        public ISiteEquipmentMakeRepository SiteEquipmentMakeRepository { get; }


        /// <summary>
        ///     Creates instance for the <see cref="SiteEquipmentMakeModelService" /> class.
        /// </summary>
        public SiteEquipmentMakeModelService(
            ISiteEquipmentMakeRepository siteEquipmentMakeRepository,
            ISyncManager syncManager,
            IAppSettingService appSettingService,
            IxroTra.Commons.Interface.Logger.ILogger logger)
            : base(
                syncManager,
                appSettingService,
                logger
            )
        {
            // The repository is injected once and cannot be replaced after construction.
            SiteEquipmentMakeRepository = siteEquipmentMakeRepository;
        }

        /// <summary>
        ///     Gets the models of a make.
        /// </summary>
        /// <param name="companyCode">Company Code.</param>
        /// <param name="make">The Make how we get the Model of that make.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Equipment makes and models.</returns>
        public async Task<List<SiteEquipmentMake>> GetModelsForMake(
            string companyCode,
            string make,
            CancellationToken cancellationToken = default)
        {
            // Each lookup links the caller's token with the service-wide Token, so either can stop
            // it.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await SiteEquipmentMakeRepository
                    .GetModelsForMake(companyCode, make, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation yields an empty list instead of an exception, the same as a make
                // with no models.
                return new List<SiteEquipmentMake>();
            }
        }

        /// <summary>
        ///     Gets all makes.
        /// </summary>
        /// <param name="companyCode">Company Code.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Equipment makes.</returns>
        public async Task<List<SiteEquipmentMake>> GetAllMakes(
            string companyCode,
            CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await SiteEquipmentMakeRepository
                    .GetAllMakes(companyCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // An empty list here may mean cancellation, not that the company has no makes.
                return new List<SiteEquipmentMake>();
            }
        }

        /// <summary>
        ///     Gets make for given model.
        /// </summary>
        /// <param name="make">SiteEquipmentMake.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Equipment makes.</returns>
        public async Task<List<SiteEquipmentMake>> GetMakeForModel(
            SiteEquipmentMake make,
            CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await SiteEquipmentMakeRepository
                    .GetMakeForModel(make, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // As with the other lookups, cancellation returns an empty list; other exceptions
                // reach the caller.
                return new List<SiteEquipmentMake>();
            }
        }

        /// <summary>
        ///     Gets makes for given company.
        /// </summary>
        /// <param name="company">Company.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Equipment makes.</returns>
        public async Task<List<SiteEquipmentMake>> GetMakesForCompany(
            string company,
            CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await SiteEquipmentMakeRepository
                    .GetMakesForCompany(company, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Empty on cancellation, so an empty result is ambiguous to the caller.
                return new List<SiteEquipmentMake>();
            }
        }
    }
}
