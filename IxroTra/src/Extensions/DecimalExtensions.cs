namespace IxroTra.Extensions;

/// <summary>
/// Comparisons of money and quantity values.
/// </summary>
public static class DecimalExtensions
{
    /// <summary>
    /// The smallest difference that still counts: two values closer than this are equal.
    /// </summary>
    public const decimal Tolerance = 0.0000001m;

    /// <summary>
    /// True when the two values differ by less than <see cref="Tolerance"/>.
    /// </summary>
    public static bool IsDecimalEquals(this decimal value, decimal other)
    {
        return Math.Abs(value - other) < Tolerance;
    }
}
