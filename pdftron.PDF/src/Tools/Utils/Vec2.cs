/*
 * Wraps the Java class com/pdftron/pdf/utils/Vec2 as a managed peer, so C# code can create
 * instances and call each listed Java method. Each public member packs its arguments into a
 * stackalloc JniArgumentValue array. It then calls through the shared _members table, which finds
 * the Java method by a name-plus-JNI-signature string. Results come back as primitives or as
 * wrappers obtained with GetObject. In the other direction, each overridable method has a cached
 * cb_ delegate and a static n_ callback, named in its Register attribute, so Java can dispatch
 * into overrides on managed subclasses. The static Add, Multiply and Subtract overloads have no
 * callback pair.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils {
	// Metadata.xml XPath class reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/utils/Vec2", DoNotGenerateAcw=true)]
	public class Vec2 : global::Java.Lang.Object {
		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/constructor[@name='Vec2' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Vec2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java instance is already bound to this peer, construction stops here and no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of the parameterless Java constructor: an empty parameter
			// list and a void return.
			const string __id = "()V";
			// Passing GetType() rather than typeof(Vec2) lets a managed subclass get a Java object
			// of its own registered type, so Java-side virtual calls can reach its overrides.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so any
			// callback into managed code during that constructor already finds this peer.
			// TransferLocalRef hands the local reference over to the wrapper to manage.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/constructor[@name='Vec2' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register (".ctor", "(DD)V", "")]
		public unsafe Vec2 (double p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the parameterless constructor: an existing binding is kept as is.
			if (Handle != IntPtr.Zero)
				return;

			// The array lives on the stack only while the two calls below run. Both calls must
			// receive the same array so the Java constructor sees p0 and p1 in that order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// "(DD)V" means two doubles in and void out, matching p0 then p1.
			const string __id = "(DD)V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for getIntValue. It stays null until GetGetIntValueHandler is
		/// first asked for it, then it is reused.
		/// </summary>
		static Delegate cb_getIntValue;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on the IntValue getter. The runtime looks
		/// it up by that exact name when registering a managed subclass with Java, so renaming one
		/// without the other breaks the link.
		/// </summary>
		static Delegate GetGetIntValueHandler ()
		{
			if (cb_getIntValue == null)
				cb_getIntValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntValue);
			return cb_getIntValue;
		}

		/// <summary>
		/// Entry point Java calls for getIntValue on a managed subclass. jnienv is the calling
		/// thread's JNI environment and native__this is the Java object's reference, which stays
		/// owned by the caller.
		/// </summary>
		static IntPtr n_GetIntValue (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller, so GetObject
			// finds or creates the managed peer without taking ownership of it.
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property is virtual, so a subclass override runs here. Its result goes back to
			// Java as a new local reference that Java takes over.
			return JNIEnv.ToLocalJniHandle (__this.IntValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='getIntValue' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Tools.Utils.Vec2 IntValue {
			// The attribute sits on the getter rather than the property because it maps the Java
			// method getIntValue onto this accessor.
			[global::Android.Runtime.Register ("getIntValue", "()Lcom/pdftron/pdf/utils/Vec2;", "GetGetIntValueHandler")]
			get {
				// The id string is the Java method name, a dot, then its JNI signature. _members
				// uses it to find and cache the method ID.
				const string __id = "getIntValue.()Lcom/pdftron/pdf/utils/Vec2;";
				// InvokeVirtualObjectMethod picks a virtual or non-virtual Java call depending on
				// whether this instance is exactly Vec2 or a managed subclass. This means a
				// subclass override that calls base reaches the Java implementation instead of
				// looping back through n_GetIntValue.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take ownership of the returned local reference.
				// A null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getPerp callback, filled lazily the same way as cb_getIntValue.
		/// </summary>
		static Delegate cb_getPerp;
#pragma warning disable 0169
		static Delegate GetGetPerpHandler ()
		{
			if (cb_getPerp == null)
				cb_getPerp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPerp);
			return cb_getPerp;
		}

		static IntPtr n_GetPerp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Getter callbacks take no arguments beyond jnienv and native__this. Only the returned
			// Vec2 crosses back, as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Perp);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='getPerp' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Tools.Utils.Vec2 Perp {
			// Like IntValue, this is a read-only property over a Java getter. Every read makes a
			// JNI call, and nothing is cached on the managed side.
			[global::Android.Runtime.Register ("getPerp", "()Lcom/pdftron/pdf/utils/Vec2;", "GetGetPerpHandler")]
			get {
				const string __id = "getPerp.()Lcom/pdftron/pdf/utils/Vec2;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_add_Lcom_pdftron_pdf_utils_Vec2_;
#pragma warning disable 0169
		static Delegate GetAdd_Lcom_pdftron_pdf_utils_Vec2_Handler ()
		{
			if (cb_add_Lcom_pdftron_pdf_utils_Vec2_ == null)
				cb_add_Lcom_pdftron_pdf_utils_Vec2_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_pdftron_pdf_utils_Vec2_);
			return cb_add_Lcom_pdftron_pdf_utils_Vec2_;
		}

		static void n_Add_Lcom_pdftron_pdf_utils_Vec2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle is also owned by Java, so it is wrapped without transfer. A null
			// handle gives a null p0.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.utils.Vec2']]"
		[global::Android.Runtime.Register ("add", "(Lcom/pdftron/pdf/utils/Vec2;)V", "GetAdd_Lcom_pdftron_pdf_utils_Vec2_Handler")]
		public virtual unsafe void Add (global::pdftron.PDF.Tools.Utils.Vec2 p0)
		{
			const string __id = "add.(Lcom/pdftron/pdf/utils/Vec2;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null managed argument is passed to Java as a null reference rather than rejected
			// here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0's wrapper reachable until after the Java call returns. Without this, the
			// collector could finalize it and release the handle that was just passed.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='add' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.utils.Vec2'] and parameter[2][@type='com.pdftron.pdf.utils.Vec2']]"
		[global::Android.Runtime.Register ("add", "(Lcom/pdftron/pdf/utils/Vec2;Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;", "")]
		public static unsafe global::pdftron.PDF.Tools.Utils.Vec2 Add (global::pdftron.PDF.Tools.Utils.Vec2 p0, global::pdftron.PDF.Tools.Utils.Vec2 p1)
		{
			// This static overload's Register connector is empty. A static Java method cannot be
			// overridden, so it has no cb_/n_ pair.
			const string __id = "add.(Lcom/pdftron/pdf/utils/Vec2;Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// StaticMethods invokes on the class itself, with no receiver object.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both inputs are kept alive until after the result has been wrapped.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		static Delegate cb_dot_Lcom_pdftron_pdf_utils_Vec2_;
#pragma warning disable 0169
		static Delegate GetDot_Lcom_pdftron_pdf_utils_Vec2_Handler ()
		{
			if (cb_dot_Lcom_pdftron_pdf_utils_Vec2_ == null)
				cb_dot_Lcom_pdftron_pdf_utils_Vec2_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float>) n_Dot_Lcom_pdftron_pdf_utils_Vec2_);
			return cb_dot_Lcom_pdftron_pdf_utils_Vec2_;
		}

		static float n_Dot_Lcom_pdftron_pdf_utils_Vec2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Dot (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='dot' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.utils.Vec2']]"
		[global::Android.Runtime.Register ("dot", "(Lcom/pdftron/pdf/utils/Vec2;)F", "GetDot_Lcom_pdftron_pdf_utils_Vec2_Handler")]
		public virtual unsafe float Dot (global::pdftron.PDF.Tools.Utils.Vec2 p0)
		{
			const string __id = "dot.(Lcom/pdftron/pdf/utils/Vec2;)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// InvokeVirtualSingleMethod is the float variant of the call, and its value is
			// returned unchanged, so Dot yields a float while Length yields a double.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			GC.KeepAlive (p0);
			return __rm;
		}

		/// <summary>
		/// There is one cached callback per getVectorTo overload. The field names carry the
		/// parameter kinds so the two caches stay separate.
		/// </summary>
		static Delegate cb_getVectorTo_Lcom_pdftron_pdf_utils_Vec2_;
#pragma warning disable 0169
		static Delegate GetGetVectorTo_Lcom_pdftron_pdf_utils_Vec2_Handler ()
		{
			if (cb_getVectorTo_Lcom_pdftron_pdf_utils_Vec2_ == null)
				cb_getVectorTo_Lcom_pdftron_pdf_utils_Vec2_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVectorTo_Lcom_pdftron_pdf_utils_Vec2_);
			return cb_getVectorTo_Lcom_pdftron_pdf_utils_Vec2_;
		}

		static IntPtr n_GetVectorTo_Lcom_pdftron_pdf_utils_Vec2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVectorTo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='getVectorTo' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.utils.Vec2']]"
		[global::Android.Runtime.Register ("getVectorTo", "(Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;", "GetGetVectorTo_Lcom_pdftron_pdf_utils_Vec2_Handler")]
		public virtual unsafe global::pdftron.PDF.Tools.Utils.Vec2 GetVectorTo (global::pdftron.PDF.Tools.Utils.Vec2 p0)
		{
			const string __id = "getVectorTo.(Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null-to-null-reference rule as Add: a missing target reaches Java as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the argument wrapper alive through the call and the wrapping of its result.
			GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getVectorTo_II;
#pragma warning disable 0169
		static Delegate GetGetVectorTo_IIHandler ()
		{
			if (cb_getVectorTo_II == null)
				cb_getVectorTo_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetVectorTo_II);
			return cb_getVectorTo_II;
		}

		/// <summary>
		/// The int overload's callback receives p0 and p1 as plain JNI ints, so no wrapping is
		/// needed.
		/// </summary>
		static IntPtr n_GetVectorTo_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVectorTo (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='getVectorTo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getVectorTo", "(II)Lcom/pdftron/pdf/utils/Vec2;", "GetGetVectorTo_IIHandler")]
		public virtual unsafe global::pdftron.PDF.Tools.Utils.Vec2 GetVectorTo (int p0, int p1)
		{
			// "(II)" selects the two-int Java overload. For example, calling GetVectorTo(3, 4)
			// binds here at compile time, not to the Vec2 overload.
			const string __id = "getVectorTo.(II)Lcom/pdftron/pdf/utils/Vec2;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// There is no GC.KeepAlive here because both arguments are primitives with no handle
			// to protect.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_length;
#pragma warning disable 0169
		static Delegate GetLengthHandler ()
		{
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Length);
			return cb_length;
		}

		static double n_Length (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is a plain double passed straight back to Java, with no reference to
			// create.
			return __this.Length ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='length' and count(parameter)=0]"
		[global::Android.Runtime.Register ("length", "()D", "GetLengthHandler")]
		public virtual unsafe double Length ()
		{
			const string __id = "length.()D";
			// InvokeVirtualDoubleMethod returns the Java double directly, and no wrapper object is
			// created.
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// The two static multiply overloads differ only in their second parameter,
		/// "Lcom/pdftron/pdf/utils/Vec2;" versus "D". A call such as Multiply(v, 2.0) binds to the
		/// double one below.
		/// </summary>
		[global::Android.Runtime.Register ("multiply", "(Lcom/pdftron/pdf/utils/Vec2;Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;", "")]
		public static unsafe global::pdftron.PDF.Tools.Utils.Vec2 Multiply (global::pdftron.PDF.Tools.Utils.Vec2 p0, global::pdftron.PDF.Tools.Utils.Vec2 p1)
		{
			const string __id = "multiply.(Lcom/pdftron/pdf/utils/Vec2;Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Static call with both handles in argument order; the result is wrapped and owned the
			// same way as in the static Add.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		[global::Android.Runtime.Register ("multiply", "(Lcom/pdftron/pdf/utils/Vec2;D)Lcom/pdftron/pdf/utils/Vec2;", "")]
		public static unsafe global::pdftron.PDF.Tools.Utils.Vec2 Multiply (global::pdftron.PDF.Tools.Utils.Vec2 p0, double p1)
		{
			const string __id = "multiply.(Lcom/pdftron/pdf/utils/Vec2;D)Lcom/pdftron/pdf/utils/Vec2;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The double is copied into the argument array, so only p0 needs GC.KeepAlive
			// afterwards.
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_normalize;
#pragma warning disable 0169
		static Delegate GetNormalizeHandler ()
		{
			if (cb_normalize == null)
				cb_normalize = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Normalize);
			// The Action has only jnienv and this because normalize takes no arguments and returns
			// void.
			return cb_normalize;
		}

		static void n_Normalize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Normalize ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='normalize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("normalize", "()V", "GetNormalizeHandler")]
		public virtual unsafe void Normalize ()
		{
			const string __id = "normalize.()V";
			// With no arguments, null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// cb_offset_DD and cb_set_DD share the shape Action&lt;IntPtr, IntPtr, double, double&gt;.
		/// They are kept separate because each wraps a different n_ method.
		/// </summary>
		static Delegate cb_offset_DD;
#pragma warning disable 0169
		static Delegate GetOffset_DDHandler ()
		{
			if (cb_offset_DD == null)
				cb_offset_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_Offset_DD);
			return cb_offset_DD;
		}

		static void n_Offset_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Offset (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='offset' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("offset", "(DD)V", "GetOffset_DDHandler")]
		public virtual unsafe void Offset (double p0, double p1)
		{
			const string __id = "offset.(DD)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Both doubles go in the order given, and nothing is returned.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_roundEqual_Lcom_pdftron_pdf_utils_Vec2_;
#pragma warning disable 0169
		static Delegate GetRoundEqual_Lcom_pdftron_pdf_utils_Vec2_Handler ()
		{
			if (cb_roundEqual_Lcom_pdftron_pdf_utils_Vec2_ == null)
				cb_roundEqual_Lcom_pdftron_pdf_utils_Vec2_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RoundEqual_Lcom_pdftron_pdf_utils_Vec2_);
			return cb_roundEqual_Lcom_pdftron_pdf_utils_Vec2_;
		}

		static bool n_RoundEqual_Lcom_pdftron_pdf_utils_Vec2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.RoundEqual (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='roundEqual' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.utils.Vec2']]"
		[global::Android.Runtime.Register ("roundEqual", "(Lcom/pdftron/pdf/utils/Vec2;)Z", "GetRoundEqual_Lcom_pdftron_pdf_utils_Vec2_Handler")]
		public virtual unsafe bool RoundEqual (global::pdftron.PDF.Tools.Utils.Vec2 p0)
		{
			const string __id = "roundEqual.(Lcom/pdftron/pdf/utils/Vec2;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// InvokeVirtualBooleanMethod turns the JNI boolean into a C# bool.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (p0);
			return __rm;
		}

		/// <summary>
		/// Java's scale takes a float, not a double, so a C# double value needs an explicit cast
		/// before calling Scale.
		/// </summary>
		static Delegate cb_scale_F;
#pragma warning disable 0169
		static Delegate GetScale_FHandler ()
		{
			if (cb_scale_F == null)
				cb_scale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_Scale_F);
			return cb_scale_F;
		}

		static void n_Scale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Scale (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='scale' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("scale", "(F)V", "GetScale_FHandler")]
		public virtual unsafe void Scale (float p0)
		{
			const string __id = "scale.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The float is stored in the argument slot as a JNI float.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Set forwards two doubles in one Java call, while SetX and SetY below forward one each.
		/// Calling SetX and then SetY takes two JNI transitions where Set takes one.
		/// </summary>
		static Delegate cb_set_DD;
#pragma warning disable 0169
		static Delegate GetSet_DDHandler ()
		{
			if (cb_set_DD == null)
				cb_set_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_Set_DD);
			return cb_set_DD;
		}

		static void n_Set_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='set' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("set", "(DD)V", "GetSet_DDHandler")]
		public virtual unsafe void Set (double p0, double p1)
		{
			const string __id = "set.(DD)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// p0 fills slot 0 and p1 fills slot 1, matching the (DD) parameter order of set.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setX_D;
#pragma warning disable 0169
		static Delegate GetSetX_DHandler ()
		{
			if (cb_setX_D == null)
				cb_setX_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetX_D);
			return cb_setX_D;
		}

		static void n_SetX_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetX (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='setX' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("setX", "(D)V", "GetSetX_DHandler")]
		public virtual unsafe void SetX (double p0)
		{
			const string __id = "setX.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A single double argument, so the array has one slot.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setY_D;
#pragma warning disable 0169
		static Delegate GetSetY_DHandler ()
		{
			if (cb_setY_D == null)
				cb_setY_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetY_D);
			return cb_setY_D;
		}

		static void n_SetY_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetY (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='setY' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("setY", "(D)V", "GetSetY_DHandler")]
		public virtual unsafe void SetY (double p0)
		{
			const string __id = "setY.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same single-slot layout as SetX; only the Java method id differs.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_subtract_Lcom_pdftron_pdf_utils_Vec2_;
#pragma warning disable 0169
		static Delegate GetSubtract_Lcom_pdftron_pdf_utils_Vec2_Handler ()
		{
			if (cb_subtract_Lcom_pdftron_pdf_utils_Vec2_ == null)
				cb_subtract_Lcom_pdftron_pdf_utils_Vec2_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Subtract_Lcom_pdftron_pdf_utils_Vec2_);
			return cb_subtract_Lcom_pdftron_pdf_utils_Vec2_;
		}

		static void n_Subtract_Lcom_pdftron_pdf_utils_Vec2_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (native_p0, JniHandleOwnership.DoNotTransfer);
			// As with Add, the instance subtract callback returns nothing to Java.
			__this.Subtract (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='subtract' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.utils.Vec2']]"
		[global::Android.Runtime.Register ("subtract", "(Lcom/pdftron/pdf/utils/Vec2;)V", "GetSubtract_Lcom_pdftron_pdf_utils_Vec2_Handler")]
		public virtual unsafe void Subtract (global::pdftron.PDF.Tools.Utils.Vec2 p0)
		{
			const string __id = "subtract.(Lcom/pdftron/pdf/utils/Vec2;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0's wrapper alive until the Java call has used its handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// This static overload shares its Java name with the instance subtract. The signature
		/// string tells them apart, and this one returns a Vec2 where the instance one returns
		/// void.
		/// </summary>
		[global::Android.Runtime.Register ("subtract", "(Lcom/pdftron/pdf/utils/Vec2;Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;", "")]
		public static unsafe global::pdftron.PDF.Tools.Utils.Vec2 Subtract (global::pdftron.PDF.Tools.Utils.Vec2 p0, global::pdftron.PDF.Tools.Utils.Vec2 p1)
		{
			const string __id = "subtract.(Lcom/pdftron/pdf/utils/Vec2;Lcom/pdftron/pdf/utils/Vec2;)Lcom/pdftron/pdf/utils/Vec2;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		static Delegate cb_toPointF;
#pragma warning disable 0169
		static Delegate GetToPointFHandler ()
		{
			if (cb_toPointF == null)
				cb_toPointF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToPointF);
			return cb_toPointF;
		}

		static IntPtr n_ToPointF (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PointF returned by the managed method goes back to Java as a fresh local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ToPointF ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='toPointF' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toPointF", "()Landroid/graphics/PointF;", "GetToPointFHandler")]
		public virtual unsafe global::Android.Graphics.PointF ToPointF ()
		{
			const string __id = "toPointF.()Landroid/graphics/PointF;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is wrapped as Android.Graphics.PointF rather than Vec2, because
			// toPointF's signature returns android/graphics/PointF.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// x and y are Java methods, not fields, so X() and Y() are C# methods, and each read
		/// crosses JNI.
		/// </summary>
		static Delegate cb_x;
#pragma warning disable 0169
		static Delegate GetXHandler ()
		{
			if (cb_x == null)
				cb_x = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_X);
			return cb_x;
		}

		static double n_X (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.X ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='x' and count(parameter)=0]"
		[global::Android.Runtime.Register ("x", "()D", "GetXHandler")]
		public virtual unsafe double X ()
		{
			const string __id = "x.()D";
			// "()D" means no arguments and a double result, read directly through
			// InvokeVirtualDoubleMethod.
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		static Delegate cb_y;
#pragma warning disable 0169
		static Delegate GetYHandler ()
		{
			if (cb_y == null)
				cb_y = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Y);
			return cb_y;
		}

		static double n_Y (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.Vec2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Y ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.utils']/class[@name='Vec2']/method[@name='y' and count(parameter)=0]"
		[global::Android.Runtime.Register ("y", "()D", "GetYHandler")]
		public virtual unsafe double Y ()
		{
			// Same lookup-and-invoke path as X, keyed by the id "y.()D".
			const string __id = "y.()D";
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Shared by every member in this class. It binds the Java class name to typeof(Vec2) and
		/// caches the method IDs keyed by the id strings. The new modifier hides the base class's
		/// own _members.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/Vec2", typeof (Vec2));

		/// <summary>
		/// Raw handle of the Java class reference held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning _members routes the base class's JNI work for this instance through Vec2's own
		/// class and method cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type that this
		/// wrapper level corresponds to, for use by the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor, used when an existing Java object must be wrapped, as
		/// GetObject&lt;Vec2&gt; does for results and callback arguments. It only binds the given
		/// handle and creates no Java object.
		/// </summary>
		protected Vec2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
