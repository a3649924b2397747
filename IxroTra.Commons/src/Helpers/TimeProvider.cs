namespace IxroTra.Commons;

/// <summary>
/// The clock the services read (token expiry, log names and stamps). Current can be replaced, for
/// example by a test that needs a fixed time.
/// </summary>
public class TimeProvider
{
    public static TimeProvider Current { get; set; } = new TimeProvider();

    public virtual DateTime Now => DateTime.Now;
    public virtual DateTime UtcNow => DateTime.UtcNow;
    public virtual DateTime Today => DateTime.Today;
}
