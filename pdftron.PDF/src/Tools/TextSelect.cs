/*
 * Exposes a Java text-selection tool to C#, with each member forwarding to the Java method or
 * field of the same name and signature through JNI. Calls run both ways. A managed call packs its
 * arguments into JniArgumentValue slots and invokes the Java method by its id string. The Register
 * attributes name connector methods that give Java a cached delegate, so when a managed subclass
 * overrides a member, Java's call lands in a static n_ callback that finds the managed peer and
 * runs the override. All tool state lives in the Java object; the managed side keeps its handle,
 * the static delegate caches and the per-class _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	/// <para>This class inherits from Tool.</para>
	/// </summary>
	/// <java-name>
	/// com/pdftron/pdf/tools/TextSelect
	/// </java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextSelect", DoNotGenerateAcw=true)]
	public class TextSelect : global::pdftron.PDF.Tools.Tool {

		/// <summary>
		/// Caches for the delegates handed to Java, filled on first request; a static field keeps
		/// each delegate reachable so later requests reuse the same wrapper.
		/// </summary>
		static Delegate cb_getCreateAnnotType;
		static Delegate cb_getFirstQuad;
		static Delegate cb_getLastQuad;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on CreateAnnotType: it wraps
		/// n_GetCreateAnnotType for JNI the first time it is asked and returns the cached wrapper
		/// afterwards.
		/// </summary>
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides CreateAnnotType. It resolves the
		/// existing managed peer for Java's this pointer without taking ownership of that
		/// reference, then reads the property so the override's value reaches Java.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para><para> * Gets the type of the annotation that should be created from this tool. </para><para> * Note that a tool does not have to create an annotation. Some tools can return 0. </para></para>
		/// </summary>
		/// <returns>
		///  the type of annotation that should be created ( or 0 ).
		///  </returns>
		/// <java-name>
		/// getCreateAnnotType
		/// </java-name>
		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";
				// A null argument block means a call with no arguments. When a managed override
				// calls base, the call goes to the Java implementation instead of looping back
				// into the override.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetFirstQuadHandler ()
		{
			if (cb_getFirstQuad == null)
				cb_getFirstQuad = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirstQuad);
			return cb_getFirstQuad;
		}

		/// <summary>
		/// The returned Rect becomes a new local JNI reference that Java receives as the return
		/// value; a null Rect becomes a null reference.
		/// </summary>
		static IntPtr n_GetFirstQuad (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FirstQuad);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para><para> * @return The first quadrangle of the selection region. </para></para>
		/// </summary>
		/// <java-name>
		/// getFirstQuad
		/// </java-name>
		protected virtual unsafe global::ixratra.PDF.Rect FirstQuad {
			[Register ("getFirstQuad", "()Lcom/pdftron/pdf/Rect;", "GetGetFirstQuadHandler")]
			get {
				const string __id = "getFirstQuad.()Lcom/pdftron/pdf/Rect;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference from the call to the returned
				// wrapper, which then owns it; a null result from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetLastQuadHandler ()
		{
			if (cb_getLastQuad == null)
				cb_getLastQuad = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastQuad);
			return cb_getLastQuad;
		}

		static IntPtr n_GetLastQuad (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the first-quad callback: the managed Rect goes back to Java as a
			// fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.LastQuad);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para><para> * @return The last quadrangle of the selection region. </para></para>
		/// </summary>
		/// <java-name>
		/// getLastQuad
		/// </java-name>
		protected virtual unsafe global::ixratra.PDF.Rect LastQuad {
			[Register ("getLastQuad", "()Lcom/pdftron/pdf/Rect;", "GetGetLastQuadHandler")]
			get {
				const string __id = "getLastQuad.()Lcom/pdftron/pdf/Rect;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with FirstQuad, the wrapper takes over the local reference returned by the
				// Java call.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		static Delegate cb_getToolMode;
#pragma warning disable 0169
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Whatever object the managed override returns is turned into a local reference for
			// Java, or a null reference if it is null.
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the tool's mode. This mode is used to categorize the tool.</para>
		/// </summary>
		/// <returns>
		///  the mode of this Tool.
		///  </returns>
		/// <java-name>
		/// getToolMode
		/// </java-name>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is typed only as the IToolModeBase interface, so callers should not
				// depend on a concrete class behind it.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		static Delegate cb_clearSelection;
#pragma warning disable 0169
		static Delegate GetClearSelectionHandler ()
		{
			if (cb_clearSelection == null)
				cb_clearSelection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSelection);
			return cb_clearSelection;
		}

		static void n_ClearSelection (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed ClearSelection, so an override in a managed subclass takes effect
			// when Java clears the selection.
			__this.ClearSelection ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para><para> * Clears selection and re-renders to account for selection color changes. </para></para>
		/// </summary>
		/// <java-name>
		/// clearSelection
		/// </java-name>
		[Register ("clearSelection", "()V", "GetClearSelectionHandler")]
		public virtual unsafe void ClearSelection ()
		{
			const string __id = "clearSelection.()V";
			// Takes no arguments and returns nothing; any work happens in the Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static Delegate cb_hitTest_FF;
#pragma warning disable 0169
		static Delegate GetHitTest_FFHandler ()
		{
			if (cb_hitTest_FF == null)
				cb_hitTest_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, int>) n_HitTest_FF);
			return cb_hitTest_FF;
		}

		static int n_HitTest_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The two coordinates from Java reach the managed HitTest unchanged, and its int
			// result goes straight back.
			return __this.HitTest (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <java-name>
		/// hitTest
		/// </java-name>
		[Register ("hitTest", "(FF)I", "GetHitTest_FFHandler")]
		public virtual unsafe int HitTest (float p0, float p1)
		{
			const string __id = "hitTest.(FF)I";
			// The argument block lives on the stack only for this call, and its two slots must
			// follow the (FF) order of the JNI signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}
#pragma warning restore 0169

		static Delegate cb_populateSelectionResult;
#pragma warning disable 0169
		static Delegate GetPopulateSelectionResultHandler ()
		{
			if (cb_populateSelectionResult == null)
				cb_populateSelectionResult = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PopulateSelectionResult);
			return cb_populateSelectionResult;
		}

		static void n_PopulateSelectionResult (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a managed override of the protected PopulateSelectionResult run when Java asks
			// for the selection result.
			__this.PopulateSelectionResult ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para><para> * Populates text selection result given the current selection. </para></para>
		/// </summary>
		/// <java-name>
		/// populateSelectionResult
		/// </java-name>
		[Register ("populateSelectionResult", "()V", "GetPopulateSelectionResultHandler")]
		protected virtual unsafe void PopulateSelectionResult ()
		{
			const string __id = "populateSelectionResult.()V";
			// The method is protected, so outside Java it is reached only from subclasses.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static Delegate cb_resetSelection;
#pragma warning disable 0169
		static Delegate GetResetSelectionHandler ()
		{
			if (cb_resetSelection == null)
				cb_resetSelection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetSelection);
			return cb_resetSelection;
		}

		static void n_ResetSelection (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed ResetSelection, so a subclass override replaces the Java behaviour
			// for calls coming from Java.
			__this.ResetSelection ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para><para> * Resets text selection. </para></para>
		/// </summary>
		/// <java-name>
		/// resetSelection
		/// </java-name>
		[Register ("resetSelection", "()V", "GetResetSelectionHandler")]
		public virtual unsafe void ResetSelection ()
		{
			const string __id = "resetSelection.()V";
			// Calls the Java reset; the managed wrapper keeps no selection state of its own to
			// clear.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		static Delegate cb_selectText_FFFFZZ;
#pragma warning disable 0169
		static Delegate GetSelectText_FFFFZZHandler ()
		{
			if (cb_selectText_FFFFZZ == null)
				cb_selectText_FFFFZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float, bool, bool>) n_SelectText_FFFFZZ);
			return cb_selectText_FFFFZZ;
		}

		static void n_SelectText_FFFFZZ (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3, bool p4, bool p5)
		{
			pdftron.PDF.Tools.TextSelect __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSelect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The six values keep their order from Java: four floats, then the two booleans.
			__this.SelectText (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// <para><para> * Selects text given two points and a boolean value indicating whether we want to select words or not. </para></para>
		/// </summary>
		/// <java-name>
		/// selectText
		/// </java-name>
		[Register ("selectText", "(FFFFZZ)V", "GetSelectText_FFFFZZHandler")]
		protected virtual unsafe void SelectText (float p0, float p1, float p2, float p3, bool p4, bool p5)
		{
			const string __id = "selectText.(FFFFZZ)V";
			// Six slots in the order of the (FFFFZZ) signature: four floats first, then two
			// booleans. Swapping slots would hand values to the wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextSelect']/field[@name='mIsNightMode']"
		[Register ("mIsNightMode")]
		protected bool MIsNightMode {
			get {
				// Reads the Java field on every access by name and JNI type code (Z is boolean);
				// nothing is cached here, so the value is always the Java object's current one.
				return _members.InstanceFields.GetBooleanValue ("mIsNightMode.Z", this);
			}
			set {
				// Writes straight into the Java field, so the Java tool sees the new value on its
				// next use.
				_members.InstanceFields.SetValue ("mIsNightMode.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextSelect']/field[@name='mIsRightToLeft']"
		[Register ("mIsRightToLeft")]
		protected bool MIsRightToLeft {
			get {
				// Live read of the boolean Java field, with no managed copy kept.
				return _members.InstanceFields.GetBooleanValue ("mIsRightToLeft.Z", this);
			}
			set {
				// Writes the Java field directly; the managed object keeps no copy.
				_members.InstanceFields.SetValue ("mIsRightToLeft.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextSelect']/field[@name='mTSWidgetRadius']"
		[Register ("mTSWidgetRadius")]
		protected float MTSWidgetRadius {
			get {
				// F is the JNI code for float, so the value is read as a single-precision number
				// from the Java field.
				return _members.InstanceFields.GetSingleValue ("mTSWidgetRadius.F", this);
			}
			set {
				// Stores into the Java float field on each set; no bounds are checked on this
				// side.
				_members.InstanceFields.SetValue ("mTSWidgetRadius.F", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='TextSelect']/field[@name='mTSWidgetThickness']"
		[Register ("mTSWidgetThickness")]
		protected float MTSWidgetThickness {
			get {
				// Live read of the Java float field, done as a JNI round trip on every access.
				return _members.InstanceFields.GetSingleValue ("mTSWidgetThickness.F", this);
			}
			set {
				// Writes the Java float field directly, with no managed copy kept.
				_members.InstanceFields.SetValue ("mTSWidgetThickness.F", this, value);
			}
		}
		/// <summary>
		/// JNI handle of the Java class; it hides the base class's own class_ref so this class
		/// reports its own Java class.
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
		/// ThresholdClass and ThresholdType tell the base object where this binding's own Java
		/// class ends, which it uses to choose between virtual and non-virtual calls for managed
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the new wrapper takes
		/// ownership of the given reference.
		/// </summary>
		protected TextSelect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-class table of Java methods and fields, keyed by the JNI class name; every id string
		/// used above is looked up through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextSelect", typeof (TextSelect));

		/// <summary>
		/// <para>Constructor</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextSelect (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java itself built the object and activated this
			// managed peer, so no second Java instance may be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view is passed to the Java constructor as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance allocates the Java object for the runtime type, so a managed
			// subclass gets its own Java class. SetHandle takes over the returned local reference
			// before FinishCreateInstance runs the Java constructor with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Only p0's raw handle went to Java, so its managed wrapper must stay alive until the
			// constructor call has returned.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// <para>The selecting widget. </para>
		/// </summary>
		/// <java-name>
		/// com/pdftron/pdf/tools/TextSelect$SelWidget
		/// </java-name>
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextSelect$SelWidget", DoNotGenerateAcw=true)]
		public class SelWidget : global::Java.Lang.Object {
			/// <summary>
			/// SelWidget wraps the nested Java class and carries only peer plumbing. Its one
			/// constructor takes an existing handle, so instances come from Java objects that
			/// already exist.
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
			/// Marks the nested Java class as the dispatch boundary for any managed subclass of
			/// SelWidget.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java SelWidget; transfer decides whether the wrapper owns the
			/// reference.
			/// </summary>
			protected SelWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Lookup table for the nested Java class, keyed by its JNI name with the $ separator.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextSelect$SelWidget", typeof (SelWidget));
		}
	}
}
