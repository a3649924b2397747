/*
 * Maps job keys to lists of Phase entries; the dictionary is null until assigned.
 */
using System.Collections.Generic;

namespace EvveRelDTO
{
    public class JobPhases
    {
        public Dictionary<string, List<Phase>> PhasesByJob { get; set; }
    }
}
