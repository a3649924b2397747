using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	/// Registered under the same Java class as the abstract type, so a Java object of an unbound
	/// subclass can be wrapped through this concrete type.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/SimpleTapShapeCreate", DoNotGenerateAcw=true)]
	internal class SimpleTapShapeCreateInvoker : SimpleTapShapeCreate {

		public SimpleTapShapeCreateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Bound to the invoker type, but the Java class name must still match the abstract base.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/SimpleTapShapeCreate", typeof (SimpleTapShapeCreateInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <java-name>
		/// addAnnotation ()V
		/// </java-name>
		[Register ("addAnnotation", "()V", "GetAddAnnotationHandler")]
		public override void AddAnnotation ()
		{
			const string __id = "addAnnotation.()V";
			try {
				// Abstract dispatch always goes to the Java object's own implementation; a managed
				// override is never looked for.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// <para>getCreateAnnotType defines by which mode user wishes this tool to create, For example to select to create a <c> Annot#e_Circle </c> , or to create a <c> Annot#e_FreeText </c> . </para>
		/// </summary>
		/// <returns>
		/// <para>Defines an annotation to be created by this tool, as per <c> Annot#e_Ordinary </c> </para>
		/// </returns>
		/// <java-name>
		/// getCreateAnnotType ()I
		/// </java-name>
		public override int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";
				try {
					// The value comes from whatever Java subclass backs this object.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>This tool's unique mode (such as <c> ToolManager.ToolMode#CUSTOM </c> , <c> ToolManager.ToolMode #ANNOT_EDIT </c> ). </para>
		/// </summary>
		/// <returns>
		/// <para>the unique tool mode representing this tool </para>
		/// </returns>
		/// <java-name>
		/// getToolMode ()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;
		/// </java-name>
		public override global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The returned local reference is owned by the wrapper; a zero handle becomes
					// null.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The document and rectangle are passed as borrowed handles; null arguments become
				// zero handles.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the arguments reachable until the Java call returns, so their handles are
				// not released while Java is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}
}
