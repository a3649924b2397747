/*
 * Exposes a Java configuration object to C# as a managed peer; its settings cover page layout,
 * zoom, caching, thumbnails, colors and density, and all of that state lives on the Java side.
 * Every property read and Set call forwards through the shared _members table to the Java method
 * named by its id string. Each Set method returns a wrapper for the configuration the Java method
 * hands back, so calls can be chained. For the reverse direction, each member pairs a lazily
 * cached static delegate with an n_ method: when Java calls into a managed subclass, the n_ method
 * finds the C# peer and runs its virtual member, so overrides take effect. Instances come from the
 * Context or Parcel constructor or from GetDefaultConfig, and Creator, DescribeContents and
 * WriteToParcel cover the Parcelable contract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/config/PDFViewCtrlConfig", DoNotGenerateAcw=true)]
	public class PDFViewCtrlConfig : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/field[@name='MAX_RELATIVE_ZOOM_LIMIT']"
		[Register ("MAX_RELATIVE_ZOOM_LIMIT")]
		public const double MaxRelativeZoomLimit = (double) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/field[@name='MIN_RELATIVE_REF_ZOOM_DP']"
		[Register ("MIN_RELATIVE_REF_ZOOM_DP")]
		public const double MinRelativeRefZoomDp = (double) 0.5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/field[@name='MIN_RELATIVE_ZOOM_LIMIT']"
		[Register ("MIN_RELATIVE_ZOOM_LIMIT")]
		public const double MinRelativeZoomLimit = (double) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// The static CREATOR field is fetched again on every access rather than stored in a C#
			// field, so each read makes a JNI field lookup and builds or finds a wrapper.
			get {
				// The field key is the name followed by its JNI type,
				// "CREATOR.Landroid/os/Parcelable$Creator;". TransferLocalRef passes the local
				// reference to the wrapper, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A single peer-members table per class, shared by all instances. It ties the JNI class
		/// name to this managed type and caches method and field IDs under the id strings used
		/// below, so each name lookup happens once. A wrong class name string would break every
		/// call in this type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/config/PDFViewCtrlConfig", typeof (PDFViewCtrlConfig));

		/// <summary>
		/// Raw handle of the Java class, taken from the same table. The new modifier hides the
		/// inherited member of that name, so code in this class gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle is borrowed from the table, which keeps owning it; callers must not
				// delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's table, so inherited members
		/// resolve against this Java class and not the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle that the runtime compares against when it decides how to dispatch a
		/// call made on an instance of a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// With ThresholdClass, this supports the dispatch rule used by every InvokeVirtual call
		/// below: for an instance of exactly this type the Java method is called virtually, and for
		/// a managed subclass it is called non-virtually, so a subclass override that calls base
		/// does not loop back into itself through Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, such as a
		/// configuration returned by a Java method; transfer states whether the wrapper takes over
		/// the incoming reference or must make its own.
		/// </summary>
		protected PDFViewCtrlConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/constructor[@name='PDFViewCtrlConfig' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PDFViewCtrlConfig (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Only the signature is needed for the key: one Context argument, void result. The JNI
			// constructor name is implied by the StartCreateInstance and FinishCreateInstance
			// calls.
			const string __id = "(Landroid/content/Context;)V";
			// Handle is already set when Java created the object itself and is now attaching this
			// C# peer to it. In that case no second Java object may be made, so the constructor
			// returns at once.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// A single argument slot on the stack, with no heap allocation. It lives until the
			// method returns, which is after both creation calls.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a null reference; how the Java constructor treats
			// it is decided there.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object from the runtime type, so a managed subclass gets an
			// instance of its own Java class rather than of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The wrapper takes ownership of the new local reference. From this point Handle is
			// non-zero, which is what the check above tests if construction re-enters.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same argument. Splitting allocation from
			// construction puts the handle in place before any Java constructor code runs and
			// possibly calls back into managed overrides.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the context wrapper reachable until both Java calls have finished, so its
			// handle cannot be released by finalization while Java still reads it.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/constructor[@name='PDFViewCtrlConfig' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe PDFViewCtrlConfig (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same two-step creation as the Context constructor, but the signature selects the
			// Java constructor that takes a Parcel. Being protected, it is reached only from
			// subclasses and the runtime.
			const string __id = "(Landroid/os/Parcel;)V";
			// Skips creation when Java already built the object and is only attaching this peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One stack slot for the Parcel handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Parcel becomes a Java null. The Parcel's contents are read by the Java
			// constructor, not by this C# code.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The runtime type again decides which Java class is allocated.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The new reference passes to this wrapper before the Java constructor executes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same argument array, still inside this stack frame.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Holds the Parcel wrapper alive across both Java calls.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for the case where Java calls getClientBackgroundColor on a managed
		/// subclass. It stays null until the handler getter first runs and is not assigned anywhere
		/// else.
		/// </summary>
		static Delegate cb_getClientBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the getter; the runtime calls
		/// it while registering native methods for a Java class that extends this one.
		/// </summary>
		static Delegate GetGetClientBackgroundColorHandler ()
		{
			// Built on the first request only; later requests get the stored delegate.
			// JNINativeWrapper.CreateDelegate wraps n_GetClientBackgroundColor so that a managed
			// exception thrown inside it goes to the runtime's handling instead of unwinding
			// through Java frames.
			if (cb_getClientBackgroundColor == null)
				cb_getClientBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetClientBackgroundColor);
			return cb_getClientBackgroundColor;
		}

		/// <summary>
		/// Entry point called from Java. jnienv is the calling thread's JNI environment and
		/// native__this the Java object, both only borrowed for this call.
		/// </summary>
		static int n_GetClientBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller. The lookup returns
			// the existing C# peer for that object, or a new wrapper when none exists.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a subclass override supplies the value; the int goes
			// back to Java unchanged as a JNI int.
			return __this.ClientBackgroundColor;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getClientBackgroundColor' and count(parameter)=0]"
		public virtual unsafe int ClientBackgroundColor {
			// Registers the Java getter name, its signature "()I" (no arguments, int result) and
			// the handler getter above, which is how the runtime pairs a managed override with the
			// Java method.
			[Register ("getClientBackgroundColor", "()I", "GetGetClientBackgroundColorHandler")]
			get {
				// Key for the method-ID cache, built as name + "." + signature. It must match the
				// Java method exactly, or the lookup fails when the property is read.
				const string __id = "getClientBackgroundColor.()I";
				// No arguments, so null is passed. The rule described at ThresholdType decides
				// between a virtual and a non-virtual Java call.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the dark background color getter; null until
		/// GetGetClientBackgroundColorDarkHandler first runs.
		/// </summary>
		static Delegate cb_getClientBackgroundColorDark;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of ClientBackgroundColorDark.
		/// </summary>
		static Delegate GetGetClientBackgroundColorDarkHandler ()
		{
			// Builds the exception-wrapping delegate once; each later call returns the stored one.
			if (cb_getClientBackgroundColorDark == null)
				cb_getClientBackgroundColorDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetClientBackgroundColorDark);
			return cb_getClientBackgroundColorDark;
		}

		/// <summary>
		/// Java-to-C# path for the dark color: borrowed references come in and the color int goes
		/// out.
		/// </summary>
		static int n_GetClientBackgroundColorDark (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the C# peer for the Java object without taking over its reference.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns whatever the virtual property yields, including a value from a subclass
			// override.
			return __this.ClientBackgroundColorDark;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getClientBackgroundColorDark' and count(parameter)=0]"
		public virtual unsafe int ClientBackgroundColorDark {
			// Same "()I" signature as the light color getter. Only the method name differs, so the
			// two id strings must not be swapped.
			[Register ("getClientBackgroundColorDark", "()I", "GetGetClientBackgroundColorDarkHandler")]
			get {
				// A key distinct from the light variant's, so each getter gets its own cached
				// method ID.
				const string __id = "getClientBackgroundColorDark.()I";
				// The Java int is returned as it is; no color conversion happens on the C# side.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the density getter. Its type, Func&lt;IntPtr, IntPtr, double&gt;,
		/// matches the JNI double result.
		/// </summary>
		static Delegate cb_getDeviceDensity;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler the runtime binds to getDeviceDensity when a Java subclass
		/// overrides it.
		/// </summary>
		static Delegate GetGetDeviceDensityHandler ()
		{
			if (cb_getDeviceDensity == null)
				cb_getDeviceDensity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetDeviceDensity);
			return cb_getDeviceDensity;
		}

		/// <summary>
		/// Returns a C# double, which JNI carries as a 64-bit jdouble with no narrowing.
		/// </summary>
		static double n_GetDeviceDensity (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed, so DoNotTransfer leaves its lifetime to Java.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual property read, so an override decides the density reported back to Java.
			return __this.DeviceDensity;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getDeviceDensity' and count(parameter)=0]"
		public virtual unsafe double DeviceDensity {
			// Signature "()D": no arguments, double result. The D has to agree with the
			// InvokeVirtualDoubleMethod call below.
			[Register ("getDeviceDensity", "()D", "GetGetDeviceDensityHandler")]
			get {
				// Cache key for getDeviceDensity's method ID.
				const string __id = "getDeviceDensity.()D";
				// Uses the double-returning call; a call variant with a different return type
				// would not match this method's signature.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the scale-factor callback.
		/// </summary>
		static Delegate cb_getDeviceDensityScaleFactor;
#pragma warning disable 0169
		/// <summary>
		/// Lazily supplies the delegate named in the scale-factor getter's Register attribute.
		/// </summary>
		static Delegate GetGetDeviceDensityScaleFactorHandler ()
		{
			// Created on first use and then reused for every later registration request.
			if (cb_getDeviceDensityScaleFactor == null)
				cb_getDeviceDensityScaleFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDeviceDensityScaleFactor);
			return cb_getDeviceDensityScaleFactor;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides getDeviceDensityScaleFactor.
		/// </summary>
		static int n_GetDeviceDensityScaleFactor (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the C# peer; the Java reference stays with Java.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int result, unlike DeviceDensity, which is a double; each of the two getters
			// keeps its own JNI type.
			return __this.DeviceDensityScaleFactor;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getDeviceDensityScaleFactor' and count(parameter)=0]"
		public virtual unsafe int DeviceDensityScaleFactor {
			// Registered as an int getter, so a managed override must also return int to match
			// "()I".
			[Register ("getDeviceDensityScaleFactor", "()I", "GetGetDeviceDensityScaleFactorHandler")]
			get {
				const string __id = "getDeviceDensityScaleFactor.()I";
				// Int32 call with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the scroll-lock getter. The bool in its Func type is how JNI's
		/// jboolean arrives in C#.
		/// </summary>
		static Delegate cb_isDirectionalScrollLockEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Gives that delegate to the runtime when it is first asked for it.
		/// </summary>
		static Delegate GetIsDirectionalScrollLockEnabledHandler ()
		{
			// The delegate is made only on the first call.
			if (cb_isDirectionalScrollLockEnabled == null)
				cb_isDirectionalScrollLockEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDirectionalScrollLockEnabled);
			return cb_isDirectionalScrollLockEnabled;
		}

		/// <summary>
		/// The C# bool result goes back to Java as a jboolean, true as 1 and false as 0.
		/// </summary>
		static bool n_IsDirectionalScrollLockEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the peer for the calling Java object.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An override of IsDirectionalScrollLockEnabled in a subclass answers here.
			return __this.IsDirectionalScrollLockEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isDirectionalScrollLockEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsDirectionalScrollLockEnabled {
			// Java boolean getters use the is prefix, and the signature "()Z" marks the boolean
			// result.
			[Register ("isDirectionalScrollLockEnabled", "()Z", "GetIsDirectionalScrollLockEnabledHandler")]
			get {
				// Key pairing the is-prefixed Java name with "()Z".
				const string __id = "isDirectionalScrollLockEnabled.()Z";
				// Boolean call. Nothing is cached on the C# side, so every read crosses into Java
				// and sees the current setting.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the field-highlighting getter callback.
		/// </summary>
		static Delegate cb_isHighlightFields;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of IsHighlightFields.
		/// </summary>
		static Delegate GetIsHighlightFieldsHandler ()
		{
			// Lazily created; later calls reuse it.
			if (cb_isHighlightFields == null)
				cb_isHighlightFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHighlightFields);
			return cb_isHighlightFields;
		}

		/// <summary>
		/// Called by Java for a managed override of isHighlightFields; returns a jboolean.
		/// </summary>
		static bool n_IsHighlightFields (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup without taking the Java reference.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override decides the answer Java receives.
			return __this.IsHighlightFields;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isHighlightFields' and count(parameter)=0]"
		public virtual unsafe bool IsHighlightFields {
			// Maps the property to isHighlightFields with signature "()Z".
			[Register ("isHighlightFields", "()Z", "GetIsHighlightFieldsHandler")]
			get {
				// Cache key for the highlight-fields getter.
				const string __id = "isHighlightFields.()Z";
				// Reads the flag from the Java object on each access.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the image-smoothing getter callback.
		/// </summary>
		static Delegate cb_isImageSmoothing;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate the runtime registers for isImageSmoothing.
		/// </summary>
		static Delegate GetIsImageSmoothingHandler ()
		{
			// Made once, on first request.
			if (cb_isImageSmoothing == null)
				cb_isImageSmoothing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsImageSmoothing);
			return cb_isImageSmoothing;
		}

		/// <summary>
		/// Java-to-C# entry; the returned bool becomes a jboolean.
		/// </summary>
		static bool n_IsImageSmoothing (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows native__this to find the C# peer.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so overrides take effect for calls coming from Java.
			return __this.IsImageSmoothing;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isImageSmoothing' and count(parameter)=0]"
		public virtual unsafe bool IsImageSmoothing {
			// Same boolean pattern, "()Z", with the Java name isImageSmoothing.
			[Register ("isImageSmoothing", "()Z", "GetIsImageSmoothingHandler")]
			get {
				// Cache key for isImageSmoothing.
				const string __id = "isImageSmoothing.()Z";
				// The Java value is read fresh each time; there is no C# field behind this
				// property.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the maintain-zoom getter callback.
		/// </summary>
		static Delegate cb_isMaintainZoomEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Returns the handler referenced by IsMaintainZoomEnabled's Register attribute.
		/// </summary>
		static Delegate GetIsMaintainZoomEnabledHandler ()
		{
			// Lazy creation, reused afterward.
			if (cb_isMaintainZoomEnabled == null)
				cb_isMaintainZoomEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMaintainZoomEnabled);
			return cb_isMaintainZoomEnabled;
		}

		/// <summary>
		/// Java calls here when a managed subclass overrides isMaintainZoomEnabled.
		/// </summary>
		static bool n_IsMaintainZoomEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the peer, leaving reference ownership with Java.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is what Java sees.
			return __this.IsMaintainZoomEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isMaintainZoomEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsMaintainZoomEnabled {
			// Boolean getter with signature "()Z".
			[Register ("isMaintainZoomEnabled", "()Z", "GetIsMaintainZoomEnabledHandler")]
			get {
				// Cache key for isMaintainZoomEnabled.
				const string __id = "isMaintainZoomEnabled.()Z";
				// Boolean call through the dispatch rule set by ThresholdType.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the runtime thumbnail-generation getter.
		/// </summary>
		static Delegate cb_isThumbnailGenerateAtRuntime;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of IsThumbnailGenerateAtRuntime.
		/// </summary>
		static Delegate GetIsThumbnailGenerateAtRuntimeHandler ()
		{
			// Created once and stored.
			if (cb_isThumbnailGenerateAtRuntime == null)
				cb_isThumbnailGenerateAtRuntime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThumbnailGenerateAtRuntime);
			return cb_isThumbnailGenerateAtRuntime;
		}

		/// <summary>
		/// Java-to-C# path for this flag, returning a jboolean.
		/// </summary>
		static bool n_IsThumbnailGenerateAtRuntime (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the virtual property's value so overrides apply.
			return __this.IsThumbnailGenerateAtRuntime;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isThumbnailGenerateAtRuntime' and count(parameter)=0]"
		public virtual unsafe bool IsThumbnailGenerateAtRuntime {
			// Binds to isThumbnailGenerateAtRuntime, "()Z".
			[Register ("isThumbnailGenerateAtRuntime", "()Z", "GetIsThumbnailGenerateAtRuntimeHandler")]
			get {
				// Cache key for this thumbnail flag.
				const string __id = "isThumbnailGenerateAtRuntime.()Z";
				// Each read is a new Java call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the thumbnail disk-cache getter.
		/// </summary>
		static Delegate cb_isThumbnailUseDiskCache;
#pragma warning disable 0169
		/// <summary>
		/// Lazily supplies that delegate to the runtime.
		/// </summary>
		static Delegate GetIsThumbnailUseDiskCacheHandler ()
		{
			// Built on first use only.
			if (cb_isThumbnailUseDiskCache == null)
				cb_isThumbnailUseDiskCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThumbnailUseDiskCache);
			return cb_isThumbnailUseDiskCache;
		}

		/// <summary>
		/// Entry from Java for an overridden isThumbnailUseDiskCache.
		/// </summary>
		static bool n_IsThumbnailUseDiskCache (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the C# peer without taking over native__this.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands back the override's result, or the base result that comes from Java.
			return __this.IsThumbnailUseDiskCache;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isThumbnailUseDiskCache' and count(parameter)=0]"
		public virtual unsafe bool IsThumbnailUseDiskCache {
			// Registered as the boolean getter isThumbnailUseDiskCache.
			[Register ("isThumbnailUseDiskCache", "()Z", "GetIsThumbnailUseDiskCacheHandler")]
			get {
				// Key for the disk-cache flag's method ID.
				const string __id = "isThumbnailUseDiskCache.()Z";
				// Boolean result read straight from the Java object.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the embedded-thumbnail getter.
		/// </summary>
		static Delegate cb_isThumbnailUseEmbedded;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by IsThumbnailUseEmbedded's Register attribute.
		/// </summary>
		static Delegate GetIsThumbnailUseEmbeddedHandler ()
		{
			// Made once, then reused.
			if (cb_isThumbnailUseEmbedded == null)
				cb_isThumbnailUseEmbedded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThumbnailUseEmbedded);
			return cb_isThumbnailUseEmbedded;
		}

		/// <summary>
		/// Java-to-C# path, returning a jboolean.
		/// </summary>
		static bool n_IsThumbnailUseEmbedded (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference; the peer is looked up or created.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read so a subclass can supply its own value.
			return __this.IsThumbnailUseEmbedded;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isThumbnailUseEmbedded' and count(parameter)=0]"
		public virtual unsafe bool IsThumbnailUseEmbedded {
			// Binds to isThumbnailUseEmbedded with "()Z".
			[Register ("isThumbnailUseEmbedded", "()Z", "GetIsThumbnailUseEmbeddedHandler")]
			get {
				// Cache key for the embedded-thumbnail flag.
				const string __id = "isThumbnailUseEmbedded.()Z";
				// Fresh Java read each time the property is used.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the URL-extraction getter, the last of the boolean getters.
		/// </summary>
		static Delegate cb_isUrlExtraction;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for isUrlExtraction.
		/// </summary>
		static Delegate GetIsUrlExtractionHandler ()
		{
			// Lazily built on first request.
			if (cb_isUrlExtraction == null)
				cb_isUrlExtraction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUrlExtraction);
			return cb_isUrlExtraction;
		}

		/// <summary>
		/// Called from Java when isUrlExtraction is overridden in C#.
		/// </summary>
		static bool n_IsUrlExtraction (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup; Java keeps ownership of its reference.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool goes back as a jboolean.
			return __this.IsUrlExtraction;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='isUrlExtraction' and count(parameter)=0]"
		public virtual unsafe bool IsUrlExtraction {
			// Registered as isUrlExtraction, signature "()Z".
			[Register ("isUrlExtraction", "()Z", "GetIsUrlExtractionHandler")]
			get {
				// Cache key for the URL-extraction flag.
				const string __id = "isUrlExtraction.()Z";
				// Boolean call answered by the Java object.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for a double-valued zoom getter; the double in its Func type matches the
		/// JNI result.
		/// </summary>
		static Delegate cb_getMinimumRefZoomForMaximumZoomLimit;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of MinimumRefZoomForMaximumZoomLimit.
		/// </summary>
		static Delegate GetGetMinimumRefZoomForMaximumZoomLimitHandler ()
		{
			// Built once and stored for reuse.
			if (cb_getMinimumRefZoomForMaximumZoomLimit == null)
				cb_getMinimumRefZoomForMaximumZoomLimit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetMinimumRefZoomForMaximumZoomLimit);
			return cb_getMinimumRefZoomForMaximumZoomLimit;
		}

		/// <summary>
		/// Returns a double to Java with full 64-bit precision.
		/// </summary>
		static double n_GetMinimumRefZoomForMaximumZoomLimit (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the C# peer.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override supplies the value Java receives.
			return __this.MinimumRefZoomForMaximumZoomLimit;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getMinimumRefZoomForMaximumZoomLimit' and count(parameter)=0]"
		public virtual unsafe double MinimumRefZoomForMaximumZoomLimit {
			// Signature "()D": no arguments, double result.
			[Register ("getMinimumRefZoomForMaximumZoomLimit", "()D", "GetGetMinimumRefZoomForMaximumZoomLimitHandler")]
			get {
				// Cache key for the zoom-limit getter.
				const string __id = "getMinimumRefZoomForMaximumZoomLimit.()D";
				// Double call; the value is read from Java each time, not cached here.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the horizontal column-spacing getter.
		/// </summary>
		static Delegate cb_getPageHorizontalColumnSpacing;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler registered for getPageHorizontalColumnSpacing.
		/// </summary>
		static Delegate GetGetPageHorizontalColumnSpacingHandler ()
		{
			// Created on the first call only.
			if (cb_getPageHorizontalColumnSpacing == null)
				cb_getPageHorizontalColumnSpacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageHorizontalColumnSpacing);
			return cb_getPageHorizontalColumnSpacing;
		}

		/// <summary>
		/// Java-to-C# path returning a plain int.
		/// </summary>
		static int n_GetPageHorizontalColumnSpacing (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the peer for the calling Java object.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so an override sets the spacing Java sees.
			return __this.PageHorizontalColumnSpacing;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPageHorizontalColumnSpacing' and count(parameter)=0]"
		public virtual unsafe int PageHorizontalColumnSpacing {
			// Int getter with signature "()I".
			[Register ("getPageHorizontalColumnSpacing", "()I", "GetGetPageHorizontalColumnSpacingHandler")]
			get {
				// Cache key for the horizontal column spacing.
				const string __id = "getPageHorizontalColumnSpacing.()I";
				// Int32 call with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the horizontal padding getter.
		/// </summary>
		static Delegate cb_getPageHorizontalPadding;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in PageHorizontalPadding's Register attribute.
		/// </summary>
		static Delegate GetGetPageHorizontalPaddingHandler ()
		{
			// Lazily created and then reused.
			if (cb_getPageHorizontalPadding == null)
				cb_getPageHorizontalPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageHorizontalPadding);
			return cb_getPageHorizontalPadding;
		}

		/// <summary>
		/// Entry from Java for an overridden getPageHorizontalPadding.
		/// </summary>
		static int n_GetPageHorizontalPadding (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's padding, or the value the base implementation reads from
			// Java.
			return __this.PageHorizontalPadding;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPageHorizontalPadding' and count(parameter)=0]"
		public virtual unsafe int PageHorizontalPadding {
			// Registered with "()I": no arguments, int result.
			[Register ("getPageHorizontalPadding", "()I", "GetGetPageHorizontalPaddingHandler")]
			get {
				// Cache key for the horizontal padding.
				const string __id = "getPageHorizontalPadding.()I";
				// The Java object answers on every read.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for an object-returning getter. Its Func returns IntPtr because Java
		/// receives a reference, not a value.
		/// </summary>
		static Delegate cb_getPagePreferredViewMode;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getPagePreferredViewMode overrides.
		/// </summary>
		static Delegate GetGetPagePreferredViewModeHandler ()
		{
			// Created once on demand.
			if (cb_getPagePreferredViewMode == null)
				cb_getPagePreferredViewMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPagePreferredViewMode);
			return cb_getPagePreferredViewMode;
		}

		/// <summary>
		/// Returns a JNI reference to Java instead of a C# object.
		/// </summary>
		static IntPtr n_GetPagePreferredViewMode (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the peer for native__this.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the mode, which Java then owns;
			// a null mode becomes IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.PagePreferredViewMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPagePreferredViewMode' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.PageViewModes PagePreferredViewMode {
			// The signature writes the nested Java type with $, as in PDFViewCtrl$PageViewMode,
			// which is how JNI spells inner classes.
			[Register ("getPagePreferredViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "GetGetPagePreferredViewModeHandler")]
			get {
				// The key carries the full return descriptor, ending in ;, exactly as JNI spells
				// it.
				const string __id = "getPagePreferredViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
				// The Java call yields a local reference. TransferLocalRef lets the PageViewModes
				// wrapper own and release it, and a null Java result comes back here as null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the reference view-mode getter, also returning a reference.
		/// </summary>
		static Delegate cb_getPageRefViewMode;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in PageRefViewMode's Register attribute.
		/// </summary>
		static Delegate GetGetPageRefViewModeHandler ()
		{
			// Lazily built, then reused.
			if (cb_getPageRefViewMode == null)
				cb_getPageRefViewMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageRefViewMode);
			return cb_getPageRefViewMode;
		}

		/// <summary>
		/// Object result, so Java receives a JNI reference.
		/// </summary>
		static IntPtr n_GetPageRefViewMode (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup with the Java reference left untouched.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's mode to a new local reference; null maps to IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.PageRefViewMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPageRefViewMode' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.PageViewModes PageRefViewMode {
			// Same PDFViewCtrl$PageViewMode return type as PagePreferredViewMode; only the Java
			// method name differs.
			[Register ("getPageRefViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "GetGetPageRefViewModeHandler")]
			get {
				// Cache key for getPageRefViewMode.
				const string __id = "getPageRefViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
				// Wraps the returned mode, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the vertical column-spacing getter.
		/// </summary>
		static Delegate cb_getPageVerticalColumnSpacing;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for getPageVerticalColumnSpacing.
		/// </summary>
		static Delegate GetGetPageVerticalColumnSpacingHandler ()
		{
			// Created on first request only.
			if (cb_getPageVerticalColumnSpacing == null)
				cb_getPageVerticalColumnSpacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageVerticalColumnSpacing);
			return cb_getPageVerticalColumnSpacing;
		}

		/// <summary>
		/// Java-to-C# path returning an int.
		/// </summary>
		static int n_GetPageVerticalColumnSpacing (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An override decides the spacing Java receives.
			return __this.PageVerticalColumnSpacing;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPageVerticalColumnSpacing' and count(parameter)=0]"
		public virtual unsafe int PageVerticalColumnSpacing {
			// Int getter, "()I", the vertical counterpart of PageHorizontalColumnSpacing.
			[Register ("getPageVerticalColumnSpacing", "()I", "GetGetPageVerticalColumnSpacingHandler")]
			get {
				// Cache key for the vertical column spacing.
				const string __id = "getPageVerticalColumnSpacing.()I";
				// Int32 call without arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the vertical padding getter.
		/// </summary>
		static Delegate cb_getPageVerticalPadding;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by PageVerticalPadding's Register attribute.
		/// </summary>
		static Delegate GetGetPageVerticalPaddingHandler ()
		{
			// Made once and stored.
			if (cb_getPageVerticalPadding == null)
				cb_getPageVerticalPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageVerticalPadding);
			return cb_getPageVerticalPadding;
		}

		/// <summary>
		/// Entry from Java for an overridden getPageVerticalPadding.
		/// </summary>
		static int n_GetPageVerticalPadding (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the C# peer; ownership stays with Java.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read of the padding.
			return __this.PageVerticalPadding;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPageVerticalPadding' and count(parameter)=0]"
		public virtual unsafe int PageVerticalPadding {
			// Registered with "()I".
			[Register ("getPageVerticalPadding", "()I", "GetGetPageVerticalPaddingHandler")]
			get {
				// Cache key for the vertical padding.
				const string __id = "getPageVerticalPadding.()I";
				// Each read is a Java call.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the current view-mode getter, the third object-returning getter.
		/// </summary>
		static Delegate cb_getPageViewMode;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getPageViewMode overrides.
		/// </summary>
		static Delegate GetGetPageViewModeHandler ()
		{
			// Lazily created, then reused.
			if (cb_getPageViewMode == null)
				cb_getPageViewMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageViewMode);
			return cb_getPageViewMode;
		}

		/// <summary>
		/// Returns a JNI reference for the mode object.
		/// </summary>
		static IntPtr n_GetPageViewMode (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's mode becomes a local reference for Java; null becomes IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.PageViewMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getPageViewMode' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl.PageViewModes PageViewMode {
			// Returns PDFViewCtrl$PageViewMode like the two other view-mode getters, but under its
			// own Java name.
			[Register ("getPageViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "GetGetPageViewModeHandler")]
			get {
				// Cache key for getPageViewMode.
				const string __id = "getPageViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
				// The wrapper takes over the returned reference; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the rendered-content cache size getter. The long in its Func type
		/// matches JNI's 64-bit jlong.
		/// </summary>
		static Delegate cb_getRenderedContentCacheSize;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in RenderedContentCacheSize's Register attribute.
		/// </summary>
		static Delegate GetGetRenderedContentCacheSizeHandler ()
		{
			// Built once on demand.
			if (cb_getRenderedContentCacheSize == null)
				cb_getRenderedContentCacheSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRenderedContentCacheSize);
			return cb_getRenderedContentCacheSize;
		}

		/// <summary>
		/// Returns a 64-bit long, so values beyond the int range, such as 3,000,000,000, reach Java
		/// intact.
		/// </summary>
		static long n_GetRenderedContentCacheSize (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An override supplies the size Java receives.
			return __this.RenderedContentCacheSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getRenderedContentCacheSize' and count(parameter)=0]"
		public virtual unsafe long RenderedContentCacheSize {
			// Signature "()J": in JNI, J stands for long.
			[Register ("getRenderedContentCacheSize", "()J", "GetGetRenderedContentCacheSizeHandler")]
			get {
				// Cache key for getRenderedContentCacheSize.
				const string __id = "getRenderedContentCacheSize.()J";
				// Int64 call; reading through an Int32 call would not match the "()J" descriptor.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the absolute thumbnail cache size getter, also a long.
		/// </summary>
		static Delegate cb_getThumbnailMaxAbsoluteCacheSize;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for getThumbnailMaxAbsoluteCacheSize.
		/// </summary>
		static Delegate GetGetThumbnailMaxAbsoluteCacheSizeHandler ()
		{
			// Lazily created and then reused.
			if (cb_getThumbnailMaxAbsoluteCacheSize == null)
				cb_getThumbnailMaxAbsoluteCacheSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetThumbnailMaxAbsoluteCacheSize);
			return cb_getThumbnailMaxAbsoluteCacheSize;
		}

		/// <summary>
		/// Java-to-C# path returning a jlong.
		/// </summary>
		static long n_GetThumbnailMaxAbsoluteCacheSize (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the peer without taking native__this.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so overrides apply.
			return __this.ThumbnailMaxAbsoluteCacheSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getThumbnailMaxAbsoluteCacheSize' and count(parameter)=0]"
		public virtual unsafe long ThumbnailMaxAbsoluteCacheSize {
			// Registered with "()J".
			[Register ("getThumbnailMaxAbsoluteCacheSize", "()J", "GetGetThumbnailMaxAbsoluteCacheSizeHandler")]
			get {
				// Cache key for the absolute cache size.
				const string __id = "getThumbnailMaxAbsoluteCacheSize.()J";
				// Int64 call; the full 64-bit value is kept.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the percentage-based thumbnail cache getter, which returns a double
		/// rather than a long.
		/// </summary>
		static Delegate cb_getThumbnailMaxPercentageCacheSize;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by ThumbnailMaxPercentageCacheSize's Register attribute.
		/// </summary>
		static Delegate GetGetThumbnailMaxPercentageCacheSizeHandler ()
		{
			// Built once on first request.
			if (cb_getThumbnailMaxPercentageCacheSize == null)
				cb_getThumbnailMaxPercentageCacheSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetThumbnailMaxPercentageCacheSize);
			return cb_getThumbnailMaxPercentageCacheSize;
		}

		/// <summary>
		/// Returns a double to Java.
		/// </summary>
		static double n_GetThumbnailMaxPercentageCacheSize (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An override supplies the percentage value.
			return __this.ThumbnailMaxPercentageCacheSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getThumbnailMaxPercentageCacheSize' and count(parameter)=0]"
		public virtual unsafe double ThumbnailMaxPercentageCacheSize {
			// Signature "()D", unlike the absolute size getter's "()J"; the two cache limits
			// travel as different JNI types.
			[Register ("getThumbnailMaxPercentageCacheSize", "()D", "GetGetThumbnailMaxPercentageCacheSizeHandler")]
			get {
				// Cache key for the percentage getter.
				const string __id = "getThumbnailMaxPercentageCacheSize.()D";
				// Double call into Java.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the thumbnail side-length getter.
		/// </summary>
		static Delegate cb_getThumbnailMaxSideLength;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for getThumbnailMaxSideLength.
		/// </summary>
		static Delegate GetGetThumbnailMaxSideLengthHandler ()
		{
			// Created on first use only.
			if (cb_getThumbnailMaxSideLength == null)
				cb_getThumbnailMaxSideLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetThumbnailMaxSideLength);
			return cb_getThumbnailMaxSideLength;
		}

		/// <summary>
		/// Java-to-C# path returning an int.
		/// </summary>
		static int n_GetThumbnailMaxSideLength (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the C# peer.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's length, or the base value read from Java, goes back.
			return __this.ThumbnailMaxSideLength;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getThumbnailMaxSideLength' and count(parameter)=0]"
		public virtual unsafe int ThumbnailMaxSideLength {
			// Int getter, "()I".
			[Register ("getThumbnailMaxSideLength", "()I", "GetGetThumbnailMaxSideLengthHandler")]
			get {
				// Cache key for the side length.
				const string __id = "getThumbnailMaxSideLength.()I";
				// Int32 call with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for describeContents, the Parcelable method that reports content flags as
		/// an int.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in DescribeContents' Register attribute.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			// Lazily created and then reused.
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides describeContents, for example while
		/// the object is being parceled.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass can report its own flags.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Key for describeContents, no arguments and an int result; this is a method rather
			// than a property because the Java interface declares it as one.
			const string __id = "describeContents.()I";
			// The value comes from the Java implementation; the C# side adds no flags.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='getDefaultConfig' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDefaultConfig", "(Landroid/content/Context;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "")]
		public static unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig GetDefaultConfig (global::Android.Content.Context p0)
		{
			// Static method: the key is resolved against the class, not an instance.
			const string __id = "getDefaultConfig.(Landroid/content/Context;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One stack slot for the context handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Static call through StaticMethods; no instance dispatch is involved, so subclass
			// overrides cannot intercept it.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes over the returned local reference and yields a C# wrapper, or null if Java
			// returned null.
			var __rsval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the context wrapper reachable until the Java call has finished.
			GC.KeepAlive (p0);
			// Returned only after KeepAlive, so the context stays alive for the whole call.
			return __rsval;
		}

		/// <summary>
		/// Delegate cache for the case where Java calls setClientBackgroundColor on a managed
		/// subclass; the _I suffix marks the int parameter.
		/// </summary>
		static Delegate cb_setClientBackgroundColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute and built lazily, like the getter handlers.
		/// </summary>
		static Delegate GetSetClientBackgroundColor_IHandler ()
		{
			// Func<IntPtr, IntPtr, int, IntPtr>: environment, object, the color, and the returned
			// reference.
			if (cb_setClientBackgroundColor_I == null)
				cb_setClientBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetClientBackgroundColor_I);
			return cb_setClientBackgroundColor_I;
		}

		/// <summary>
		/// Java-to-C# setter path. p0 arrives as a plain int, so no argument wrapping is needed.
		/// </summary>
		static IntPtr n_SetClientBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Borrowed lookup of the peer being configured.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual setter and hands its result back as a new local reference; a null
			// result reaches Java as null.
			return JNIEnv.ToLocalJniHandle (__this.SetClientBackgroundColor (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setClientBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setClientBackgroundColor", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetClientBackgroundColor_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetClientBackgroundColor (int p0)
		{
			// Signature "(I)L...PDFViewCtrlConfig;": one int in, a configuration out, which is
			// what allows chaining. For example,
			// config.SetPageHorizontalPadding(8).SetPageVerticalPadding(8) makes two Java calls,
			// the second on whatever the first returned.
			const string __id = "setClientBackgroundColor.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One stack slot for the int, freed when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive argument is stored by value, so there is no handle to keep alive and no
			// GC.KeepAlive follows.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned Java configuration. When that is the same Java object as this
			// one, the lookup returns the existing peer instead of a second wrapper.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the dark background color setter callback.
		/// </summary>
		static Delegate cb_setClientBackgroundColorDark_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetClientBackgroundColorDark's Register attribute.
		/// </summary>
		static Delegate GetSetClientBackgroundColorDark_IHandler ()
		{
			// Made once on demand.
			if (cb_setClientBackgroundColorDark_I == null)
				cb_setClientBackgroundColorDark_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetClientBackgroundColorDark_I);
			return cb_setClientBackgroundColorDark_I;
		}

		/// <summary>
		/// Java-to-C# path: an int color in, a reference out.
		/// </summary>
		static IntPtr n_SetClientBackgroundColorDark_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup; Java keeps its reference.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The setter's return value becomes a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.SetClientBackgroundColorDark (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setClientBackgroundColorDark' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setClientBackgroundColorDark", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetClientBackgroundColorDark_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetClientBackgroundColorDark (int p0)
		{
			// Same "(I)" shape as the light color setter; only the Java name differs.
			const string __id = "setClientBackgroundColorDark.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot for the color.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The color int is passed unchanged.
			__args [0] = new JniArgumentValue (p0);
			// Takes over the returned reference and wraps the configuration for chaining.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the density setter; the _D suffix marks its double parameter.
		/// </summary>
		static Delegate cb_setDeviceDensity_D;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setDeviceDensity overrides.
		/// </summary>
		static Delegate GetSetDeviceDensity_DHandler ()
		{
			// Built on first request.
			if (cb_setDeviceDensity_D == null)
				cb_setDeviceDensity_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_SetDeviceDensity_D);
			return cb_setDeviceDensity_D;
		}

		/// <summary>
		/// Receives the density as a double with no conversion.
		/// </summary>
		static IntPtr n_SetDeviceDensity_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns its result as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetDeviceDensity (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setDeviceDensity' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setDeviceDensity", "(D)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetDeviceDensity_DHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetDeviceDensity (double p0)
		{
			// Signature "(D)...": one double in, a configuration out.
			const string __id = "setDeviceDensity.(D)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One argument slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The double is stored by value in the slot.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the density scale-factor setter.
		/// </summary>
		static Delegate cb_setDeviceDensityScaleFactor_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by SetDeviceDensityScaleFactor's Register attribute.
		/// </summary>
		static Delegate GetSetDeviceDensityScaleFactor_IHandler ()
		{
			// Lazily created.
			if (cb_setDeviceDensityScaleFactor_I == null)
				cb_setDeviceDensityScaleFactor_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDeviceDensityScaleFactor_I);
			return cb_setDeviceDensityScaleFactor_I;
		}

		/// <summary>
		/// Int parameter, unlike SetDeviceDensity's double.
		/// </summary>
		static IntPtr n_SetDeviceDensityScaleFactor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup without ownership transfer.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetDeviceDensityScaleFactor (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setDeviceDensityScaleFactor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDeviceDensityScaleFactor", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetDeviceDensityScaleFactor_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetDeviceDensityScaleFactor (int p0)
		{
			// "(I)" signature; it must stay int to match the Java method.
			const string __id = "setDeviceDensityScaleFactor.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Int argument by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the scroll-lock setter; the _Z suffix marks a boolean parameter.
		/// </summary>
		static Delegate cb_setDirectionalScrollLockEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setDirectionalScrollLockEnabled.
		/// </summary>
		static Delegate GetSetDirectionalScrollLockEnabled_ZHandler ()
		{
			// Built once and reused.
			if (cb_setDirectionalScrollLockEnabled_Z == null)
				cb_setDirectionalScrollLockEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDirectionalScrollLockEnabled_Z);
			return cb_setDirectionalScrollLockEnabled_Z;
		}

		/// <summary>
		/// The jboolean from Java arrives as a C# bool.
		/// </summary>
		static IntPtr n_SetDirectionalScrollLockEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns its result to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetDirectionalScrollLockEnabled (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setDirectionalScrollLockEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDirectionalScrollLockEnabled", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetDirectionalScrollLockEnabled_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetDirectionalScrollLockEnabled (bool p0)
		{
			// Signature "(Z)...": a boolean in, a configuration out.
			const string __id = "setDirectionalScrollLockEnabled.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot for the flag.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored by value as a JNI boolean.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration returned by Java.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the field-highlighting setter callback.
		/// </summary>
		static Delegate cb_setHighlightFields_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetHighlightFields' Register attribute.
		/// </summary>
		static Delegate GetSetHighlightFields_ZHandler ()
		{
			// Lazily created on first request.
			if (cb_setHighlightFields_Z == null)
				cb_setHighlightFields_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetHighlightFields_Z);
			return cb_setHighlightFields_Z;
		}

		/// <summary>
		/// Java-to-C# path for a boolean setter.
		/// </summary>
		static IntPtr n_SetHighlightFields_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Peer lookup; Java retains its reference.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the setter's result into a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetHighlightFields (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setHighlightFields' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHighlightFields", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetHighlightFields_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetHighlightFields (bool p0)
		{
			// "(Z)" setter paired with the IsHighlightFields getter.
			const string __id = "setHighlightFields.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is passed by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration for chaining.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the image-smoothing setter.
		/// </summary>
		static Delegate cb_setImageSmoothing_Z;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setImageSmoothing.
		/// </summary>
		static Delegate GetSetImageSmoothing_ZHandler ()
		{
			// Built once.
			if (cb_setImageSmoothing_Z == null)
				cb_setImageSmoothing_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetImageSmoothing_Z);
			return cb_setImageSmoothing_Z;
		}

		/// <summary>
		/// A bool comes in from Java and a reference goes out.
		/// </summary>
		static IntPtr n_SetImageSmoothing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns its result.
			return JNIEnv.ToLocalJniHandle (__this.SetImageSmoothing (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setImageSmoothing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setImageSmoothing", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetImageSmoothing_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetImageSmoothing (bool p0)
		{
			// "(Z)" setter paired with IsImageSmoothing.
			const string __id = "setImageSmoothing.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One argument slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The boolean is stored in the slot.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the maintain-zoom setter.
		/// </summary>
		static Delegate cb_setMaintainZoomEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by SetMaintainZoomEnabled's Register attribute.
		/// </summary>
		static Delegate GetSetMaintainZoomEnabled_ZHandler ()
		{
			// Made on first use.
			if (cb_setMaintainZoomEnabled_Z == null)
				cb_setMaintainZoomEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetMaintainZoomEnabled_Z);
			return cb_setMaintainZoomEnabled_Z;
		}

		/// <summary>
		/// Java-to-C# path for the maintain-zoom flag.
		/// </summary>
		static IntPtr n_SetMaintainZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result becomes a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.SetMaintainZoomEnabled (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setMaintainZoomEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMaintainZoomEnabled", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetMaintainZoomEnabled_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetMaintainZoomEnabled (bool p0)
		{
			// "(Z)" setter paired with IsMaintainZoomEnabled.
			const string __id = "setMaintainZoomEnabled.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Flag by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the zoom-limit setter, which takes a double.
		/// </summary>
		static Delegate cb_setMinimumRefZoomForMaximumZoomLimit_D;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setMinimumRefZoomForMaximumZoomLimit.
		/// </summary>
		static Delegate GetSetMinimumRefZoomForMaximumZoomLimit_DHandler ()
		{
			// Lazily created.
			if (cb_setMinimumRefZoomForMaximumZoomLimit_D == null)
				cb_setMinimumRefZoomForMaximumZoomLimit_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_SetMinimumRefZoomForMaximumZoomLimit_D);
			return cb_setMinimumRefZoomForMaximumZoomLimit_D;
		}

		/// <summary>
		/// Receives a double from Java.
		/// </summary>
		static IntPtr n_SetMinimumRefZoomForMaximumZoomLimit_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// Borrowed peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override; its return value goes back as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetMinimumRefZoomForMaximumZoomLimit (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setMinimumRefZoomForMaximumZoomLimit' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setMinimumRefZoomForMaximumZoomLimit", "(D)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetMinimumRefZoomForMaximumZoomLimit_DHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetMinimumRefZoomForMaximumZoomLimit (double p0)
		{
			// Signature "(D)...", paired with the double getter of the same name.
			const string __id = "setMinimumRefZoomForMaximumZoomLimit.(D)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The double is stored without conversion.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration returned by Java.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the horizontal column-spacing setter.
		/// </summary>
		static Delegate cb_setPageHorizontalColumnSpacing_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetPageHorizontalColumnSpacing's Register attribute.
		/// </summary>
		static Delegate GetSetPageHorizontalColumnSpacing_IHandler ()
		{
			// Built on demand.
			if (cb_setPageHorizontalColumnSpacing_I == null)
				cb_setPageHorizontalColumnSpacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPageHorizontalColumnSpacing_I);
			return cb_setPageHorizontalColumnSpacing_I;
		}

		/// <summary>
		/// Int parameter from Java.
		/// </summary>
		static IntPtr n_SetPageHorizontalColumnSpacing_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The setter's result goes to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetPageHorizontalColumnSpacing (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPageHorizontalColumnSpacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPageHorizontalColumnSpacing", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPageHorizontalColumnSpacing_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPageHorizontalColumnSpacing (int p0)
		{
			// "(I)" setter paired with PageHorizontalColumnSpacing.
			const string __id = "setPageHorizontalColumnSpacing.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Int by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the horizontal padding setter.
		/// </summary>
		static Delegate cb_setPageHorizontalPadding_I;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setPageHorizontalPadding.
		/// </summary>
		static Delegate GetSetPageHorizontalPadding_IHandler ()
		{
			// Created once.
			if (cb_setPageHorizontalPadding_I == null)
				cb_setPageHorizontalPadding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPageHorizontalPadding_I);
			return cb_setPageHorizontalPadding_I;
		}

		/// <summary>
		/// Java-to-C# path for the padding int.
		/// </summary>
		static IntPtr n_SetPageHorizontalPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetPageHorizontalPadding (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPageHorizontalPadding' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPageHorizontalPadding", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPageHorizontalPadding_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPageHorizontalPadding (int p0)
		{
			// "(I)" setter paired with PageHorizontalPadding.
			const string __id = "setPageHorizontalPadding.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Padding passed by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for a setter whose argument is a Java object; the long suffix spells out
		/// the parameter type so the field name stays unique.
		/// </summary>
		static Delegate cb_setPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetPagePreferredViewMode's Register attribute.
		/// </summary>
		static Delegate GetSetPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			// Built on first request, then reused.
			if (cb_setPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_setPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_setPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// Both the argument and the result are references here: native_p0 comes in and a local
		/// reference goes out.
		/// </summary>
		static IntPtr n_SetPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Borrowed lookup of the peer being configured.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming mode without taking ownership, because the reference belongs to
			// the Java caller; a zero native_p0 gives a null p0.
			global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the wrapped mode to the virtual setter and converts its result for Java.
			return JNIEnv.ToLocalJniHandle (__this.SetPagePreferredViewMode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPagePreferredViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
		[Register ("setPagePreferredViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPagePreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPagePreferredViewMode (global::ixratra.PDF.PDFViewCtrl.PageViewModes p0)
		{
			// Signature with an object parameter: "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)"
			// then the configuration return type.
			const string __id = "setPagePreferredViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot for the mode's handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null mode is sent to Java as null; otherwise its handle is borrowed for the call.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The result is held in a local so that GC.KeepAlive can run after the call and before
			// returning.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef: the configuration wrapper takes over the returned reference.
			var __rsval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the mode wrapper alive until Java has finished using its handle.
			GC.KeepAlive (p0);
			// Returns the wrapped configuration, which allows chaining.
			return __rsval;
		}

		/// <summary>
		/// Delegate cache for the reference view-mode setter, also taking an object.
		/// </summary>
		static Delegate cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setPageRefViewMode.
		/// </summary>
		static Delegate GetSetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			// Lazily created.
			if (cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_setPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// Reference in, reference out.
		/// </summary>
		static IntPtr n_SetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrows the Java mode reference; a zero reference yields null.
			global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the override with the wrapped mode and returns its result as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetPageRefViewMode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPageRefViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
		[Register ("setPageRefViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPageRefViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPageRefViewMode (global::ixratra.PDF.PDFViewCtrl.PageViewModes p0)
		{
			// Same parameter type as SetPagePreferredViewMode; only the Java name differs.
			const string __id = "setPageRefViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null maps to a Java null, and a handle is borrowed otherwise.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The call runs before KeepAlive so that the mode stays reachable throughout it.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes over the returned reference.
			var __rsval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the mode wrapper reachable until after the Java call.
			GC.KeepAlive (p0);
			// Returns the configuration for chaining.
			return __rsval;
		}

		/// <summary>
		/// Delegate cache for the vertical column-spacing setter.
		/// </summary>
		static Delegate cb_setPageVerticalColumnSpacing_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by SetPageVerticalColumnSpacing's Register attribute.
		/// </summary>
		static Delegate GetSetPageVerticalColumnSpacing_IHandler ()
		{
			// Built on demand.
			if (cb_setPageVerticalColumnSpacing_I == null)
				cb_setPageVerticalColumnSpacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPageVerticalColumnSpacing_I);
			return cb_setPageVerticalColumnSpacing_I;
		}

		/// <summary>
		/// Int parameter from Java.
		/// </summary>
		static IntPtr n_SetPageVerticalColumnSpacing_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is returned as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetPageVerticalColumnSpacing (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPageVerticalColumnSpacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPageVerticalColumnSpacing", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPageVerticalColumnSpacing_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPageVerticalColumnSpacing (int p0)
		{
			// "(I)" setter paired with PageVerticalColumnSpacing.
			const string __id = "setPageVerticalColumnSpacing.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Int by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the vertical padding setter.
		/// </summary>
		static Delegate cb_setPageVerticalPadding_I;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setPageVerticalPadding.
		/// </summary>
		static Delegate GetSetPageVerticalPadding_IHandler ()
		{
			// Created once.
			if (cb_setPageVerticalPadding_I == null)
				cb_setPageVerticalPadding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPageVerticalPadding_I);
			return cb_setPageVerticalPadding_I;
		}

		/// <summary>
		/// Java-to-C# path for the vertical padding.
		/// </summary>
		static IntPtr n_SetPageVerticalPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetPageVerticalPadding (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPageVerticalPadding' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPageVerticalPadding", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPageVerticalPadding_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPageVerticalPadding (int p0)
		{
			// "(I)" setter paired with PageVerticalPadding.
			const string __id = "setPageVerticalPadding.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Padding by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the current view-mode setter, the third setter that takes an object.
		/// </summary>
		static Delegate cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetPageViewMode's Register attribute.
		/// </summary>
		static Delegate GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			// Lazily built.
			if (cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// Reference in, reference out.
		/// </summary>
		static IntPtr n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Borrowed lookup of the peer.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the mode without taking Java's reference.
			global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the override and converts the result for Java.
			return JNIEnv.ToLocalJniHandle (__this.SetPageViewMode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setPageViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
		[Register ("setPageViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetPageViewMode (global::ixratra.PDF.PDFViewCtrl.PageViewModes p0)
		{
			// Same object-parameter shape as the other view-mode setters.
			const string __id = "setPageViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is sent as null; otherwise the handle is borrowed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Result kept in a local so that KeepAlive can follow the call.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes over the returned reference.
			var __rsval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// The mode wrapper stays alive through the Java call.
			GC.KeepAlive (p0);
			// Returns the configuration for chaining.
			return __rsval;
		}

		/// <summary>
		/// Delegate cache for the rendered-content cache size setter; the _J suffix marks a long
		/// parameter.
		/// </summary>
		static Delegate cb_setRenderedContentCacheSize_J;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setRenderedContentCacheSize.
		/// </summary>
		static Delegate GetSetRenderedContentCacheSize_JHandler ()
		{
			// Created on first use.
			if (cb_setRenderedContentCacheSize_J == null)
				cb_setRenderedContentCacheSize_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetRenderedContentCacheSize_J);
			return cb_setRenderedContentCacheSize_J;
		}

		/// <summary>
		/// Receives a 64-bit long, so sizes above the int range arrive intact.
		/// </summary>
		static IntPtr n_SetRenderedContentCacheSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetRenderedContentCacheSize (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setRenderedContentCacheSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setRenderedContentCacheSize", "(J)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetRenderedContentCacheSize_JHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetRenderedContentCacheSize (long p0)
		{
			// Signature "(J)...": one long in, a configuration out.
			const string __id = "setRenderedContentCacheSize.(J)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is stored by value without truncation.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the runtime thumbnail-generation setter.
		/// </summary>
		static Delegate cb_setThumbnailGenerateAtRuntime_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by SetThumbnailGenerateAtRuntime's Register attribute.
		/// </summary>
		static Delegate GetSetThumbnailGenerateAtRuntime_ZHandler ()
		{
			// Built once.
			if (cb_setThumbnailGenerateAtRuntime_Z == null)
				cb_setThumbnailGenerateAtRuntime_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetThumbnailGenerateAtRuntime_Z);
			return cb_setThumbnailGenerateAtRuntime_Z;
		}

		/// <summary>
		/// Boolean setter path from Java.
		/// </summary>
		static IntPtr n_SetThumbnailGenerateAtRuntime_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is converted for Java.
			return JNIEnv.ToLocalJniHandle (__this.SetThumbnailGenerateAtRuntime (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setThumbnailGenerateAtRuntime' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setThumbnailGenerateAtRuntime", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetThumbnailGenerateAtRuntime_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetThumbnailGenerateAtRuntime (bool p0)
		{
			// "(Z)" setter paired with IsThumbnailGenerateAtRuntime.
			const string __id = "setThumbnailGenerateAtRuntime.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Flag by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the absolute thumbnail cache size setter, taking a long.
		/// </summary>
		static Delegate cb_setThumbnailMaxAbsoluteCacheSize_J;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setThumbnailMaxAbsoluteCacheSize.
		/// </summary>
		static Delegate GetSetThumbnailMaxAbsoluteCacheSize_JHandler ()
		{
			// Lazily created.
			if (cb_setThumbnailMaxAbsoluteCacheSize_J == null)
				cb_setThumbnailMaxAbsoluteCacheSize_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetThumbnailMaxAbsoluteCacheSize_J);
			return cb_setThumbnailMaxAbsoluteCacheSize_J;
		}

		/// <summary>
		/// A long arrives from Java with its full 64 bits.
		/// </summary>
		static IntPtr n_SetThumbnailMaxAbsoluteCacheSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns its result.
			return JNIEnv.ToLocalJniHandle (__this.SetThumbnailMaxAbsoluteCacheSize (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setThumbnailMaxAbsoluteCacheSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setThumbnailMaxAbsoluteCacheSize", "(J)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetThumbnailMaxAbsoluteCacheSize_JHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetThumbnailMaxAbsoluteCacheSize (long p0)
		{
			// "(J)" setter paired with ThumbnailMaxAbsoluteCacheSize.
			const string __id = "setThumbnailMaxAbsoluteCacheSize.(J)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is passed unchanged.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the percentage thumbnail cache setter, taking a double.
		/// </summary>
		static Delegate cb_setThumbnailMaxPercentageCacheSize_D;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetThumbnailMaxPercentageCacheSize's Register attribute.
		/// </summary>
		static Delegate GetSetThumbnailMaxPercentageCacheSize_DHandler ()
		{
			// Built on demand.
			if (cb_setThumbnailMaxPercentageCacheSize_D == null)
				cb_setThumbnailMaxPercentageCacheSize_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_SetThumbnailMaxPercentageCacheSize_D);
			return cb_setThumbnailMaxPercentageCacheSize_D;
		}

		/// <summary>
		/// A double arrives from Java.
		/// </summary>
		static IntPtr n_SetThumbnailMaxPercentageCacheSize_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result becomes a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetThumbnailMaxPercentageCacheSize (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setThumbnailMaxPercentageCacheSize' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setThumbnailMaxPercentageCacheSize", "(D)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetThumbnailMaxPercentageCacheSize_DHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetThumbnailMaxPercentageCacheSize (double p0)
		{
			// "(D)" setter, unlike the "(J)" absolute-size setter.
			const string __id = "setThumbnailMaxPercentageCacheSize.(D)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Double by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the thumbnail side-length setter.
		/// </summary>
		static Delegate cb_setThumbnailMaxSideLength_I;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setThumbnailMaxSideLength.
		/// </summary>
		static Delegate GetSetThumbnailMaxSideLength_IHandler ()
		{
			// Created once.
			if (cb_setThumbnailMaxSideLength_I == null)
				cb_setThumbnailMaxSideLength_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetThumbnailMaxSideLength_I);
			return cb_setThumbnailMaxSideLength_I;
		}

		/// <summary>
		/// Int parameter from Java.
		/// </summary>
		static IntPtr n_SetThumbnailMaxSideLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetThumbnailMaxSideLength (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setThumbnailMaxSideLength' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setThumbnailMaxSideLength", "(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetThumbnailMaxSideLength_IHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetThumbnailMaxSideLength (int p0)
		{
			// "(I)" setter paired with ThumbnailMaxSideLength.
			const string __id = "setThumbnailMaxSideLength.(I)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Int by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the thumbnail disk-cache setter.
		/// </summary>
		static Delegate cb_setThumbnailUseDiskCache_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler referenced by SetThumbnailUseDiskCache's Register attribute.
		/// </summary>
		static Delegate GetSetThumbnailUseDiskCache_ZHandler ()
		{
			// Lazily built.
			if (cb_setThumbnailUseDiskCache_Z == null)
				cb_setThumbnailUseDiskCache_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetThumbnailUseDiskCache_Z);
			return cb_setThumbnailUseDiskCache_Z;
		}

		/// <summary>
		/// Boolean setter path.
		/// </summary>
		static IntPtr n_SetThumbnailUseDiskCache_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the result for Java.
			return JNIEnv.ToLocalJniHandle (__this.SetThumbnailUseDiskCache (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setThumbnailUseDiskCache' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setThumbnailUseDiskCache", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetThumbnailUseDiskCache_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetThumbnailUseDiskCache (bool p0)
		{
			// "(Z)" setter paired with IsThumbnailUseDiskCache.
			const string __id = "setThumbnailUseDiskCache.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Flag by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the embedded-thumbnail setter.
		/// </summary>
		static Delegate cb_setThumbnailUseEmbedded_Z;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the handler for setThumbnailUseEmbedded.
		/// </summary>
		static Delegate GetSetThumbnailUseEmbedded_ZHandler ()
		{
			// Created on first request.
			if (cb_setThumbnailUseEmbedded_Z == null)
				cb_setThumbnailUseEmbedded_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetThumbnailUseEmbedded_Z);
			return cb_setThumbnailUseEmbedded_Z;
		}

		/// <summary>
		/// Boolean from Java, reference back.
		/// </summary>
		static IntPtr n_SetThumbnailUseEmbedded_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Peer lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns its result.
			return JNIEnv.ToLocalJniHandle (__this.SetThumbnailUseEmbedded (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setThumbnailUseEmbedded' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setThumbnailUseEmbedded", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetThumbnailUseEmbedded_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetThumbnailUseEmbedded (bool p0)
		{
			// "(Z)" setter paired with IsThumbnailUseEmbedded.
			const string __id = "setThumbnailUseEmbedded.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// One slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Flag by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the returned configuration.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the URL-extraction setter, the last of the chainable setters.
		/// </summary>
		static Delegate cb_setUrlExtraction_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetUrlExtraction's Register attribute.
		/// </summary>
		static Delegate GetSetUrlExtraction_ZHandler ()
		{
			// Built once.
			if (cb_setUrlExtraction_Z == null)
				cb_setUrlExtraction_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetUrlExtraction_Z);
			return cb_setUrlExtraction_Z;
		}

		/// <summary>
		/// Boolean setter path from Java.
		/// </summary>
		static IntPtr n_SetUrlExtraction_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Borrowed lookup.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is returned as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetUrlExtraction (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='setUrlExtraction' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUrlExtraction", "(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetSetUrlExtraction_ZHandler")]
		public virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig SetUrlExtraction (bool p0)
		{
			// "(Z)" setter paired with IsUrlExtraction.
			const string __id = "setUrlExtraction.(Z)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;";
			// Single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Flag by value.
			__args [0] = new JniArgumentValue (p0);
			// Wraps the configuration Java returns.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the case where writeToParcel is overridden in a managed subclass. It
		/// is an Action rather than a Func because the Java method returns void.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in WriteToParcel's Register attribute.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			// Created once on demand.
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			// Returns the stored delegate.
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Receives the Parcel as a reference and the flags as a raw int.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			// Borrowed lookup of the peer being written.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Parcel without taking ownership; the caller keeps it.
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Casts the raw int to ParcelableWriteFlags. A C# enum cast keeps every bit, including
			// values with no named member.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			// Calls the virtual method, so a subclass can write its own data; nothing is returned
			// to Java.
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='PDFViewCtrlConfig']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			// Signature "(Landroid/os/Parcel;I)V": a Parcel and an int in, nothing out.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			// Two slots: the Parcel handle first, then the flags.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Parcel is passed to Java as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The enum goes back to the int the Java signature expects, with its numeric value
			// unchanged.
			__args [1] = new JniArgumentValue ((int) p1);
			// Void call; the Java implementation writes the configuration's state into the Parcel.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the Parcel wrapper alive until Java has finished writing through its handle.
			GC.KeepAlive (p0);
		}

	}
}
