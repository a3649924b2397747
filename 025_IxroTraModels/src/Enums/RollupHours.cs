namespace IxroTra.Models.Enums
{
    /// <summary>
    /// None is zero, so a default RollupHours value means None.
    /// </summary>
    public enum RollupHours { None, QuarterHour, HalfHour }
}
