/*
 * Declares a public class whose only member is a parameterless constructor with an empty body.
 */
namespace IxroTra.Strings
{
    public class PlatformClass1
    {
        public PlatformClass1()
        {
        }
    }
}
