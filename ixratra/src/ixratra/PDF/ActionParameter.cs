/*
 * Wraps a Java ActionParameter built from an Action, optionally with a Page or an Annot, so
 * managed code can create one, read its action back and destroy it. Each of the three public
 * constructors creates the Java object from its arguments and binds it to the new managed peer.
 * The protected constructor and __Create instead wrap a reference or handle that already exists.
 * As in Action, each Get…Handler caches a delegate whose n_ method lets Java calls reach the
 * virtual managed members.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ixratra.PDF
{
	[Register("com/pdftron/pdf/ActionParameter", DoNotGenerateAcw = true)]
	public class ActionParameter : Java.Lang.Object
	{
		/// <summary>
		/// Lookup table for this Java class; the constructor and method signature strings below
		/// must match its declarations.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/ActionParameter", typeof(ActionParameter));

		private static Delegate cb_getAction;
		private static Delegate cb___GetHandle;
		private static Delegate cb_destroy;

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds to an existing Java reference instead of creating an object; transfer decides
		/// whether the wrapper takes over that reference.
		/// </summary>
		protected ActionParameter(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Starts with no handle so that the Java object can be made here.
		/// </summary>
		[Register(".ctor", "(Lcom/pdftron/pdf/Action;)V", "")]
		public unsafe ActionParameter(Action action)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this peer, so
			// creation is skipped rather than making a second one.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(action == null ? IntPtr.Zero : action.Handle);
			// Creation happens in two steps. StartCreateInstance allocates the Java object for the
			// runtime type from GetType(), so a managed subclass gets its own Java class.
			var reference = _members.InstanceMethods.StartCreateInstance("(Lcom/pdftron/pdf/Action;)V", GetType(), args);
			// Binds the handle before the Java constructor runs, so any callback that constructor
			// makes into overridden members already finds this peer.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same signature and arguments.
			_members.InstanceMethods.FinishCreateInstance("(Lcom/pdftron/pdf/Action;)V", this, args);
			// Keeps action alive until the Java constructor has finished using its handle.
			GC.KeepAlive(action);
		}

		/// <summary>
		/// Uses the same creation steps and also passes page. Either argument may be null, in which
		/// case it is sent as a zero reference.
		/// </summary>
		[Register(".ctor", "(Lcom/pdftron/pdf/Action;Lcom/pdftron/pdf/Page;)V", "")]
		public unsafe ActionParameter(Action action, Page page)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(action == null ? IntPtr.Zero : action.Handle);
			args[1] = new JniArgumentValue(page == null ? IntPtr.Zero : page.Handle);
			var reference = _members.InstanceMethods.StartCreateInstance("(Lcom/pdftron/pdf/Action;Lcom/pdftron/pdf/Page;)V", GetType(), args);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(Lcom/pdftron/pdf/Action;Lcom/pdftron/pdf/Page;)V", this, args);
			GC.KeepAlive(action);
			GC.KeepAlive(page);
		}

		/// <summary>
		/// Same steps, with annot in place of page.
		/// </summary>
		[Register(".ctor", "(Lcom/pdftron/pdf/Action;Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe ActionParameter(Action action, Annot annot)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(action == null ? IntPtr.Zero : action.Handle);
			args[1] = new JniArgumentValue(annot == null ? IntPtr.Zero : annot.Handle);
			var reference = _members.InstanceMethods.StartCreateInstance("(Lcom/pdftron/pdf/Action;Lcom/pdftron/pdf/Annot;)V", GetType(), args);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(Lcom/pdftron/pdf/Action;Lcom/pdftron/pdf/Annot;)V", this, args);
			GC.KeepAlive(action);
			GC.KeepAlive(annot);
		}

		private static Delegate GetGetActionHandler()
		{
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAction);
			return cb_getAction;
		}

		private static IntPtr n_GetAction(IntPtr jnienv, IntPtr native__this)
		{
			ActionParameter self = Java.Lang.Object.GetObject<ActionParameter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(self.Action);
		}

		/// <summary>
		/// Reads the action back from Java and wraps it, taking over the local reference; each read
		/// wraps whatever Java returns at that moment.
		/// </summary>
		public virtual unsafe Action Action
		{
			[Register("getAction", "()Lcom/pdftron/pdf/Action;", "GetGetActionHandler")]
			get
			{
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAction.()Lcom/pdftron/pdf/Action;", this, null);
				return Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps an existing native parameter given as a 64-bit handle; the wrapper takes over the
		/// returned local reference.
		/// </summary>
		[Register("__Create", "(J)Lcom/pdftron/pdf/ActionParameter;", "")]
		public static unsafe ActionParameter __Create(long handle)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(handle);
			var result = _members.StaticMethods.InvokeObjectMethod("__Create.(J)Lcom/pdftron/pdf/ActionParameter;", args);
			return Java.Lang.Object.GetObject<ActionParameter>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate Get__GetHandleHandler()
		{
			if (cb___GetHandle == null)
				cb___GetHandle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n___GetHandle);
			return cb___GetHandle;
		}

		private static long n___GetHandle(IntPtr jnienv, IntPtr native__this)
		{
			ActionParameter self = Java.Lang.Object.GetObject<ActionParameter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.__GetHandle();
		}

		[Register("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle()
		{
			return _members.InstanceMethods.InvokeVirtualInt64Method("__GetHandle.()J", this, null);
		}

		private static Delegate GetDestroyHandler()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate((System.Action<IntPtr, IntPtr>)n_Destroy);
			return cb_destroy;
		}

		private static void n_Destroy(IntPtr jnienv, IntPtr native__this)
		{
			ActionParameter self = Java.Lang.Object.GetObject<ActionParameter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Destroy();
		}

		/// <summary>
		/// Calls Java destroy. This method does not release the managed wrapper or its handle.
		/// </summary>
		[Register("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("destroy.()V", this, null);
		}
	}
}
