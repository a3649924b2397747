/*
 * Declares the six callbacks of the advanced annotation listener and the invoker through which C#
 * calls a Java object that implements it. For each outgoing call, the invoker looks up the Java
 * method ID by name and JNI signature on first use and caches it. It then packs the arguments into
 * a stack-allocated JValue array and calls the void method on the wrapped Handle. Incoming Java
 * calls go through a static delegate built once. That delegate wraps a static entry method, which
 * resolves the managed listener from the Java "this" handle and calls the interface method.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;
using Android.OS;

namespace pdftron.PDF.Tools
{
    public partial class ToolManager
    {
		public partial interface IAdvancedAnnotationListener
		{
			void FileAttachmentSelected(ixratra.PDF.Annots.FileAttachment attachment);
			void AttachFileSelected(PointF targetPoint);
			void FreehandStylusUsedFirstTime();
			void FreeTextInlineEditingStarted();
			void ImageSignatureSelected(PointF p0, int p1, Long p2);
			void ImageStamperSelected(PointF targetPoint);
		}

		internal partial class IAdvancedAnnotationListenerInvoker : Java.Lang.Object, IAdvancedAnnotationListener
		{
			/// <summary>
			/// The signature string must match the Java declaration exactly, or GetMethodID fails.
			/// Here the int is a primitive "I" and the Long is an object reference.
			/// </summary>
			public unsafe void ImageSignatureSelected(PointF p0, int p1, Long p2)
			{
				if (id_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ == System.IntPtr.Zero)
				{
					id_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ = JNIEnv.GetMethodID(class_ref, "imageSignatureSelected", "(Landroid/graphics/PointF;ILjava/lang/Long;)V");
				}
				JValue* args = stackalloc JValue[3];
				// A null managed object is sent as IntPtr.Zero, which Java receives as null.
				args[0] = new JValue(p0 == null ? System.IntPtr.Zero : p0.Handle);
				args[1] = new JValue(p1);
				args[2] = new JValue(p2 == null ? System.IntPtr.Zero : p2.Handle);
				JNIEnv.CallVoidMethod(Handle, id_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_, args);
			}

			/// <summary>
			/// The delegate is created once and kept in a static field, so every registration
			/// reuses the same instance and it is not garbage-collected while Java can still call
			/// it.
			/// </summary>
			static System.Delegate GetImageStamperSelected_Landroid_graphics_PointF_Handler()
			{
				if (cb_imageStamperSelected_Landroid_graphics_PointF_ == null)
				{
					cb_imageStamperSelected_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate(new System.Action<System.IntPtr, System.IntPtr, System.IntPtr>(n_ImageStamperSelected_Landroid_graphics_PointF_));
				}
				return cb_imageStamperSelected_Landroid_graphics_PointF_;
			}

			/// <summary>
			/// DoNotTransfer leaves both handles owned by the JNI caller, so the wrappers obtained
			/// here do not release them.
			/// </summary>
			static void n_ImageStamperSelected_Landroid_graphics_PointF_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_targetPoint)
			{
				IAdvancedAnnotationListener listener = Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				PointF targetPoint = Java.Lang.Object.GetObject<PointF>(native_targetPoint, JniHandleOwnership.DoNotTransfer);
				listener.ImageStamperSelected(targetPoint);
			}

			public unsafe void ImageStamperSelected(PointF targetPoint)
			{
				if (id_imageStamperSelected_Landroid_graphics_PointF_ == System.IntPtr.Zero)
				{
					id_imageStamperSelected_Landroid_graphics_PointF_ = JNIEnv.GetMethodID(class_ref, "imageStamperSelected", "(Landroid/graphics/PointF;)V");
				}
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(targetPoint == null ? System.IntPtr.Zero : targetPoint.Handle);
				JNIEnv.CallVoidMethod(Handle, id_imageStamperSelected_Landroid_graphics_PointF_, args);
			}

			/// <summary>
			/// Pairs the Java interface name with this invoker type for the Java.Interop peer
			/// lookup.
			/// </summary>
			internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers("com/pdftron/pdf/tools/ToolManager$AdvancedAnnotationListener", typeof(IAdvancedAnnotationListenerInvoker));
		}
	}
}
