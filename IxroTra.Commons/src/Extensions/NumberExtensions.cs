namespace IxroTra.Commons.Extensions;

public static class NumberExtensions
{
    public const double DefaultTolerance = 1e-9;

    /// <summary>
    /// Compares two doubles within a tolerance, so values that differ only by rounding are equal.
    /// </summary>
    public static bool IsDoubleEquals(this double value, double other, double tolerance = DefaultTolerance)
        => Math.Abs(value - other) <= tolerance;
}
