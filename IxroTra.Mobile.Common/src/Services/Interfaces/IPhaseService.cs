namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines the Interface for phase services.
    /// CostTypes are a DistGroup[Label] property in the back end.
    /// </summary>
    public interface IPhaseService
    {
        /// <summary>
        /// Gets a single phase for a labor object.
        /// </summary>
        /// <param name="labor">The <see cref="Labor"/> object to use to get phase.</param>
        /// <param name="cancellationToken">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the cost types for a job object using job code.
        /// </summary>
        /// <param name="jobCode">The id to use for finding phases.</param>
        /// <param name="cancellationToken">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the phases for a cost type and job object using job code.
        /// </summary>
        /// <param name="jobCode">The job code to use for finding phases.</param>
        /// <param name="costTypeCode">The cost type code to use for finding phases.</param>
        /// <param name="cancellationToken">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<Phase>> GetPhasesForJob(string jobCode, string costTypeCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the cost types for a phase.
        /// </summary>
        /// <param name="phase">The <see cref="Phase"/> object to use to get cost types.</param>
        /// <param name="cancellationToken">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken cancellationToken = default);
    }
}
