using System.Collections.Generic;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// Service for hosted modules
    /// </summary>
    public class HostedModuleService : IHostedModuleService
    {

        private List<IHostedModuleItem> _items = new List<IHostedModuleItem>();

        /// <summary>
        /// Add mobule item
        /// </summary>
        /// <param name="item">item to add</param>
        public void AddModuleItem(IHostedModuleItem item)
        {
            // Duplicates and nulls are stored as given, in the order they were added.
            _items.Add(item);
        }

        /// <summary>
        /// get list of modooule items
        /// </summary>
        /// <returns>list of items</returns>
        public IEnumerable<IHostedModuleItem> GetModuleItems()
        {
            // Returns the live list itself, so items added after this call still show up to the
            // caller.
            return _items;
        }
    }
}
