/*
 * Looks up phases and cost types for labor entries, jobs and phases, every result being Phase
 * records from the phase repository. Each method links the caller's token with the service Token
 * and passes the linked token to the repository. On cancellation the single lookup returns null
 * and the list lookups return an empty list, without logging.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class PhaseCostTypeService : BaseService, IPhaseCostTypeService
    {
        #region Properties

        /// <summary>
        /// The repository property has a public setter, so it can be replaced after construction.
        /// </summary>
        public IPhaseRepository PhaseRepository { get; set; }

        #endregion

        #region Constructor

        public PhaseCostTypeService(IPhaseRepository phaseRepository, ISyncManager syncManager, IAppSettingService _appSettingService, ILogger _logger) : base(syncManager, _appSettingService, _logger)
        {
            PhaseRepository = phaseRepository;
            
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the phase the repository finds for the given labor entry, or null when none is
        /// found or the read is cancelled.
        /// </summary>
        public async Task<Phase?> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var phase = await PhaseRepository.GetPhaseForLabor(labor, linkedCts.Token).ConfigureAwait(false);
                return phase;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// GetCostTypesForJob and GetAllCostTypesForJob call two different repository queries with
        /// the same job code, so each may return a different set of rows.
        /// </summary>
        public async Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await PhaseRepository.GetCostTypesForJob(jobCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // An empty list marks cancellation and is never null.
                return new List<Phase>();
            }
        }

        public async Task<List<Phase>> GetAllCostTypesForJob(string jobCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await PhaseRepository.GetAllCostTypesForJob(jobCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<Phase>();
            }
        }

        /// <summary>
        /// The phase object itself is passed to the repository, so the query can use any of its
        /// fields.
        /// </summary>
        public async Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await PhaseRepository.GetCostTypesForPhase(phase, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<Phase>();
            }
        }

        /// <summary>
        /// Both the job code and the cost type code narrow the query; the repository method named
        /// for job and cost type does the filtering.
        /// </summary>
        public async Task<List<Phase>> GetPhasesForJob(string jobCode, string costTypeCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await PhaseRepository.GetPhasesForJobAndCostType(jobCode, costTypeCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation gives the same empty list as a job with no matching phases.
                return new List<Phase>();
            }
        }
        #endregion
    }
}
