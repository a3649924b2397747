/*
 * Holds DryIoc service registration records in a settable static property, which is null until
 * assigned.
 */
using DryIoc;
using System.Collections.Generic;

namespace IxroTra.Commons.Constants
{
    public class RegisteredServices
    {
        public static IEnumerable<ServiceRegistrationInfo> ServiceCollections { get; set; }
    }
}
