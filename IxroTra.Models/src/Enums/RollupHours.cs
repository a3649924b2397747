namespace IxroTra.Models.Enums
{
    /// <summary>
    /// None is zero, so a default RollupHours value means None. DontRoundUp is the same setting
    /// under the name the hours calculation checks.
    /// </summary>
    public enum RollupHours { None, QuarterHour, HalfHour, DontRoundUp = None }
}
