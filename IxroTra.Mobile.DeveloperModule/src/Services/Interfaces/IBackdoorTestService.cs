/*
 * Contract for handling a serialized backdoor request and reporting whether it succeeded.
 */
using System.Threading.Tasks;

namespace IxroTra.Mobile.DeveloperModule.Services.Interfaces
{
    public interface IBackdoorTestService
    {
        Task<bool> HandleBackdoorRequest(string serializedRequest);
    }
}
