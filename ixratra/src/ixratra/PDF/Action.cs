/*
 * Wraps a Java Action object so managed code can build actions in a document, run them, and read
 * or change their flags through JNI. Each public member forwards to the Java method named in its
 * Register attribute through the shared _members table. It turns managed arguments into JNI values
 * and wraps any reference that comes back. Paired Get…Handler and n_… methods work in the other
 * direction: when Java calls an overridable method, the handler supplies a cached delegate, and
 * its n_ method finds the managed peer and calls the virtual member. Static Create… methods each
 * build a new action in a given document.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ixratra.PDF
{
	/// <summary>
	/// Managed peer of the registered Java class. DoNotGenerateAcw stops a Java wrapper class from
	/// being produced for it, since the Java class it names is bound rather than defined here.
	/// </summary>
	[Register("com/pdftron/pdf/Action", DoNotGenerateAcw = true)]
	public class Action : Java.Lang.Object
	{
		/// <summary>
		/// Action-type codes, each registered under the matching Java field name. Their values run
		/// from 0 to 18 with no gaps or repeats, and EUnknown takes the highest.
		/// </summary>
		[Register("e_GoTo")]
		public const int EGoTo = 0;

		[Register("e_GoTo3DView")]
		public const int EGoTo3DView = 17;

		[Register("e_GoToE")]
		public const int EGoToE = 2;

		[Register("e_GoToR")]
		public const int EGoToR = 1;

		[Register("e_Hide")]
		public const int EHide = 8;

		[Register("e_ImportData")]
		public const int EImportData = 12;

		[Register("e_JavaScript")]
		public const int EJavaScript = 13;

		[Register("e_Launch")]
		public const int ELaunch = 3;

		[Register("e_Movie")]
		public const int EMovie = 7;

		[Register("e_Named")]
		public const int ENamed = 9;

		[Register("e_Rendition")]
		public const int ERendition = 15;

		[Register("e_ResetForm")]
		public const int EResetForm = 11;

		[Register("e_SetOCGState")]
		public const int ESetOCGState = 14;

		[Register("e_Sound")]
		public const int ESound = 6;

		[Register("e_SubmitForm")]
		public const int ESubmitForm = 10;

		[Register("e_Thread")]
		public const int EThread = 4;

		[Register("e_Trans")]
		public const int ETrans = 16;

		[Register("e_URI")]
		public const int EURI = 5;

		[Register("e_Unknown")]
		public const int EUnknown = 18;

		/// <summary>
		/// A second group of codes, running from 0 to 13. They reuse values from the group above
		/// (ECanonicalFormat and ENamed are both 9, EExclude and EGoTo are both 0), so a number on
		/// its own does not show which group it came from.
		/// </summary>
		[Register("e_canonical_format")]
		public const int ECanonicalFormat = 9;

		[Register("e_embed_form")]
		public const int EEmbedForm = 13;

		[Register("e_excl_F_key")]
		public const int EExclFKey = 11;

		[Register("e_excl_non_user_annots")]
		public const int EExclNonUserAnnots = 10;

		[Register("e_exclude")]
		public const int EExclude = 0;

		[Register("e_export_format")]
		public const int EExportFormat = 2;

		[Register("e_get_method")]
		public const int EGetMethod = 3;

		[Register("e_include_annotations")]
		public const int EIncludeAnnotations = 7;

		[Register("e_include_append_saves")]
		public const int EIncludeAppendSaves = 6;

		[Register("e_include_no_value_fields")]
		public const int EIncludeNoValueFields = 1;

		[Register("e_submit_coordinates")]
		public const int ESubmitCoordinates = 4;

		[Register("e_submit_pdf")]
		public const int ESubmitPdf = 8;

		[Register("e_xfdf")]
		public const int EXfdf = 5;

		/// <summary>
		/// Lookup table for the Java class and its methods. Every call below finds its target by
		/// the "name.signature" string passed to it, so those strings must match the Java
		/// declarations exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/Action", typeof(Action));

		/// <summary>
		/// Delegates for Java-to-managed callbacks, one per overridable method. Each is built on
		/// first request by its Get…Handler and reused afterwards.
		/// </summary>
		private static Delegate cb_isValid;
		private static Delegate cb_getType;
		private static Delegate cb_Execute;
		private static Delegate cb___GetHandle;
		private static Delegate cb___GetRefHandle;
		private static Delegate cb_executeKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_;
		private static Delegate cb_getFormActionFlag_I;
		private static Delegate cb_needsWriteLock;
		private static Delegate cb_setFormActionFlag_IZ;

		/// <summary>
		/// JNI class reference of the Java class, read from the peer table.
		/// </summary>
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
		/// Wraps a Java reference that already exists. transfer decides whether this wrapper takes
		/// over the reference it was given, so a caller that still frees the reference itself
		/// should pass DoNotTransfer.
		/// </summary>
		protected Action(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Supplies Java with the callback for isValid. The delegate is made once and cached in
		/// cb_isValid, and every other Get…Handler below follows the same pattern.
		/// </summary>
		private static Delegate GetIsValidHandler()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Runs when Java calls isValid on an object that has a managed peer. It looks up the peer
		/// without taking ownership of native__this, which Java still owns, then calls the virtual
		/// property so a managed override is used. Each n_ method below does the same for its own
		/// member.
		/// </summary>
		private static bool n_IsValid(IntPtr jnienv, IntPtr native__this)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.IsValid;
		}

		/// <summary>
		/// Asks the Java object through a virtual JNI call with no arguments, so overrides on the
		/// Java side are honoured.
		/// </summary>
		public virtual unsafe bool IsValid
		{
			[Register("isValid", "()Z", "GetIsValidHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isValid.()Z", this, null);
			}
		}

		private static Delegate GetGetTypeHandler()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetType);
			return cb_getType;
		}

		private static int n_GetType(IntPtr jnienv, IntPtr native__this)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Type;
		}

		/// <summary>
		/// Reads the result of Java getType as a 32-bit int through a virtual call.
		/// </summary>
		public virtual unsafe int Type
		{
			[Register("getType", "()I", "GetGetTypeHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualInt32Method("getType.()I", this, null);
			}
		}

		private static Delegate GetExecuteHandler()
		{
			if (cb_Execute == null)
				cb_Execute = JNINativeWrapper.CreateDelegate((System.Action<IntPtr, IntPtr>)n_Execute);
			return cb_Execute;
		}

		private static void n_Execute(IntPtr jnienv, IntPtr native__this)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Execute();
		}

		/// <summary>
		/// Calls Java Execute with no arguments; nothing is returned to the caller.
		/// </summary>
		[Register("Execute", "()V", "GetExecuteHandler")]
		public virtual unsafe void Execute()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("Execute.()V", this, null);
		}

		/// <summary>
		/// Wraps an existing native action given as a 64-bit handle, passing refHandle along as a
		/// second Java object. A null refHandle is sent as a zero reference.
		/// </summary>
		[Register("__Create", "(JLjava/lang/Object;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action __Create(long handle, Java.Lang.Object refHandle)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(handle);
			args[1] = new JniArgumentValue(refHandle == null ? IntPtr.Zero : refHandle.Handle);
			var result = _members.StaticMethods.InvokeObjectMethod("__Create.(JLjava/lang/Object;)Lcom/pdftron/pdf/Action;", args);
			// The returned local reference is handed to the wrapper (TransferLocalRef), so the
			// wrapper releases it and it must not be deleted here.
			Action action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps refHandle reachable until the Java call has returned, so its finalizer cannot
			// release the Java object while its handle sits in args.
			GC.KeepAlive(refHandle);
			return action;
		}

		private static Delegate Get__GetHandleHandler()
		{
			if (cb___GetHandle == null)
				cb___GetHandle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n___GetHandle);
			return cb___GetHandle;
		}

		private static long n___GetHandle(IntPtr jnienv, IntPtr native__this)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.__GetHandle();
		}

		/// <summary>
		/// Returns the 64-bit value from Java __GetHandle, the same type that __Create takes as its
		/// handle.
		/// </summary>
		[Register("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle()
		{
			return _members.InstanceMethods.InvokeVirtualInt64Method("__GetHandle.()J", this, null);
		}

		private static Delegate Get__GetRefHandleHandler()
		{
			if (cb___GetRefHandle == null)
				cb___GetRefHandle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n___GetRefHandle);
			return cb___GetRefHandle;
		}

		private static IntPtr n___GetRefHandle(IntPtr jnienv, IntPtr native__this)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a reference it owns, so the managed result is returned as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle(self.__GetRefHandle());
		}

		[Register("__GetRefHandle", "()Ljava/lang/Object;", "Get__GetRefHandleHandler")]
		public virtual unsafe Java.Lang.Object __GetRefHandle()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod("__GetRefHandle.()Ljava/lang/Object;", this, null);
			// Wraps the returned object and takes over its local reference; the result is typed
			// only as Java.Lang.Object.
			return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static factory registered as createHideField. The managed names are copied into a new
		/// Java string array that lives only for the length of this call.
		/// </summary>
		[Register("createHideField", "(Lcom/pdftron/pdf/PDFDoc;[Ljava/lang/String;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action CreateHideField(PDFDoc doc, string[] fieldNames)
		{
			IntPtr nativeFieldNames = JNIEnv.NewArray(fieldNames);
			Action action;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(doc == null ? IntPtr.Zero : doc.Handle);
				args[1] = new JniArgumentValue(nativeFieldNames);
				var result = _members.StaticMethods.InvokeObjectMethod("createHideField.(Lcom/pdftron/pdf/PDFDoc;[Ljava/lang/String;)Lcom/pdftron/pdf/Action;", args);
				action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// When fieldNames is null there is no managed array to refresh, so both the
				// copy-back and the release are skipped.
				if (fieldNames != null)
				{
					// Copies the Java array back into fieldNames, so any element Java changed
					// during the call shows up in the caller's array, and then frees the local
					// array reference. Because this runs in finally, it also happens when the call
					// throws.
					JNIEnv.CopyArray(nativeFieldNames, fieldNames);
					JNIEnv.DeleteLocalRef(nativeFieldNames);
				}
			}
			// Keeps doc and fieldNames alive until after the call, so their Java objects cannot be
			// collected while their handles were in use.
			GC.KeepAlive(doc);
			GC.KeepAlive(fieldNames);
			return action;
		}

		[Register("createImportData", "(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action CreateImportData(PDFDoc doc, string path)
		{
			// Turns path into a Java string local reference, which is released in finally whether
			// or not the call succeeds. A null doc is passed as a zero reference.
			IntPtr nativePath = JNIEnv.NewString(path);
			Action action;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(doc == null ? IntPtr.Zero : doc.Handle);
				args[1] = new JniArgumentValue(nativePath);
				var result = _members.StaticMethods.InvokeObjectMethod("createImportData.(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", args);
				action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativePath);
			}
			GC.KeepAlive(doc);
			return action;
		}

		/// <summary>
		/// Same shape as CreateImportData, passing script as the single string argument to
		/// createJavaScript.
		/// </summary>
		[Register("createJavaScript", "(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action CreateJavaScript(PDFDoc doc, string script)
		{
			IntPtr nativeScript = JNIEnv.NewString(script);
			Action action;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(doc == null ? IntPtr.Zero : doc.Handle);
				args[1] = new JniArgumentValue(nativeScript);
				var result = _members.StaticMethods.InvokeObjectMethod("createJavaScript.(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", args);
				action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeScript);
			}
			GC.KeepAlive(doc);
			return action;
		}

		/// <summary>
		/// Same shape as CreateImportData, passing path to createLaunch.
		/// </summary>
		[Register("createLaunch", "(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action CreateLaunch(PDFDoc doc, string path)
		{
			IntPtr nativePath = JNIEnv.NewString(path);
			Action action;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(doc == null ? IntPtr.Zero : doc.Handle);
				args[1] = new JniArgumentValue(nativePath);
				var result = _members.StaticMethods.InvokeObjectMethod("createLaunch.(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", args);
				action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativePath);
			}
			GC.KeepAlive(doc);
			return action;
		}

		/// <summary>
		/// Takes only the document, so there is no temporary Java reference to release and no
		/// try/finally.
		/// </summary>
		[Register("createResetForm", "(Lcom/pdftron/pdf/PDFDoc;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action CreateResetForm(PDFDoc doc)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(doc == null ? IntPtr.Zero : doc.Handle);
			var result = _members.StaticMethods.InvokeObjectMethod("createResetForm.(Lcom/pdftron/pdf/PDFDoc;)Lcom/pdftron/pdf/Action;", args);
			Action action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive(doc);
			return action;
		}

		/// <summary>
		/// Same shape as CreateImportData, passing uri to createURI.
		/// </summary>
		[Register("createURI", "(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", "")]
		public static unsafe Action CreateURI(PDFDoc doc, string uri)
		{
			IntPtr nativeUri = JNIEnv.NewString(uri);
			Action action;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(doc == null ? IntPtr.Zero : doc.Handle);
				args[1] = new JniArgumentValue(nativeUri);
				var result = _members.StaticMethods.InvokeObjectMethod("createURI.(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)Lcom/pdftron/pdf/Action;", args);
				action = Java.Lang.Object.GetObject<Action>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeUri);
			}
			GC.KeepAlive(doc);
			return action;
		}

		private static Delegate GetExecuteKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_Handler()
		{
			if (cb_executeKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_ == null)
				cb_executeKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_ExecuteKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_);
			return cb_executeKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_;
		}

		private static IntPtr n_ExecuteKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the event data without taking ownership, because the reference belongs to the
			// Java caller.
			KeyStrokeEventData data = Java.Lang.Object.GetObject<KeyStrokeEventData>(native_data, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result to Java as a fresh local reference, which Java then owns.
			return JNIEnv.ToLocalJniHandle(self.ExecuteKeyStrokeAction(data));
		}

		/// <summary>
		/// Sends the event data to Java and wraps the result object it returns. A null data
		/// argument goes out as a zero reference.
		/// </summary>
		[Register("executeKeyStrokeAction", "(Lcom/pdftron/pdf/KeyStrokeEventData;)Lcom/pdftron/pdf/KeyStrokeActionResult;", "GetExecuteKeyStrokeAction_Lcom_pdftron_pdf_KeyStrokeEventData_Handler")]
		public virtual unsafe KeyStrokeActionResult ExecuteKeyStrokeAction(KeyStrokeEventData data)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod("executeKeyStrokeAction.(Lcom/pdftron/pdf/KeyStrokeEventData;)Lcom/pdftron/pdf/KeyStrokeActionResult;", this, args);
			KeyStrokeActionResult actionResult = Java.Lang.Object.GetObject<KeyStrokeActionResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive(data);
			return actionResult;
		}

		private static Delegate GetGetFormActionFlag_IHandler()
		{
			if (cb_getFormActionFlag_I == null)
				cb_getFormActionFlag_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, int>)n_GetFormActionFlag_I);
			return cb_getFormActionFlag_I;
		}

		private static int n_GetFormActionFlag_I(IntPtr jnienv, IntPtr native__this, int flag)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.GetFormActionFlag(flag);
		}

		/// <summary>
		/// Passes flag through unchanged and returns Java's int answer. No range check is made
		/// here, so any int reaches Java.
		/// </summary>
		[Register("getFormActionFlag", "(I)I", "GetGetFormActionFlag_IHandler")]
		public virtual unsafe int GetFormActionFlag(int flag)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(flag);
			return _members.InstanceMethods.InvokeVirtualInt32Method("getFormActionFlag.(I)I", this, args);
		}

		private static Delegate GetNeedsWriteLockHandler()
		{
			if (cb_needsWriteLock == null)
				cb_needsWriteLock = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_NeedsWriteLock);
			return cb_needsWriteLock;
		}

		private static bool n_NeedsWriteLock(IntPtr jnienv, IntPtr native__this)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.NeedsWriteLock();
		}

		/// <summary>
		/// Returns Java's needsWriteLock answer as a bool through a virtual call.
		/// </summary>
		[Register("needsWriteLock", "()Z", "GetNeedsWriteLockHandler")]
		public virtual unsafe bool NeedsWriteLock()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod("needsWriteLock.()Z", this, null);
		}

		private static Delegate GetSetFormActionFlag_IZHandler()
		{
			if (cb_setFormActionFlag_IZ == null)
				cb_setFormActionFlag_IZ = JNINativeWrapper.CreateDelegate((System.Action<IntPtr, IntPtr, int, bool>)n_SetFormActionFlag_IZ);
			return cb_setFormActionFlag_IZ;
		}

		private static void n_SetFormActionFlag_IZ(IntPtr jnienv, IntPtr native__this, int flag, bool value)
		{
			Action self = Java.Lang.Object.GetObject<Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetFormActionFlag(flag, value);
		}

		/// <summary>
		/// Sends flag as an int and value as a boolean, exactly as given, with no check that flag
		/// is one of the constants above.
		/// </summary>
		[Register("setFormActionFlag", "(IZ)V", "GetSetFormActionFlag_IZHandler")]
		public virtual unsafe void SetFormActionFlag(int flag, bool value)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(flag);
			args[1] = new JniArgumentValue(value);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setFormActionFlag.(IZ)V", this, args);
		}
	}
}
