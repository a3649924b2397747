/*
 * One optional key and untyped value pair, set through properties or together by the constructor.
 */
namespace IxroTra.Commons.Models;

public class NavigationParams
{
	public string? Key { get; set; }
	public object? Value { get; set; }

	public NavigationParams()
	{
	}

	public NavigationParams(string key, object value)
	{
		Key = key;
		Value = value;
	}
}
