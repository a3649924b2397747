/*
 * Declares one asynchronous read that returns CustomItemOption values for a string item
 * identifier, with the model type fully qualified instead of imported.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface ICustomItemTemplateService
  {
    Task<List<IxroTra.Models.CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumber(string itemIdentifier, CancellationToken token = default(CancellationToken));
  }
}
