/*
 * Connects Java class names from five Java packages to the managed types that stand for them, so
 * that the Android runtime can find a managed type when a Java object crosses into .NET.
 * RegisterPackages hands the runtime a list of package names and a list of per-package lookup
 * functions. Each lookup function builds its "javaName:managedName" table the first time it is
 * called, then passes it to Lookup, which resolves the matching entry to a Type. The second
 * namespace holds Doc, a managed peer that reaches a Java class's "impl" field, its "__GetHandle"
 * method and its no-argument constructor through JNI.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

			/// <summary>
			/// The two arrays are paired by index: the converter at position i must handle the
			/// package name at position i. Adding, removing or reordering a package in one array
			/// without the same change in the other sends lookups to the wrong table.
			/// </summary>
			public static void RegisterPackages ()
			{
				global::Java.Interop.TypeManager.RegisterPackages (
						new string[]{
							"com/pdftron/filters",
							"com/pdftron/helpers",
							"com/pdftron/pdf",
							"com/pdftron/pdf/annots",
							"com/pdftron/sdf"
						},
						new global::System.Converter <string, global::System.Type> [] {
							lookup_com_pdftron_filters_package,
							lookup_com_pdftron_helpers_package,
							lookup_com_pdftron_pdf_package,
							lookup_com_pdftron_pdf_annots_package,
							lookup_com_pdftron_sdf_package
						}
				);
			}

			/// <summary>
			/// Cache for the filters table, null until the first lookup in that package. The other
			/// per-package fields below work the same way.
			/// </summary>
			static string[] package_com_pdftron_filters_mappings;

			/// <summary>
			/// Returns null when the table has no entry for the Java type, or when Type.GetType
			/// cannot resolve the managed name that the entry gives. Type.GetType(string) returns
			/// null rather than throwing when the type is not found, so callers get null in both
			/// cases.
			/// </summary>
			static global::System.Type Lookup (string[] mappings, string javaType)
			{
				var s = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
				if (s == null)
					return null;

				return global::System.Type.GetType (s);
			}

			static global::System.Type lookup_com_pdftron_filters_package (string klass)
			{
				// The null-coalescing assignment fills the cache field on the first call and
				// reuses the same array on later calls. Each entry pairs a Java name with a
				// managed name, separated by a colon. A '$' marks a nested Java class, as in
				// CustomFilter$CustomFilterCallback.
				return Lookup (package_com_pdftron_filters_mappings ?? (package_com_pdftron_filters_mappings = new string[] {
						"com/pdftron/filters/CustomFilter:ixratra.Filters.CustomFilter",
						"com/pdftron/filters/CustomFilter$CustomFilterCallback:ixratra.Filters.CustomFilter/CustomFilterCallback",
						"com/pdftron/filters/FileDescriptorFilter:ixratra.Filters.FileDescriptorFilter",
						"com/pdftron/filters/FileDescriptorFilterManager:ixratra.Filters.FileDescriptorFilterManager",
						"com/pdftron/filters/FileDescriptorReadOnlyFilter:ixratra.Filters.FileDescriptorReadOnlyFilter",
						"com/pdftron/filters/Filter:ixratra.Filters.Filter",
						"com/pdftron/filters/SecondaryFileFilter:ixratra.Filters.SecondaryFileFilter",
						"com/pdftron/filters/ZStandardCompressor:ixratra.Filters.ZStandardCompressor",
				}), klass);
			}

			static string[] package_com_pdftron_helpers_mappings;

			static global::System.Type lookup_com_pdftron_helpers_package (string klass)
			{
				return Lookup (package_com_pdftron_helpers_mappings ?? (package_com_pdftron_helpers_mappings = new string[] {
						"com/pdftron/helpers/BitmapHelper:ixratra.Helpers.BitmapHelper",
						"com/pdftron/helpers/BitmapHelper$CustomBitmap:ixratra.Helpers.BitmapHelper/CustomBitmap",
						"com/pdftron/helpers/DoubleRectangle2D:ixratra.Helpers.DoubleRectangle2D",
						"com/pdftron/helpers/Graphics:ixratra.Helpers.Graphics",
				}), klass);
			}

			static string[] package_com_pdftron_pdf_mappings;

			static global::System.Type lookup_com_pdftron_pdf_package (string klass)
			{
				// Some managed names differ from their Java names, for example
				// PDFViewCtrl$OverPrintMode maps to PDFViewCtrl/OverprintPreviewModes. Lookups
				// must follow the table as written, not the Java names.
				return Lookup (package_com_pdftron_pdf_mappings ?? (package_com_pdftron_pdf_mappings = new string[] {
						"com/pdftron/pdf/Action:ixratra.PDF.Action",
						"com/pdftron/pdf/ActionParameter:ixratra.PDF.ActionParameter",
						"com/pdftron/pdf/AnalyticsHandlerCallback:ixratra.PDF.AnalyticsHandlerCallback",
						"com/pdftron/pdf/Annot:ixratra.PDF.Annot",
						"com/pdftron/pdf/Annot$BorderStyle:ixratra.PDF.Annot/BorderStyle",
						"com/pdftron/pdf/AssertHandlerCallback:ixratra.PDF.AssertHandlerCallback",
						"com/pdftron/pdf/BlackBoxContext:ixratra.PDF.BlackBoxContext",
						"com/pdftron/pdf/Bookmark:ixratra.PDF.Bookmark",
						"com/pdftron/pdf/CancelFlag:ixratra.PDF.CancelFlag",
						"com/pdftron/pdf/ColorPt:ixratra.PDF.ColorPt",
						"com/pdftron/pdf/CubicCurveBuilder:ixratra.PDF.CubicCurveBuilder",
						"com/pdftron/pdf/DocumentConversion:ixratra.PDF.DocumentConversion",
						"com/pdftron/pdf/DocumentPreviewCache:ixratra.PDF.DocumentPreviewCache",
						"com/pdftron/pdf/ExternalAnnotManager:ixratra.PDF.ExternalAnnotManager",
						"com/pdftron/pdf/Highlights:ixratra.PDF.Highlights",
						"com/pdftron/pdf/KeyStrokeActionResult:ixratra.PDF.KeyStrokeActionResult",
						"com/pdftron/pdf/KeyStrokeEventData:ixratra.PDF.KeyStrokeEventData",
						"com/pdftron/pdf/LogMessageHandlerCallback:ixratra.PDF.LogMessageHandlerCallback",
						"com/pdftron/pdf/Page:ixratra.PDF.Page",
						"com/pdftron/pdf/PDFDoc:ixratra.PDF.PDFDoc",
						"com/pdftron/pdf/PDFDoc$ActionTriggerMode:ixratra.PDF.PDFDoc/ActionTriggerMode",
						"com/pdftron/pdf/PDFDoc$FlattenMode:ixratra.PDF.PDFDoc/FlattenMode",
						"com/pdftron/pdf/PDFDoc$InsertBookmarkMode:ixratra.PDF.PDFDoc/InsertBookmarkMode",
						"com/pdftron/pdf/PDFDocGenerator:ixratra.PDF.PDFDocGenerator",
						"com/pdftron/pdf/PDFDocWithoutOwnership:ixratra.PDF.PDFDocWithoutOwnership",
						"com/pdftron/pdf/PDFNet:ixratra.PDF.PDFNet",
						"com/pdftron/pdf/PDFNetInternalTools:ixratra.PDF.PDFNetInternalTools",
						"com/pdftron/pdf/PDFViewCtrl:ixratra.PDF.PDFViewCtrl",
						"com/pdftron/pdf/PDFViewCtrl$ConversionState:ixratra.PDF.PDFViewCtrl/ConversionState",
						"com/pdftron/pdf/PDFViewCtrl$DownloadState:ixratra.PDF.PDFViewCtrl/DownloadState",
						"com/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions:ixratra.PDF.PDFViewCtrl/HTTPRequestOptions",
						"com/pdftron/pdf/PDFViewCtrl$LinkInfo:ixratra.PDF.PDFViewCtrl/LinkInfo",
						"com/pdftron/pdf/PDFViewCtrl$OverPrintMode:ixratra.PDF.PDFViewCtrl/OverprintPreviewModes",
						"com/pdftron/pdf/PDFViewCtrl$PageChangeState:ixratra.PDF.PDFViewCtrl/PageChangeState",
						"com/pdftron/pdf/PDFViewCtrl$PagePresentationMode:ixratra.PDF.PDFViewCtrl/PagePresentationModes",
						"com/pdftron/pdf/PDFViewCtrl$PageViewMode:ixratra.PDF.PDFViewCtrl/PageViewModes",
						"com/pdftron/pdf/PDFViewCtrl$PriorEventMode:ixratra.PDF.PDFViewCtrl/PriorEventType",
						"com/pdftron/pdf/PDFViewCtrl$PrivateDownloader:ixratra.PDF.PDFViewCtrl/PrivateDownloader",
						"com/pdftron/pdf/PDFViewCtrl$RenderCallback:ixratra.PDF.PDFViewCtrl/RenderCallback",
						"com/pdftron/pdf/PDFViewCtrl$Selection:ixratra.PDF.PDFViewCtrl/Selection",
						"com/pdftron/pdf/PDFViewCtrl$TextSearchResult:ixratra.PDF.PDFViewCtrl/TextSearchResults",
						"com/pdftron/pdf/PDFViewCtrl$TextSelectionMode:ixratra.PDF.PDFViewCtrl/TextSelectionModes",
						"com/pdftron/pdf/PDFViewCtrl$ZoomLimitMode:ixratra.PDF.PDFViewCtrl/ZoomLimitModes",
						"com/pdftron/pdf/Point:ixratra.PDF.Point",
						"com/pdftron/pdf/PreviewHandler:ixratra.PDF.PreviewHandler",
						"com/pdftron/pdf/Print:ixratra.PDF.Print",
						"com/pdftron/pdf/Print$Compat:ixratra.PDF.Print/Compat",
						"com/pdftron/pdf/Rect:ixratra.PDF.Rect",
						"com/pdftron/pdf/ReflowProcessor:ixratra.PDF.ReflowProcessor",
						"com/pdftron/pdf/RequestHandler:ixratra.PDF.RequestHandler",
						"com/pdftron/pdf/RequestHandler$JobRequestResult:ixratra.PDF.RequestHandler/JobRequestResult",
						"com/pdftron/pdf/TempDoc:ixratra.PDF.TempDoc",
						"com/pdftron/pdf/Text2PDFOptions:ixratra.PDF.Text2PDFOptions",
						"com/pdftron/pdf/TextSearch:ixratra.PDF.TextSearch",
						"com/pdftron/pdf/TextSearchResult:ixratra.PDF.TextSearchResult",
						"com/pdftron/pdf/ViewChangeCollection:ixratra.PDF.ViewChangeCollection",
						"com/pdftron/pdf/WebFontDownloader:ixratra.PDF.WebFontDownloader",
						"com/pdftron/pdf/WordToPDFOptions:ixratra.PDF.WordToPDFOptions",
				}), klass);
			}

			static string[] package_com_pdftron_pdf_annots_mappings;

			static global::System.Type lookup_com_pdftron_pdf_annots_package (string klass)
			{
				return Lookup (package_com_pdftron_pdf_annots_mappings ?? (package_com_pdftron_pdf_annots_mappings = new string[] {
						"com/pdftron/pdf/annots/Caret:ixratra.PDF.Annots.Caret",
						"com/pdftron/pdf/annots/Circle:ixratra.PDF.Annots.Circle",
						"com/pdftron/pdf/annots/FileAttachment:ixratra.PDF.Annots.FileAttachment",
						"com/pdftron/pdf/annots/FreeText:ixratra.PDF.Annots.FreeText",
						"com/pdftron/pdf/annots/Highlight:ixratra.PDF.Annots.Highlight",
						"com/pdftron/pdf/annots/Ink:ixratra.PDF.Annots.Ink",
						"com/pdftron/pdf/annots/Ink$BlendMode:ixratra.PDF.Annots.Ink/BlendMode",
						"com/pdftron/pdf/annots/Line:ixratra.PDF.Annots.Line",
						"com/pdftron/pdf/annots/Link:ixratra.PDF.Annots.Link",
						"com/pdftron/pdf/annots/Markup:ixratra.PDF.Annots.Markup",
						"com/pdftron/pdf/annots/Movie:ixratra.PDF.Annots.Movie",
						"com/pdftron/pdf/annots/Polygon:ixratra.PDF.Annots.Polygon",
						"com/pdftron/pdf/annots/PolyLine:ixratra.PDF.Annots.PolyLine",
						"com/pdftron/pdf/annots/Popup:ixratra.PDF.Annots.Popup",
						"com/pdftron/pdf/annots/Redaction:ixratra.PDF.Annots.Redaction",
						"com/pdftron/pdf/annots/RubberStamp:ixratra.PDF.Annots.RubberStamp",
						"com/pdftron/pdf/annots/Screen:ixratra.PDF.Annots.Screen",
						"com/pdftron/pdf/annots/Sound:ixratra.PDF.Annots.Sound",
						"com/pdftron/pdf/annots/Square:ixratra.PDF.Annots.Square",
						"com/pdftron/pdf/annots/Squiggly:ixratra.PDF.Annots.Squiggly",
						"com/pdftron/pdf/annots/StrikeOut:ixratra.PDF.Annots.StrikeOut",
						"com/pdftron/pdf/annots/Text:ixratra.PDF.Annots.Text",
						"com/pdftron/pdf/annots/TextMarkup:ixratra.PDF.Annots.TextMarkup",
						"com/pdftron/pdf/annots/Underline:ixratra.PDF.Annots.Underline",
						"com/pdftron/pdf/annots/Watermark:ixratra.PDF.Annots.Watermark",
						"com/pdftron/pdf/annots/Widget:ixratra.PDF.Annots.Widget",
				}), klass);
			}

			static string[] package_com_pdftron_sdf_mappings;

			static global::System.Type lookup_com_pdftron_sdf_package (string klass)
			{
				return Lookup (package_com_pdftron_sdf_mappings ?? (package_com_pdftron_sdf_mappings = new string[] {
						"com/pdftron/sdf/Doc:ixratra.SDF.Doc",
						"com/pdftron/sdf/SDFDoc:ixratra.SDF.SDFDoc",
						"com/pdftron/sdf/SDFDoc$SaveMode:ixratra.SDF.SDFDoc/SaveMode",
				}), klass);
			}
	}
}

namespace ixratra.SDF {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type. The Java
	/// class "com/pdftron/sdf/Doc" must already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/sdf/Doc", DoNotGenerateAcw=true)]
	public class Doc : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI metadata for the Java class. All field access, method calls and construction
		/// below go through this one instance.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/sdf/Doc", typeof (Doc));
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that ThresholdClass
		/// returns.
		/// </summary>
		internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Doc (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the native callback, created lazily by Get__GetHandleHandler.
		/// </summary>
		static Delegate cb___GetHandle;
		[global::Android.Runtime.Register ("impl")]
		protected long Impl {
			// "impl.J" names the Java instance field "impl" with JNI signature J, a 64-bit long.
			// It is read and written directly on the Java object, not stored in managed memory.
			get { return _members.InstanceFields.GetInt64Value ("impl.J", this); }
			set { _members.InstanceFields.SetValue ("impl.J", this, value); }
		}

#pragma warning disable 0169
		/// <summary>
		/// This handler name is given in the Register attribute on __GetHandle. It creates the
		/// delegate wrapping n___GetHandle once and returns the same instance on every later call.
		/// </summary>
		static Delegate Get__GetHandleHandler ()
		{
			if (cb___GetHandle == null)
				cb___GetHandle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n___GetHandle);
			return cb___GetHandle;
		}

		/// <summary>
		/// Entry point used when Java calls __GetHandle on an object with a managed peer. It wraps
		/// the incoming reference with DoNotTransfer, so the managed wrapper does not take
		/// ownership of the caller's JNI reference. It then calls the virtual __GetHandle, which
		/// lets a managed override take effect.
		/// </summary>
		static long n___GetHandle (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Doc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).__GetHandle ();
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle ()
		{
			// Calls the Java method "__GetHandle" with signature ()J and returns its long result.
			// The null argument means no JNI arguments are passed.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("__GetHandle.()J", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Doc () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set when the Java object was created first and this managed
			// peer is being attached to it. In that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// The runtime type is passed, not typeof(Doc), so a managed subclass is created for
			// its own Java class. StartCreateInstance allocates the Java object, SetHandle takes
			// ownership of the returned local reference, and FinishCreateInstance runs the Java
			// "()V" constructor. The steps must stay in this order, because FinishCreateInstance
			// needs the handle that SetHandle stores.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
