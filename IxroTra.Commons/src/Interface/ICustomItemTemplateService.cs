/*
 * Service lookup of custom item options by a string identifier.
 */
using IxroTra.Models;
using System.Threading.Tasks;

namespace IxroTra.Commons.Interface;

public interface ICustomItemTemplateService
{
    Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumber(string itemIdentifier, CancellationToken token = default);
}
