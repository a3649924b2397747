/*
 * Maps each job key string to its list of phases.
 */
namespace EvveRelDTO
{
    public class JobPhases
    {
        public Dictionary<string, List<Phase>> PhasesByJob { get; set; }
    }
}
