/*
 * Holds the outcome of a merge: a message plus lists of deleted, updated and created items, each
 * starting empty.
 */
using System.Collections.Generic;

namespace IxroTra.Mobile.Common.Repositories
{
    public class MergeResult<T>
    {
        public string MergeMessage { get; set; }
        public List<T> DeletedItems { get; set; } = new List<T>();
        public List<T> UpdatedItems { get; set; } = new List<T>();
        public List<T> CreatedItems { get; set; } = new List<T>();
    }
}
