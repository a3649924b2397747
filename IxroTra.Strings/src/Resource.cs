/*
 * Makes the generated Android designer resource class reachable under the IxroTra.Strings
 * namespace.
 */
namespace IxroTra.Strings
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
        public Resource()
        {
        }
    }
}
