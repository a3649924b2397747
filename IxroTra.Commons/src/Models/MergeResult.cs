/*
 * Buckets a merge's deleted, updated and created items; each list starts empty.
 */
namespace IxroTra.Commons.Models;

public class MergeResult<T>
{
	public string MergeMessage { get; set; }

	public List<T> DeletedItems { get; set; } = new();
	public List<T> UpdatedItems { get; set; } = new();
	public List<T> CreatedItems { get; set; } = new();


	public MergeResult()
	{
	}
}
