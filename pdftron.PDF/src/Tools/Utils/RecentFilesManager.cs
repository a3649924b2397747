/*
 * Binds a Java recent-files class that extends FileInfoManager, adding only a size constant, a way
 * to get the shared instance and the peer plumbing. Its constructors are protected, so code
 * outside subclasses gets the object only through Instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils {


	[Register("com/pdftron/pdf/utils/RecentFilesManager", DoNotGenerateAcw = true)]
	public class RecentFilesManager : global::pdftron.PDF.Tools.Utils.FileInfoManager {

		/// <summary>
		/// Mirrors the Java constant MAX_NUM_RECENT_FILES (50); as a C# const it is copied into
		/// callers and does not track the Java value.
		/// </summary>
		[Register("MAX_NUM_RECENT_FILES")]
		public const int MaxNumRecentFiles = 50;
		internal static new System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns RecentFilesManager's own table so runtime lookups for this instance use its Java
		/// class and not FileInfoManager's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override System.IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected RecentFilesManager (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Protected, so only subclasses can construct one; the Java object is created with the
		/// subclass's runtime type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		protected unsafe RecentFilesManager () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java-side construction has already attached a handle, avoiding
			// a second Java object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			base.SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Each read calls the static Java getInstance and wraps the result, reusing an existing
		/// managed peer when the runtime already has one.
		/// </summary>
		public static unsafe global::pdftron.PDF.Tools.Utils.RecentFilesManager Instance {
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/pdftron/pdf/utils/RecentFilesManager;", "GetGetInstanceHandler")]
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.RecentFilesManager> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/pdftron/pdf/utils/RecentFilesManager;", null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Shared member table that caches this class's method IDs; the nested LazyHolder keeps its
		/// own table for its Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/RecentFilesManager", typeof (RecentFilesManager));
		/// <summary>
		/// <para>Android Java Class  <c>com.pdftron.pdf.utils.RecentFilesManager.LazyHolder</c> </para>
		/// <para>com/pdftron/pdf/utils/RecentFilesManager$LazyHolder </para>
		/// </summary>
		[Register("com/pdftron/pdf/utils/RecentFilesManager$LazyHolder", DoNotGenerateAcw = true)]
		public class LazyHolder : global::Java.Lang.Object {
			internal static new System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override System.IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			protected LazyHolder (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/RecentFilesManager$LazyHolder", typeof (global::pdftron.PDF.Tools.Utils.RecentFilesManager.LazyHolder));
		}
	}
}
