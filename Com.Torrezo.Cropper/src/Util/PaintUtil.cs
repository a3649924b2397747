/*
 * Exposes a Java class's static members to C# over JNI, and lets C# code create instances of that
 * class. The Java class reference and each method ID are looked up on first use and cached in
 * static fields, so later calls skip the lookup. The two float getters and the four Paint factory
 * methods each call the matching Java static method. Each Paint factory wraps the returned local
 * reference in a managed Paint, taking ownership of it. The factories that take a Context pass it
 * as the single JNI argument.
 */
using System;

using Android.Runtime;

namespace Com.Torrezo.Cropper.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']"
	[global::Android.Runtime.Register("com/torrezo/cropper/util/PaintUtil", DoNotGenerateAcw = true)]
	public class PaintUtil : global::Java.Lang.Object
	{
		/// <summary>
		/// Cache for the Java class handle; FindClass fills it through the ref argument on the
		/// first read of class_ref and returns the cached value afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torrezo/cropper/util/PaintUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class and managed type this wrapper binds, so the base Java.Lang.Object
		/// can tell this exact type apart from a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PaintUtil); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference or leaves it with the caller.
		/// </summary>
		protected PaintUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/constructor[@name='PaintUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PaintUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set by the base constructor, and returning here avoids
			// creating a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's registered
			// Java type rather than from the PaintUtil class, so the two sides match.
			if (GetType () != typeof (PaintUtil)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The no-argument constructor ID is resolved once and reused by every later direct
			// construction of PaintUtil.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance yields a local reference that the wrapper adopts through
			// TransferLocalRef; FinishCreateInstance then runs the Java constructor on it.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Like every member below, this one caches its method ID on the first call; the signature
		/// "()F" means no arguments and a float result.
		/// </summary>
		static IntPtr id_getCornerThickness;
		public static float CornerThickness {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/method[@name='getCornerThickness' and count(parameter)=0]"
			[Register ("getCornerThickness", "()F", "GetGetCornerThicknessHandler")]
			get {
				if (id_getCornerThickness == IntPtr.Zero)
					id_getCornerThickness = JNIEnv.GetStaticMethodID (class_ref, "getCornerThickness", "()F");
				return JNIEnv.CallStaticFloatMethod (class_ref, id_getCornerThickness);
			}
		}

		/// <summary>
		/// Same lazy-ID pattern as CornerThickness, but bound to the Java method getLineThickness.
		/// </summary>
		static IntPtr id_getLineThickness;
		public static float LineThickness {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/method[@name='getLineThickness' and count(parameter)=0]"
			[Register ("getLineThickness", "()F", "GetGetLineThicknessHandler")]
			get {
				if (id_getLineThickness == IntPtr.Zero)
					id_getLineThickness = JNIEnv.GetStaticMethodID (class_ref, "getLineThickness", "()F");
				return JNIEnv.CallStaticFloatMethod (class_ref, id_getLineThickness);
			}
		}

		static IntPtr id_newBackgroundPaint_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/method[@name='newBackgroundPaint' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("newBackgroundPaint", "(Landroid/content/Context;)Landroid/graphics/Paint;", "")]
		public unsafe static global::Android.Graphics.Paint NewBackgroundPaint (global::Android.Content.Context p0)
		{
			if (id_newBackgroundPaint_Landroid_content_Context_ == IntPtr.Zero)
				id_newBackgroundPaint_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "newBackgroundPaint", "(Landroid/content/Context;)Landroid/graphics/Paint;");
			// A single stack-allocated JValue carries the Context argument, and it lives only for
			// the duration of this call.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new JValue (p0);

			// TransferLocalRef hands the returned local reference to the managed Paint, so the
			// caller must not release it separately.
			var __rm = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBackgroundPaint_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until the JNI call has returned, so its Java handle cannot be
			// collected while the Java method is still using it.
			GC.KeepAlive (p0);
			return __rm;
		}

		static IntPtr id_newBorderPaint_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/method[@name='newBorderPaint' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("newBorderPaint", "(Landroid/content/Context;)Landroid/graphics/Paint;", "")]
		public unsafe static global::Android.Graphics.Paint NewBorderPaint (global::Android.Content.Context p0)
		{
			// Same pattern as NewBackgroundPaint, but bound to the Java method newBorderPaint with
			// the same signature.
			if (id_newBorderPaint_Landroid_content_Context_ == IntPtr.Zero)
				id_newBorderPaint_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "newBorderPaint", "(Landroid/content/Context;)Landroid/graphics/Paint;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new JValue (p0);

			var __rm = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBorderPaint_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __rm;
		}

		static IntPtr id_newCornerPaint_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/method[@name='newCornerPaint' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("newCornerPaint", "(Landroid/content/Context;)Landroid/graphics/Paint;", "")]
		public unsafe static global::Android.Graphics.Paint NewCornerPaint (global::Android.Content.Context p0)
		{
			// Same pattern as NewBackgroundPaint, but bound to the Java method newCornerPaint.
			if (id_newCornerPaint_Landroid_content_Context_ == IntPtr.Zero)
				id_newCornerPaint_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "newCornerPaint", "(Landroid/content/Context;)Landroid/graphics/Paint;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new JValue (p0);

			var __rm = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newCornerPaint_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __rm;
		}

		static IntPtr id_newGuidelinePaint;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torrezo.cropper.util']/class[@name='PaintUtil']/method[@name='newGuidelinePaint' and count(parameter)=0]"
		[Register ("newGuidelinePaint", "()Landroid/graphics/Paint;", "")]
		public static global::Android.Graphics.Paint NewGuidelinePaint ()
		{
			// Takes no arguments, so it needs no JValue buffer or KeepAlive and is called directly
			// with the class and method ID.
			if (id_newGuidelinePaint == IntPtr.Zero)
				id_newGuidelinePaint = JNIEnv.GetStaticMethodID (class_ref, "newGuidelinePaint", "()Landroid/graphics/Paint;");
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newGuidelinePaint), JniHandleOwnership.TransferLocalRef);
		}
	}
}
