/*
 * Exposes the two constants of the nested Java enum Eraser$EraserType to managed code, one
 * read-only property per constant. Each property reads the Java static field through the shared
 * _members table on every access and wraps the returned reference in a managed peer. The remaining
 * members report that same Java class and managed type to the runtime, so calls and type checks
 * resolve against it.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Tools {
	public partial class Eraser {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser.EraserType']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/Eraser$EraserType", DoNotGenerateAcw=true)]
		public sealed partial class EraserType : global::Java.Lang.Enum {

			/// <summary>
			/// Binds this wrapper to the Java class by its JNI name; both static field reads and
			/// the class handle below go through this one table.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Eraser$EraserType", typeof (EraserType));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser.EraserType']/field[@name='ANNOTATION_ERASER']"
			[Register ("ANNOTATION_ERASER")]
			public static global::pdftron.PDF.Tools.Eraser.EraserType AnnotationEraser {
				get {
					const string __id = "ANNOTATION_ERASER.Lcom/pdftron/pdf/tools/Eraser$EraserType;";
					var __g = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the local reference from the field read over to the
					// wrapper, which releases it, so reading the property in a loop does not pile
					// up local references.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser.EraserType> (__g.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser.EraserType']/field[@name='INK_ERASER']"
			[Register ("INK_ERASER")]
			public static global::pdftron.PDF.Tools.Eraser.EraserType InkEraser {
				get {
					const string __id = "INK_ERASER.Lcom/pdftron/pdf/tools/Eraser$EraserType;";
					var __g = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser.EraserType> (__g.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Used by the runtime to wrap an existing Java enum instance; transfer says whether
			/// the wrapper takes over the reference.
			/// </summary>
			internal EraserType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
