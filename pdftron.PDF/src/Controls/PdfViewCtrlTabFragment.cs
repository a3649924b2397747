/*
 * Exposes a Java Android fragment to C#, and every member crosses JNI instead of keeping state in
 * C#. Protected properties read and write the Java object's instance fields by name, so values are
 * shared with Java code, and a direct field write skips any logic a Java setter might run. Object
 * and string accesses manage JNI local references: getters hand the returned reference to a
 * wrapper or copy that takes ownership, and setters make a temporary reference and delete it in a
 * finally block. Each public virtual property calls its Java method, and its Register attribute
 * names a static handler factory. That factory lazily caches a delegate to an n_ method, which
 * Java calls to reach the managed peer and run its C# property, so a C# subclass can override the
 * Java behaviour. The class also declares the viewer control's download, load, page, rendering and
 * conversion listener interfaces and several ToolManager listener interfaces.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, NativeReflowControl.IOnReflowTapListener, NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mSearchOverlay']"
		[Register ("mSearchOverlay")]
		protected global::pdftron.PDF.Controls.NativeFindTextOverlay MSearchOverlay {
			// Looks up the Java field by its name plus JNI type descriptor, then wraps the local
			// reference it gets back. TransferLocalRef gives that reference to the wrapper, so the
			// getter frees nothing itself. The descriptor names the Java type FindTextOverlay and
			// must match the Java declaration exactly, or the field lookup fails at run time. The
			// managed wrapper type can still carry a different name.
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (_members.InstanceFields.GetObjectValue ("mSearchOverlay.Lcom/pdftron/pdf/controls/FindTextOverlay;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// ToLocalJniHandle creates a fresh local reference to the value's Java object. The
				// field then stores the Java object itself, not this temporary reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mSearchOverlay.Lcom/pdftron/pdf/controls/FindTextOverlay;", this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally releases the local reference even when SetValue throws.
					// JNI local references come from a limited table, so a setter called many
					// times in a loop without this would keep filling it.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mSelectedAnnot']"
		[Register ("mSelectedAnnot")]
		protected global::ixratra.PDF.Annot MSelectedAnnot {
			// The descriptor, not the managed namespace of the Annot wrapper, decides which Java
			// field and type are read. The two are allowed to differ.
			get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (_members.InstanceFields.GetObjectValue ("mSelectedAnnot.Lcom/pdftron/pdf/Annot;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mSelectedAnnot.Lcom/pdftron/pdf/Annot;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mShouldNotifyWhenConversionFinishes']"
		[Register ("mShouldNotifyWhenConversionFinishes")]
		protected bool MShouldNotifyWhenConversionFinishes {
			// Primitive fields need no reference handling. Z is the JNI descriptor for a Java
			// boolean, which is read or written by value on each access, and nothing is cached in
			// C#.
			get { return _members.InstanceFields.GetBooleanValue ("mShouldNotifyWhenConversionFinishes.Z", this); }
			set { _members.InstanceFields.SetValue ("mShouldNotifyWhenConversionFinishes.Z", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mSpinnerSize']"
		[Register ("mSpinnerSize")]
		protected int MSpinnerSize {
			get { return _members.InstanceFields.GetInt32Value ("mSpinnerSize.I", this); }
			set { _members.InstanceFields.SetValue ("mSpinnerSize.I", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mStubPDFViewCtrl']"
		[Register ("mStubPDFViewCtrl")]
		protected global::Android.Views.View MStubPDFViewCtrl {
			// GetObject reuses an existing managed peer for the View when there is one, or creates
			// a wrapper. Because the lookup runs on every get, a value that Java code assigns is
			// visible here at once.
			get { return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceFields.GetObjectValue ("mStubPDFViewCtrl.Landroid/view/View;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mStubPDFViewCtrl.Landroid/view/View;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mTabConversionTempPath']"
		[Register ("mTabConversionTempPath")]
		protected string MTabConversionTempPath {
			// GetString copies the Java string into a new managed string. With TransferLocalRef it
			// also frees the local reference it was given.
			get { return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mTabConversionTempPath.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// A C# string is not a Java object, so it goes through NewString rather than
				// ToLocalJniHandle. The result is again a local reference that the finally block
				// must free.
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mTabConversionTempPath.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mTabListener']"
		[Register ("mTabListener")]
		protected global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener MTabListener {
			// The $ in the descriptor is the JNI spelling of a nested Java type, so this field's
			// type is the TabListener interface declared inside the Java fragment class. A managed
			// listener assigned here needs a Java peer, because ToLocalJniHandle passes that
			// peer's reference into the field.
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (_members.InstanceFields.GetObjectValue ("mTabListener.Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTabListener.Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mTabSource']"
		[Register ("mTabSource")]
		protected int MTabSource {
			// Stored as a raw Java int. The meaning of each value belongs to the Java class, and
			// this property applies no check of its own.
			get { return _members.InstanceFields.GetInt32Value ("mTabSource.I", this); }
			set { _members.InstanceFields.SetValue ("mTabSource.I", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mTabTag']"
		[Register ("mTabTag")]
		protected string MTabTag {
			// Each get builds a new managed string, so two reads can be different objects even
			// when the Java field is unchanged. Compare tags with string equality, not
			// ReferenceEquals.
			get { return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mTabTag.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mTabTag.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mTabTitle']"
		[Register ("mTabTitle")]
		protected string MTabTitle {
			get { return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mTabTitle.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mTabTitle.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mToolManager']"
		[Register ("mToolManager")]
		protected global::pdftron.PDF.Tools.ToolManager MToolManager {
			// Writes the raw field only. Nothing here registers or unregisters this fragment as
			// one of the ToolManager listener interfaces it declares, so any listener wiring tied
			// to the old manager stays as it was.
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (_members.InstanceFields.GetObjectValue ("mToolManager.Lcom/pdftron/pdf/tools/ToolManager;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mToolManager.Lcom/pdftron/pdf/tools/ToolManager;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mToolbarOpenedFromMouseMovement']"
		[Register ("mToolbarOpenedFromMouseMovement")]
		protected bool MToolbarOpenedFromMouseMovement {
			// A plain boolean field written through JNI. Changing it runs no Java code beyond the
			// field store.
			get { return _members.InstanceFields.GetBooleanValue ("mToolbarOpenedFromMouseMovement.Z", this); }
			set { _members.InstanceFields.SetValue ("mToolbarOpenedFromMouseMovement.Z", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mUniversalConverted']"
		[Register ("mUniversalConverted")]
		protected bool MUniversalConverted {
			// Read fresh from the Java object on each access, so it shows whatever Java code last
			// wrote.
			get { return _members.InstanceFields.GetBooleanValue ("mUniversalConverted.Z", this); }
			set { _members.InstanceFields.SetValue ("mUniversalConverted.Z", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mUniversalDocSpinner']"
		[Register ("mUniversalDocSpinner")]
		protected global::Android.Widget.ProgressBar MUniversalDocSpinner {
			// Same reference pattern as the other view fields: the getter's wrapper owns its
			// reference, and the setter's temporary reference is deleted after the store.
			get { return global::Java.Lang.Object.GetObject<global::Android.Widget.ProgressBar> (_members.InstanceFields.GetObjectValue ("mUniversalDocSpinner.Landroid/widget/ProgressBar;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mUniversalDocSpinner.Landroid/widget/ProgressBar;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mUsedCacheCalled']"
		[Register ("mUsedCacheCalled")]
		protected bool MUsedCacheCalled {
			get { return _members.InstanceFields.GetBooleanValue ("mUsedCacheCalled.Z", this); }
			set { _members.InstanceFields.SetValue ("mUsedCacheCalled.Z", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mViewerConfig']"
		[Register ("mViewerConfig")]
		protected global::pdftron.PDF.Config.ViewerConfig MViewerConfig {
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ViewerConfig> (_members.InstanceFields.GetObjectValue ("mViewerConfig.Lcom/pdftron/pdf/config/ViewerConfig;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mViewerConfig.Lcom/pdftron/pdf/config/ViewerConfig;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mViewerHost']"
		[Register ("mViewerHost")]
		protected global::Android.Views.ViewGroup MViewerHost {
			// The ViewGroup comes back as the existing managed peer when one is registered, so
			// repeated reads can yield the same C# object.
			get { return global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (_members.InstanceFields.GetObjectValue ("mViewerHost.Landroid/view/ViewGroup;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mViewerHost.Landroid/view/ViewGroup;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mWaitingForSetPage']"
		[Register ("mWaitingForSetPage")]
		protected bool MWaitingForSetPage {
			// This flag and MWaitingForSetPageNum below are separate JNI accesses. Reading both
			// takes two calls, so a write from another thread between them can leave the pair out
			// of step.
			get { return _members.InstanceFields.GetBooleanValue ("mWaitingForSetPage.Z", this); }
			set { _members.InstanceFields.SetValue ("mWaitingForSetPage.Z", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mWaitingForSetPageNum']"
		[Register ("mWaitingForSetPageNum")]
		protected int MWaitingForSetPageNum {
			// Raw page number stored in a Java int. No bounds check against the document's page
			// count happens here.
			get { return _members.InstanceFields.GetInt32Value ("mWaitingForSetPageNum.I", this); }
			set { _members.InstanceFields.SetValue ("mWaitingForSetPageNum.I", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='mWasSavedAndClosedShown']"
		[Register ("mWasSavedAndClosedShown")]
		protected bool MWasSavedAndClosedShown {
			get { return _members.InstanceFields.GetBooleanValue ("mWasSavedAndClosedShown.Z", this); }
			set { _members.InstanceFields.SetValue ("mWasSavedAndClosedShown.Z", this, value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='sDebug']"
		[Register ("sDebug")]
		protected static bool SDebug {
			// A static field, read through StaticFields with no instance argument. The value is
			// therefore shared by every instance of the Java class, including instances created
			// from Java.
			get { return _members.StaticFields.GetBooleanValue ("sDebug.Z"); }
			set { _members.StaticFields.SetValue ("sDebug.Z", value); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/field[@name='saveDocumentLock']"
		[Register ("saveDocumentLock")]
		protected global::Java.Lang.Object SaveDocumentLock {
			// Returns a managed peer for the Java lock object. A C# lock statement on that peer
			// takes a CLR monitor, not the Java monitor that Java synchronized blocks use, so the
			// two do not exclude each other.
			get { return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceFields.GetObjectValue ("saveDocumentLock.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("saveDocumentLock.Ljava/lang/Object;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class this type binds. It comes from the same member table that every
		/// field and method access in this class uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the member table to the Java.Lang.Object base, so its JNI helpers resolve names
		/// and signatures against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType below, this tells the base machinery which Java class and managed
		/// type this binding stands for. The runtime can then tell a plain instance apart from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one the runtime surfaces from Java.
		/// transfer states whether this wrapper takes over the given reference. The body stays
		/// empty because the Java object is already constructed.
		/// </summary>
		protected PdfViewCtrlTabFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/constructor[@name='PdfViewCtrlTabFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PdfViewCtrlTabFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this object, so no second
			// Java instance is created. Creating one would leave the first Java object without its
			// managed partner.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a C# subclass get an instance of its own Java counterpart
			// class rather than the base Java class. "()V" selects the no-argument Java
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so
			// callbacks Java makes during construction can already reach this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Handler factory named in the getter's Register attribute, which the runtime calls when
		/// it binds native methods for a managed subclass. The delegate is built on the first call
		/// and reused from the static cache after that.
		/// </summary>
		static Delegate GetGetBookmarkDialogCurrentTabHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so the runtime deals with
			// managed exceptions instead of letting them unwind across the JNI boundary.
			if (cb_getBookmarkDialogCurrentTab == null)
				cb_getBookmarkDialogCurrentTab = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBookmarkDialogCurrentTab);
			return cb_getBookmarkDialogCurrentTab;
		}

		/// <summary>
		/// Entry point that Java calls. native__this is a reference owned by the Java caller, so
		/// the peer lookup uses DoNotTransfer and leaves that reference alone.
		/// </summary>
		static int n_GetBookmarkDialogCurrentTab (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property through virtual dispatch, so an override in a C# subclass
			// supplies the int that Java receives.
			return __this.BookmarkDialogCurrentTab;
		}

		/// <summary>
		/// Setter counterpart of the factory above, built once and cached the same way.
		/// </summary>
		static Delegate GetSetBookmarkDialogCurrentTab_IHandler ()
		{
			if (cb_setBookmarkDialogCurrentTab_I == null)
				cb_setBookmarkDialogCurrentTab_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBookmarkDialogCurrentTab_I);
			return cb_setBookmarkDialogCurrentTab_I;
		}

		/// <summary>
		/// p0 arrives from Java as a plain int and is passed through unchanged.
		/// </summary>
		static void n_SetBookmarkDialogCurrentTab_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BookmarkDialogCurrentTab = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getBookmarkDialogCurrentTab' and count(parameter)=0]"
		public virtual unsafe int BookmarkDialogCurrentTab {
			// Ties the Java name, its signature ()I (no arguments, int result) and the handler
			// factory together. The signature must match the Java method exactly, or the lookup
			// fails.
			[Register ("getBookmarkDialogCurrentTab", "()I", "GetGetBookmarkDialogCurrentTabHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getBookmarkDialogCurrentTab.()I", this, null); }
			[Register ("setBookmarkDialogCurrentTab", "(I)V", "GetSetBookmarkDialogCurrentTab_IHandler")]
			set {
				// The signature (I)V takes exactly one int and returns nothing, so one argument
				// slot is needed. stackalloc keeps that slot off the heap, and it lives only for
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// InvokeVirtualVoidMethod dispatches like an ordinary Java call, so an override of
				// setBookmarkDialogCurrentTab in a Java subclass also runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBookmarkDialogCurrentTab.(I)V", this, __args);
			}
		}

		static Delegate GetGetCurrentFileInfoHandler ()
		{
			if (cb_getCurrentFileInfo == null)
				cb_getCurrentFileInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentFileInfo);
			return cb_getCurrentFileInfo;
		}

		/// <summary>
		/// Java calls this and expects a JNI reference as the return value.
		/// </summary>
		static IntPtr n_GetCurrentFileInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference, which JNI hands back to the Java
			// caller as the method result.
			return JNIEnv.ToLocalJniHandle (__this.CurrentFileInfo);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getCurrentFileInfo' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Model.FileInfo CurrentFileInfo {
			// The object returned by the Java method is wrapped with TransferLocalRef, so the
			// wrapper owns the reference the call produced.
			[Register ("getCurrentFileInfo", "()Lcom/pdftron/pdf/model/FileInfo;", "GetGetCurrentFileInfoHandler")]
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentFileInfo.()Lcom/pdftron/pdf/model/FileInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate GetGetCurrentFileSizeHandler ()
		{
			if (cb_getCurrentFileSize == null)
				cb_getCurrentFileSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentFileSize);
			return cb_getCurrentFileSize;
		}

		/// <summary>
		/// The C# long returns to Java as a Java long, unchanged in width.
		/// </summary>
		static long n_GetCurrentFileSize (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentFileSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getCurrentFileSize' and count(parameter)=0]"
		public virtual unsafe long CurrentFileSize {
			// J is the JNI descriptor for a 64-bit Java long. A size of 3,000,000,000 bytes, which
			// is above the int limit of 2,147,483,647, therefore crosses without overflow.
			[Register ("getCurrentFileSize", "()J", "GetGetCurrentFileSizeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt64Method ("getCurrentFileSize.()J", this, null); }
		}

		static Delegate GetGetCurrentPageInfoHandler ()
		{
			if (cb_getCurrentPageInfo == null)
				cb_getCurrentPageInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentPageInfo);
			return cb_getCurrentPageInfo;
		}

		static IntPtr n_GetCurrentPageInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as n_GetCurrentFileInfo: a new local reference becomes the result
			// Java receives.
			return JNIEnv.ToLocalJniHandle (__this.CurrentPageInfo);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getCurrentPageInfo' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Tools.Utils.PageBackButtonInfo CurrentPageInfo {
			// The Java return type in the signature sits in a utils package, while the wrapper
			// type sits under Tools.Utils. Only the signature string decides which Java method is
			// called.
			[Register ("getCurrentPageInfo", "()Lcom/pdftron/pdf/utils/PageBackButtonInfo;", "GetGetCurrentPageInfoHandler")]
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PageBackButtonInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentPageInfo.()Lcom/pdftron/pdf/utils/PageBackButtonInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate GetGetFileHandler ()
		{
			if (cb_getFile == null)
				cb_getFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFile);
			return cb_getFile;
		}

		static IntPtr n_GetFile (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The File wrapper's Java object is returned through a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.File);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getFile' and count(parameter)=0]"
		public virtual unsafe global::Java.IO.File File {
			// Returns the Java File object wrapped for C#. FilePath below calls a separate Java
			// method, and neither getter here is derived from the other.
			[Register ("getFile", "()Ljava/io/File;", "GetGetFileHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFile.()Ljava/io/File;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate GetGetFilePathHandler ()
		{
			if (cb_getFilePath == null)
				cb_getFilePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilePath);
			return cb_getFilePath;
		}

		/// <summary>
		/// Called from Java on a managed subclass that overrides FilePath.
		/// </summary>
		static IntPtr n_GetFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed result back into a Java string for the return value.
			return JNIEnv.NewString (__this.FilePath);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getFilePath' and count(parameter)=0]"
		public virtual unsafe string FilePath {
			// The Java call returns a local reference to a string, which GetString copies into C#
			// and then frees.
			[Register ("getFilePath", "()Ljava/lang/String;", "GetGetFilePathHandler")]
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFilePath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Same lazy, cached factory pattern as the others, here for a boolean getter.
		/// </summary>
		static Delegate GetGetHasWarnedAboutCanNotEditDuringConversionHandler ()
		{
			if (cb_getHasWarnedAboutCanNotEditDuringConversion == null)
				cb_getHasWarnedAboutCanNotEditDuringConversion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetHasWarnedAboutCanNotEditDuringConversion);
			return cb_getHasWarnedAboutCanNotEditDuringConversion;
		}

		static bool n_GetHasWarnedAboutCanNotEditDuringConversion (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool from the managed property is returned to Java as a JNI boolean.
			return __this.HasWarnedAboutCanNotEditDuringConversion;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getHasWarnedAboutCanNotEditDuringConversion' and count(parameter)=0]"
		public virtual unsafe bool HasWarnedAboutCanNotEditDuringConversion {
			// Only a getter is bound for this value, so C# can read the flag but not set it
			// through this property.
			[Register ("getHasWarnedAboutCanNotEditDuringConversion", "()Z", "GetGetHasWarnedAboutCanNotEditDuringConversionHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getHasWarnedAboutCanNotEditDuringConversion.()Z", this, null); }
		}

		static Delegate GetIsAnnotationModeHandler ()
		{
			if (cb_isAnnotationMode == null)
				cb_isAnnotationMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnnotationMode);
			return cb_isAnnotationMode;
		}

		/// <summary>
		/// Looks up the managed peer without taking over native__this, then reads the possibly
		/// overridden property.
		/// </summary>
		static bool n_IsAnnotationMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnnotationMode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isAnnotationMode' and count(parameter)=0]"
		public virtual unsafe bool IsAnnotationMode {
			// Each read is a live call into the Java method. Checking it repeatedly in a loop
			// costs one JNI invocation per check.
			[Register ("isAnnotationMode", "()Z", "GetIsAnnotationModeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAnnotationMode.()Z", this, null); }
		}

		static Delegate GetIsContinuousPageModeHandler ()
		{
			if (cb_isContinuousPageMode == null)
				cb_isContinuousPageMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsContinuousPageMode);
			return cb_isContinuousPageMode;
		}

		/// <summary>
		/// Same dispatch path as n_IsAnnotationMode, returning the managed property's bool to Java.
		/// </summary>
		static bool n_IsContinuousPageMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsContinuousPageMode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isContinuousPageMode' and count(parameter)=0]"
		public virtual unsafe bool IsContinuousPageMode {
			// ()Z means no arguments and a boolean result. It is read through a Java method rather
			// than a field, so whatever logic that method applies runs on every read.
			[Register ("isContinuousPageMode", "()Z", "GetIsContinuousPageModeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isContinuousPageMode.()Z", this, null); }
		}

		static Delegate GetIsDocModifiedAfterOpeningHandler ()
		{
			if (cb_isDocModifiedAfterOpening == null)
				cb_isDocModifiedAfterOpening = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDocModifiedAfterOpening);
			return cb_isDocModifiedAfterOpening;
		}

		/// <summary>
		/// Java reaches this only through the handler registered for a managed subclass.
		/// </summary>
		static bool n_IsDocModifiedAfterOpening (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDocModifiedAfterOpening;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isDocModifiedAfterOpening' and count(parameter)=0]"
		public virtual unsafe bool IsDocModifiedAfterOpening {
			// Virtual on both sides: a C# override replaces the value Java code sees, and the base
			// getter runs the Java method.
			[Register ("isDocModifiedAfterOpening", "()Z", "GetIsDocModifiedAfterOpeningHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDocModifiedAfterOpening.()Z", this, null); }
		}

		static Delegate GetIsDocumentReadyHandler ()
		{
			if (cb_isDocumentReady == null)
				cb_isDocumentReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDocumentReady);
			return cb_isDocumentReady;
		}

		/// <summary>
		/// The peer is found with DoNotTransfer, so the Java caller keeps ownership of
		/// native__this.
		/// </summary>
		static bool n_IsDocumentReady (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDocumentReady;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isDocumentReady' and count(parameter)=0]"
		public virtual unsafe bool IsDocumentReady {
			// Calls the Java method on each read rather than caching. A result seen once can
			// differ on the next read while a load is still in progress.
			[Register ("isDocumentReady", "()Z", "GetIsDocumentReadyHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDocumentReady.()Z", this, null); }
		}

		/// <summary>
		/// Builds the delegate for isNightModeForToolManager lazily and caches it, in the same way
		/// as the factories above.
		/// </summary>
		static Delegate GetIsNightModeForToolManagerHandler ()
		{
			// A null cache means this is the first request, so the wrapper delegate is built here
			// and stored for later calls.
			if (cb_isNightModeForToolManager == null)
				cb_isNightModeForToolManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNightModeForToolManager);
			// Returns the cached delegate, so repeated registration requests share one instance.
			return cb_isNightModeForToolManager;
		}
	}
}
