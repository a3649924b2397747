using System;
using Android.Runtime;
using Java.Interop;
 
namespace Sdk.BriveRen
{
	/// <summary>
	/// Binds this interface to the Java interface of that name; the third argument names the
	/// invoker type used when a Java object must be wrapped as this interface.
	/// </summary>
	[Register("sdk/alsato/io/AlsatoPhasesCallbackInterface", "", "Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker")]
	public interface IAlsatoPhasesCallbackInterface : IJavaObject, IDisposable, IJavaPeerable
	{
        /// <summary>
        /// The "()V" signature means no arguments and void return; the handler string must match
        /// the invoker's method and assembly names or dispatch fails.
        /// </summary>
        [Register("onInitComplete", "()V", "GetOnInitCompleteHandler:Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker, BriveRen")]
        void OnInitComplete();

        [Register("onInitFailed", "()V", "GetOnInitFailedHandler:Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker, BriveRen")]
        void OnInitFailed();

        [Register("onInitStarted", "()V", "GetOnInitStartedHandler:Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker, BriveRen")]
        void OnInitStarted();
    }
}
