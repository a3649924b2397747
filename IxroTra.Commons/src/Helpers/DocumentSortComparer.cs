using IxroTra.Models;

namespace IxroTra.Commons.Helpers;

/// <summary>
/// Orders a work order's documents newest first (by creation time), then by file name.
/// </summary>
public class DocumentSortComparer : IComparer<Document>
{
    public int Compare(Document x, Document y)
    {
        if (ReferenceEquals(x, y)) return 0;
        if (x == null) return 1;
        if (y == null) return -1;

        int byDate = y.CreationDateTime.CompareTo(x.CreationDateTime);
        return byDate != 0 ? byDate : string.Compare(x.Filename, y.Filename, StringComparison.OrdinalIgnoreCase);
    }
}
