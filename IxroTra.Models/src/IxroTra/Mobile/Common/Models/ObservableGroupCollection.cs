/*
 * Copies one LINQ grouping's items into an observable collection and keeps the group's key
 * alongside them.
 */
using System.Linq;
using System.Collections.ObjectModel;

namespace IxroTra.Mobile.Common.Models
{
    public class ObservableGroupCollection<S, T> : ObservableCollection<T>
    {
        private readonly S _key;

        public ObservableGroupCollection(IGrouping<S, T> group) : base(group)
        {
            _key = group.Key;
        }

        public S Key => _key;
    }
}
