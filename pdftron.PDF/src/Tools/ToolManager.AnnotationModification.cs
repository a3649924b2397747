/*
 * Wraps a Java object that implements the annotation modification listener so C# can call it, and
 * provides the native entry points through which Java calls reach a managed listener. The
 * constructor first checks that the handle is an instance of the Java interface, then keeps the
 * object's class as a global reference in class_ref. Each C#-to-Java method resolves its method ID
 * against that class on first use and caches it per instance. It then converts the arguments to
 * JNI values, calls the void method and deletes any local reference it created. In the other
 * direction, each GetXHandler builds and caches one static delegate around its n_ method. That
 * method resolves the managed listener from the Java "this", converts the arguments and calls the
 * interface method. Dispose releases the global class reference.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager
    {
		/// <summary>
		/// DoNotGenerateAcw = true binds this type to the existing Java interface without producing
		/// a Java wrapper class for it.
		/// </summary>
		[Register("com/pdftron/pdf/tools/ToolManager$AnnotationModificationListener", DoNotGenerateAcw = true)]
		internal class IAnnotationModificationListenerInvoker : Java.Lang.Object, IAnnotationModificationListener
		{
			/// <summary>
			/// Global reference owned by this instance: created in the constructor, used for every
			/// GetMethodID lookup, and released and zeroed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The cb_ delegates are static because they wrap static entry methods shared by all
			/// instances. The id_ fields are per instance because each is looked up against that
			/// instance's class_ref.
			/// </summary>
			static Delegate cb_annotationsCouldNotBeAdded_Ljava_lang_String_;
			IntPtr id_annotationsCouldNotBeAdded_Ljava_lang_String_;
			static Delegate cb_onAnnotationsAdded_Ljava_util_Map_;
			IntPtr id_onAnnotationsAdded_Ljava_util_Map_;
			static Delegate cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_;
			IntPtr id_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_;
			static Delegate cb_onAnnotationsPreModify_Ljava_util_Map_;
			IntPtr id_onAnnotationsPreModify_Ljava_util_Map_;
			static Delegate cb_onAnnotationsPreRemove_Ljava_util_Map_;
			IntPtr id_onAnnotationsPreRemove_Ljava_util_Map_;
			static Delegate cb_onAnnotationsRemoved_Ljava_util_Map_;
			IntPtr id_onAnnotationsRemoved_Ljava_util_Map_;
			static Delegate cb_onAnnotationsRemovedOnPage_I;
			IntPtr id_onAnnotationsRemovedOnPage_I;

			/// <summary>
			/// Handle of the Java interface type itself; Validate checks incoming objects against
			/// it.
			/// </summary>
			static IntPtr java_class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override Java.Interop.JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Tells the base class to use the wrapped object's own class, held in class_ref, for
			/// its method lookups.
			/// </summary>
			protected override IntPtr ThresholdClass
			{
				get { return class_ref; }
			}

			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer for a Java handle; transfer decides whether the returned
			/// wrapper takes ownership of that handle.
			/// </summary>
			public static IAnnotationModificationListener GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IAnnotationModificationListener>(handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor argument, before any wrapper owns the handle, so an
			/// object of a class that does not implement the interface throws InvalidCastException.
			/// The message names the object's actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				{
					throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance(handle), "com.pdftron.pdf.tools.ToolManager.AnnotationModificationListener"));
				}
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after the delete makes a second Dispose skip DeleteGlobalRef
			/// instead of freeing the same reference twice. The base dispose runs last.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (class_ref != IntPtr.Zero)
				{
					JNIEnv.DeleteGlobalRef(class_ref);
				}
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			public IAnnotationModificationListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current JNI
				// frame. It is promoted to a global reference so later calls on any thread can use
				// it, and the local one is deleted at once.
				IntPtr localClassRef = JNIEnv.GetObjectClass(Handle);
				class_ref = JNIEnv.NewGlobalRef(localClassRef);
				JNIEnv.DeleteLocalRef(localClassRef);
			}

			/// <summary>
			/// Built on first request and reused; the cached static field keeps the delegate alive
			/// while Java holds the native pointer.
			/// </summary>
			static Delegate GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler()
			{
				if (cb_annotationsCouldNotBeAdded_Ljava_lang_String_ == null)
				{
					cb_annotationsCouldNotBeAdded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_AnnotationsCouldNotBeAdded_Ljava_lang_String_));
				}
				return cb_annotationsCouldNotBeAdded_Ljava_lang_String_;
			}

			static void n_AnnotationsCouldNotBeAdded_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorMessage)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString copies the Java string into a managed string; DoNotTransfer leaves the
				// Java reference with the caller.
				string errorMessage = JNIEnv.GetString(native_errorMessage, JniHandleOwnership.DoNotTransfer);
				listener.AnnotationsCouldNotBeAdded(errorMessage);
			}

			/// <summary>
			/// NewString creates a local reference, which is deleted after the call so repeated
			/// callbacks do not fill the local reference table.
			/// </summary>
			public unsafe void AnnotationsCouldNotBeAdded(string errorMessage)
			{
				if (id_annotationsCouldNotBeAdded_Ljava_lang_String_ == IntPtr.Zero)
				{
					id_annotationsCouldNotBeAdded_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "annotationsCouldNotBeAdded", "(Ljava/lang/String;)V");
				}
				IntPtr native_errorMessage = JNIEnv.NewString(errorMessage);
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(native_errorMessage);
				JNIEnv.CallVoidMethod(Handle, id_annotationsCouldNotBeAdded_Ljava_lang_String_, args);
				JNIEnv.DeleteLocalRef(native_errorMessage);
			}

			static Delegate GetOnAnnotationsAdded_Ljava_util_Map_Handler()
			{
				if (cb_onAnnotationsAdded_Ljava_util_Map_ == null)
				{
					cb_onAnnotationsAdded_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnAnnotationsAdded_Ljava_util_Map_));
				}
				return cb_onAnnotationsAdded_Ljava_util_Map_;
			}

			static void n_OnAnnotationsAdded_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_annots)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// FromJniHandle exposes the Java Map as an IDictionary with Annot keys and Java
				// Integer values; DoNotTransfer means the caller keeps ownership of the map.
				IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.FromJniHandle(native_annots, JniHandleOwnership.DoNotTransfer);
				listener.OnAnnotationsAdded(annots);
			}

			public unsafe void OnAnnotationsAdded(IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots)
			{
				if (id_onAnnotationsAdded_Ljava_util_Map_ == IntPtr.Zero)
				{
					id_onAnnotationsAdded_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onAnnotationsAdded", "(Ljava/util/Map;)V");
				}
				// ToLocalJniHandle turns the managed dictionary into a Java Map local reference.
				// It is freed after the call, whether or not the Java side kept its own reference.
				IntPtr native_annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.ToLocalJniHandle(annots);
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(native_annots);
				JNIEnv.CallVoidMethod(Handle, id_onAnnotationsAdded_Ljava_util_Map_, args);
				JNIEnv.DeleteLocalRef(native_annots);
			}

			static Delegate GetOnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_Handler()
			{
				if (cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ == null)
				{
					// The four-parameter Action matches the two object arguments (map and Bundle)
					// after the JNI env and "this" pointers.
					cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_));
				}
				return cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_;
			}

			static void n_OnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_annots, IntPtr native_extra)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.FromJniHandle(native_annots, JniHandleOwnership.DoNotTransfer);
				// The Bundle is resolved as an ordinary peer object, so a zero handle yields null.
				Android.OS.Bundle extra = Java.Lang.Object.GetObject<Android.OS.Bundle>(native_extra, JniHandleOwnership.DoNotTransfer);
				listener.OnAnnotationsModified(annots, extra);
			}

			public unsafe void OnAnnotationsModified(IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots, Android.OS.Bundle extra)
			{
				if (id_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ == IntPtr.Zero)
				{
					id_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ = JNIEnv.GetMethodID(class_ref, "onAnnotationsModified", "(Ljava/util/Map;Landroid/os/Bundle;)V");
				}
				IntPtr native_annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.ToLocalJniHandle(annots);
				JValue* args = stackalloc JValue[2];
				args[0] = new JValue(native_annots);
				// extra is passed by its existing Handle rather than a new local reference, which
				// is why only native_annots is deleted afterwards.
				args[1] = new JValue(extra == null ? IntPtr.Zero : extra.Handle);
				JNIEnv.CallVoidMethod(Handle, id_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_, args);
				JNIEnv.DeleteLocalRef(native_annots);
			}

			/// <summary>
			/// Same lazily cached pattern as the other handlers, for the pre-modify callback.
			/// </summary>
			static Delegate GetOnAnnotationsPreModify_Ljava_util_Map_Handler()
			{
				if (cb_onAnnotationsPreModify_Ljava_util_Map_ == null)
				{
					cb_onAnnotationsPreModify_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnAnnotationsPreModify_Ljava_util_Map_));
				}
				return cb_onAnnotationsPreModify_Ljava_util_Map_;
			}

			static void n_OnAnnotationsPreModify_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_annots)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.FromJniHandle(native_annots, JniHandleOwnership.DoNotTransfer);
				listener.OnAnnotationsPreModify(annots);
			}

			public unsafe void OnAnnotationsPreModify(IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots)
			{
				if (id_onAnnotationsPreModify_Ljava_util_Map_ == IntPtr.Zero)
				{
					id_onAnnotationsPreModify_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onAnnotationsPreModify", "(Ljava/util/Map;)V");
				}
				IntPtr native_annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.ToLocalJniHandle(annots);
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(native_annots);
				JNIEnv.CallVoidMethod(Handle, id_onAnnotationsPreModify_Ljava_util_Map_, args);
				JNIEnv.DeleteLocalRef(native_annots);
			}

			/// <summary>
			/// Cached delegate for the pre-remove callback.
			/// </summary>
			static Delegate GetOnAnnotationsPreRemove_Ljava_util_Map_Handler()
			{
				if (cb_onAnnotationsPreRemove_Ljava_util_Map_ == null)
				{
					cb_onAnnotationsPreRemove_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnAnnotationsPreRemove_Ljava_util_Map_));
				}
				return cb_onAnnotationsPreRemove_Ljava_util_Map_;
			}

			static void n_OnAnnotationsPreRemove_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_annots)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.FromJniHandle(native_annots, JniHandleOwnership.DoNotTransfer);
				listener.OnAnnotationsPreRemove(annots);
			}

			public unsafe void OnAnnotationsPreRemove(IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots)
			{
				if (id_onAnnotationsPreRemove_Ljava_util_Map_ == IntPtr.Zero)
				{
					id_onAnnotationsPreRemove_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onAnnotationsPreRemove", "(Ljava/util/Map;)V");
				}
				IntPtr native_annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.ToLocalJniHandle(annots);
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(native_annots);
				JNIEnv.CallVoidMethod(Handle, id_onAnnotationsPreRemove_Ljava_util_Map_, args);
				JNIEnv.DeleteLocalRef(native_annots);
			}

			/// <summary>
			/// Cached delegate for the removed callback.
			/// </summary>
			static Delegate GetOnAnnotationsRemoved_Ljava_util_Map_Handler()
			{
				if (cb_onAnnotationsRemoved_Ljava_util_Map_ == null)
				{
					cb_onAnnotationsRemoved_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnAnnotationsRemoved_Ljava_util_Map_));
				}
				return cb_onAnnotationsRemoved_Ljava_util_Map_;
			}

			static void n_OnAnnotationsRemoved_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_annots)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.FromJniHandle(native_annots, JniHandleOwnership.DoNotTransfer);
				listener.OnAnnotationsRemoved(annots);
			}

			public unsafe void OnAnnotationsRemoved(IDictionary<ixratra.PDF.Annot, Java.Lang.Integer> annots)
			{
				if (id_onAnnotationsRemoved_Ljava_util_Map_ == IntPtr.Zero)
				{
					id_onAnnotationsRemoved_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onAnnotationsRemoved", "(Ljava/util/Map;)V");
				}
				IntPtr native_annots = JavaDictionary<ixratra.PDF.Annot, Java.Lang.Integer>.ToLocalJniHandle(annots);
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(native_annots);
				JNIEnv.CallVoidMethod(Handle, id_onAnnotationsRemoved_Ljava_util_Map_, args);
				JNIEnv.DeleteLocalRef(native_annots);
			}

			static Delegate GetOnAnnotationsRemovedOnPage_IHandler()
			{
				if (cb_onAnnotationsRemovedOnPage_I == null)
				{
					// The page number crosses JNI as a Java int by value, so the third Action
					// parameter is int rather than a handle.
					cb_onAnnotationsRemovedOnPage_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnAnnotationsRemovedOnPage_I));
				}
				return cb_onAnnotationsRemovedOnPage_I;
			}

			/// <summary>
			/// No conversion or reference handling is needed for pageNum; it goes straight to the
			/// listener.
			/// </summary>
			static void n_OnAnnotationsRemovedOnPage_I(IntPtr jnienv, IntPtr native__this, int pageNum)
			{
				IAnnotationModificationListener listener = Java.Lang.Object.GetObject<IAnnotationModificationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				listener.OnAnnotationsRemovedOnPage(pageNum);
			}

			public unsafe void OnAnnotationsRemovedOnPage(int pageNum)
			{
				if (id_onAnnotationsRemovedOnPage_I == IntPtr.Zero)
				{
					id_onAnnotationsRemovedOnPage_I = JNIEnv.GetMethodID(class_ref, "onAnnotationsRemovedOnPage", "(I)V");
				}
				// A primitive argument creates no local reference, so unlike the map-taking
				// methods there is nothing to delete after the call.
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(pageNum);
				JNIEnv.CallVoidMethod(Handle, id_onAnnotationsRemovedOnPage_I, args);
			}

			/// <summary>
			/// Pairs the Java interface name with this invoker type; java_class_ref and
			/// JniPeerMembers both read from it.
			/// </summary>
			internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers("com/pdftron/pdf/tools/ToolManager$AnnotationModificationListener", typeof(IAnnotationModificationListenerInvoker));
		}
	}
}
