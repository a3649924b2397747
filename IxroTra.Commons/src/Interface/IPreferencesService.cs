/*
 * Key-value preferences with typed get and set. Every operation takes an optional shared store
 * name that defaults to null.
 */
namespace IxroTra.Commons.Interface;

public interface IPreferencesService 
{ 
  void Clear(string sharedName = null);
  bool ContainsKey(string key, string sharedName = null);
  T Get<T>(string key, T defaultValue, string sharedName = null); 
  void Remove(string key, string sharedName = null); 
  void Set<T>(string key, T value, string sharedName = null); 
}
