using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("EvveRel.Tests")]
[assembly: AssemblyVersion("1.0.0")]
[assembly: AssemblyTitle("IxroTra.Mobile.OtherChargesModule")]
