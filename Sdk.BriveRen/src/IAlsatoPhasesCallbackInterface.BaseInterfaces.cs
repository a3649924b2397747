using System;
using Android.Runtime;
using Java.Interop;
 
namespace Sdk.BriveRen
{
	/// <summary>
	/// The Register attribute and the members are declared once, in IAlsatoPhasesCallbackInterface.cs;
	/// a second declaration of either in this part would not compile.
	/// </summary>
	public partial interface IAlsatoPhasesCallbackInterface : IJavaObject, IDisposable, IJavaPeerable
	{
    }
}
