namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a service for registration of hosted modules.
    /// </summary>
    public interface IHostedModuleService
    {
        /// <summary>
        /// Adds a module item to registration.
        /// </summary>
        /// <param name="item">The module to add.</param>
        void AddModuleItem(IHostedModuleItem item);

        /// <summary>
        /// Gets all hosted module items.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{T}"/> where T is <see cref="IHostedModuleItem"/>.</returns>
        IEnumerable<IHostedModuleItem> GetModuleItems();
    }
}
