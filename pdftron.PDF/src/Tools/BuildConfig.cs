/*
 * Mirrors a Java class of build constants as C# const fields, which are built into calling
 * assemblies at compile time rather than read from Java at run time. The peer members and
 * constructors below only matter if an instance is created.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Tools {
	/// <summary>
	///  <para>Automatically generated file. DO NOT MODIFY</para>
	/// </summary>
	/// <remarks>
	///  <para>Automatically generated file. DO NOT MODIFY</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <java-name>
		///  APPLICATION_ID
		/// </java-name>
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.pdftron.pdf.tools";

		/// <java-name>
		///  BUILD_TYPE
		/// </java-name>
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		/// <java-name>
		///  DEBUG
		/// </java-name>
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		/// <java-name>
		///  FLAVOR
		/// </java-name>
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";

		/// <java-name>
		///  VERSION_CODE
		/// </java-name>
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) -1;

		/// <java-name>
		///  VERSION_NAME
		/// </java-name>
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "";

		/// <summary>
		/// Peer table that resolves member names against this Java class; the public constructor
		/// below uses it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// new hides the base class's class_ref, so this type reports its own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Marks this class as where the runtime stops when it looks for the Java class behind a
		/// managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; it is internal, so only this assembly and the runtime
		/// create wrappers this way.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor takes no arguments, so null is passed for the argument array.
			// The new object is bound to this wrapper before its constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
