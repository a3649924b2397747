/*
 * Binds the concrete Java tool com/pdftron/pdf/tools/SoundCreate, a subclass of
 * SimpleTapShapeCreate, so it can be created, called and further subclassed from C#. Its own
 * _members table hides the parent's, so every JNI lookup here resolves on SoundCreate. It
 * overrides the annotation type, tool mode, addAnnotation and createMarkup members. Each override
 * forwards to the Java implementation through a virtual JNI call. Each also has a static n_
 * callback and a lazily built delegate, so a call made from Java reaches a C# subclass's override.
 * The constructor builds the Java object from a PDFViewCtrl, and two constants mirror Java static
 * fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	/// <para>Sound tool is used to create a <c> com.pdftron.pdf.annots.Sound </c> annotation on the selected page.</para>
	/// </summary>
	/// <java-name>
	/// com/pdftron/pdf/tools/SoundCreate
	/// </java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/SoundCreate", DoNotGenerateAcw=true)]
	public class SoundCreate : global::pdftron.PDF.Tools.SimpleTapShapeCreate {
		/// <summary>
		/// The class handle comes from this type's own table, not the parent's. Lookups through
		/// SoundCreate therefore find members declared on SoundCreate.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited helpers that read JniPeerMembers resolve against SoundCreate's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides SimpleTapShapeCreate._members. Without it, the ids below would be looked up on the
		/// parent Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/SoundCreate", typeof (SoundCreate));

		/// <summary>
		/// Wraps an existing Java SoundCreate object. The transfer value tells whether the peer
		/// takes over the JNI reference.
		/// </summary>
		protected SoundCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
		/// <summary>
		/// Created once on first request and reused afterwards. Its name appears in the Register
		/// attribute on the CreateAnnotType getter.
		/// </summary>
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Called from Java's getCreateAnnotType. It finds the managed peer for the Java object and
		/// returns the int from its CreateAnnotType, which may be a C# override.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.SoundCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SoundCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CreateAnnotType;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>getCreateAnnotType defines by which mode user wishes this tool to create, For example to select to create a <c> Annot#e_Circle </c> , or to create a <c> Annot#e_FreeText </c> . </para>
		/// </summary>
		/// <returns>
		/// <para>Defines an annotation to be created by this tool, as per <c> Annot#e_Ordinary </c> </para>
		/// </returns>
		/// <java-name>
		/// getCreateAnnotType ()I
		/// </java-name>
		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";

				try {
					// A virtual call, so Java's implementation supplies the annotation type number
					// unless a subclass overrides it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getToolMode;
#pragma warning disable 0169
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// Converts the managed tool mode into a local JNI reference, the form Java expects for a
		/// returned object.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.SoundCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SoundCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ToolMode);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>This tool's unique mode (such as <c> ToolManager.ToolMode#CUSTOM </c> , <c> ToolManager.ToolMode #ANNOT_EDIT </c> ). </para>
		/// </summary>
		/// <returns>
		/// <para>the unique tool mode representing this tool </para>
		/// </returns>
		/// <java-name>
		/// getToolMode ()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;
		/// </java-name>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java object as IToolModeBase and takes over the local
					// reference. A null result gives null.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_addAnnotation;
#pragma warning disable 0169
		/// <summary>
		/// Hides the parent's handler of the same name, so registration for SoundCreate uses this
		/// delegate and this n_AddAnnotation.
		/// </summary>
		static Delegate GetAddAnnotationHandler ()
		{
			if (cb_addAnnotation == null)
				cb_addAnnotation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddAnnotation);
			return cb_addAnnotation;
		}

		/// <summary>
		/// Entry point from Java's addAnnotation. It dispatches to the managed AddAnnotation, which
		/// a C# subclass can override.
		/// </summary>
		static void n_AddAnnotation (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.SoundCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SoundCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddAnnotation ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// addAnnotation ()V
		/// </java-name>
		[Register ("addAnnotation", "()V", "GetAddAnnotationHandler")]
		public override void AddAnnotation ()
		{
			const string __id = "addAnnotation.()V";

			try {
				// Calls Java's addAnnotation with no arguments (null argument pointer). The
				// virtual call runs the Java SoundCreate implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the createMarkup callback delegate once, for use when a C# subclass overrides
		/// CreateMarkup.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Called from Java with a document and a rectangle. It wraps both without taking ownership
		/// and passes them to CreateMarkup. The resulting Annot is turned into a local JNI
		/// reference for Java.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.SoundCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SoundCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// createMarkup (Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;
		/// </java-name>
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			// The id names createMarkup with its PDFDoc and Rect parameters and its Annot return
			// type. It must match Java exactly.
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null PDFDoc or Rect goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned Annot reference to the new wrapper, which
				// then owns its release.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 and p1 reachable until the Java call has returned. Otherwise a
				// collection during the call could let their finalizers release the Java objects
				// whose handles sit in __args.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='SoundCreate']/constructor[@name='SoundCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe SoundCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound. Java may have made the object
			// itself and only needed a managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// Start creates the Java object, SetHandle binds it and takes over its local
			// reference, and Finish completes construction. This order is needed because Finish
			// works on the bound peer.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			} finally {
				// Keeps the PDFViewCtrl wrapper alive until the Java constructor has used its
				// handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='SoundCreate']/field[@name='SAMPLE_RATE']"
		[Register ("SAMPLE_RATE")]
		public const int SampleRate = (int) 22050;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='SoundCreate']/field[@name='SOUND_ICON']"
		[Register ("SOUND_ICON")]
		public const string SoundIcon = (string) "sound";
	}
}
