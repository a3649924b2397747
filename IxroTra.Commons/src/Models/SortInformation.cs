/*
 * Records the current sort option and direction; new instances sort descending.
 */
using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models;

public class SortInformation
{
    public SortOption CurrentSort { get; set; }

    public bool IsDescendingSort { get; set; } = true;
}
