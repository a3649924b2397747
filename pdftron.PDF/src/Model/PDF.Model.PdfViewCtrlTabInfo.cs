/*
 * Exposes a Java tab-state object to .NET: each property reads or writes the matching Java
 * instance field by its encoded name and type signature, or calls the Java getter or setter.
 * String fields go through two private helpers that convert between Java and .NET strings and
 * manage the temporary JNI reference. The static handler methods and their cached delegates route
 * calls from Java back into the managed `HasPagePresentationMode` and `PagePresentationMode`
 * members. All access resolves through the shared `_members` table for the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Model {
  [Register ("com/pdftron/pdf/model/PdfViewCtrlTabInfo", DoNotGenerateAcw = true)]
  public class PdfViewCtrlTabInfo : Java.Lang.Object {
    /// <summary>
    /// Shared lookup for the Java class's fields, methods and constructors. Members are keyed as
    /// "name.signature", for example "zoom.D" for a double or "lastPage.I" for an int.
    /// </summary>
    internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/model/PdfViewCtrlTabInfo", typeof (PdfViewCtrlTabInfo));

    /// <summary>
    /// Caches the delegate for each handler method, so each one is created once on first request
    /// and then reused.
    /// </summary>
    static Delegate cb_hasPagePresentationMode;
    static Delegate cb_getPagePresentationMode;
    static Delegate cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_;

    [Register ("bookmarkDialogCurrentTab")]
    public int BookmarkDialogCurrentTab {
      // The ".I" suffix is the JNI signature for int; ".Z" marks boolean, ".D" double and
      // ".Ljava/lang/String;" a string reference. These suffixes must match the Java field's
      // declared type for the lookup to succeed.
      get { return _members.InstanceFields.GetInt32Value ("bookmarkDialogCurrentTab.I", this); }
      set { _members.InstanceFields.SetValue ("bookmarkDialogCurrentTab.I", this, value); }
    }

    [Register ("fileExtension")]
    public string FileExtension {
      // Strings are reference fields, so they go through the helpers, which convert the value and
      // release the temporary JNI reference.
      get { return ReadStringField ("fileExtension.Ljava/lang/String;"); }
      set { WriteStringField ("fileExtension.Ljava/lang/String;", value); }
    }

    [Register ("hScrollPos")]
    public int HScrollPos {
      get { return _members.InstanceFields.GetInt32Value ("hScrollPos.I", this); }
      set { _members.InstanceFields.SetValue ("hScrollPos.I", this, value); }
    }

    [Register ("isReflowMode")]
    public bool IsReflowMode {
      get { return _members.InstanceFields.GetBooleanValue ("isReflowMode.Z", this); }
      set { _members.InstanceFields.SetValue ("isReflowMode.Z", this, value); }
    }

    [Register ("isRtlMode")]
    public bool IsRtlMode {
      get { return _members.InstanceFields.GetBooleanValue ("isRtlMode.Z", this); }
      set { _members.InstanceFields.SetValue ("isRtlMode.Z", this, value); }
    }

    [Register ("lastPage")]
    public int LastPage {
      get { return _members.InstanceFields.GetInt32Value ("lastPage.I", this); }
      set { _members.InstanceFields.SetValue ("lastPage.I", this, value); }
    }

    [Register ("pageRotation")]
    public int PageRotation {
      get { return _members.InstanceFields.GetInt32Value ("pageRotation.I", this); }
      set { _members.InstanceFields.SetValue ("pageRotation.I", this, value); }
    }

    [Register ("password")]
    public string Password {
      get { return ReadStringField ("password.Ljava/lang/String;"); }
      set { WriteStringField ("password.Ljava/lang/String;", value); }
    }

    [Register ("reflowTextSize")]
    public int ReflowTextSize {
      get { return _members.InstanceFields.GetInt32Value ("reflowTextSize.I", this); }
      set { _members.InstanceFields.SetValue ("reflowTextSize.I", this, value); }
    }

    [Register ("tabLastViewedTimestamp")]
    public string TabLastViewedTimestamp {
      get { return ReadStringField ("tabLastViewedTimestamp.Ljava/lang/String;"); }
      set { WriteStringField ("tabLastViewedTimestamp.Ljava/lang/String;", value); }
    }

    [Register ("tabSource")]
    public int TabSource {
      get { return _members.InstanceFields.GetInt32Value ("tabSource.I", this); }
      set { _members.InstanceFields.SetValue ("tabSource.I", this, value); }
    }

    [Register ("tabTitle")]
    public string TabTitle {
      get { return ReadStringField ("tabTitle.Ljava/lang/String;"); }
      set { WriteStringField ("tabTitle.Ljava/lang/String;", value); }
    }

    [Register ("vScrollPos")]
    public int VScrollPos {
      get { return _members.InstanceFields.GetInt32Value ("vScrollPos.I", this); }
      set { _members.InstanceFields.SetValue ("vScrollPos.I", this, value); }
    }

    [Register ("zoom")]
    public double Zoom {
      get { return _members.InstanceFields.GetDoubleValue ("zoom.D", this); }
      set { _members.InstanceFields.SetValue ("zoom.D", this, value); }
    }

    internal static IntPtr class_ref {
      // Handle of the Java class object, taken from the peer type in `_members`.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java reference. `transfer` says whether this wrapper takes over ownership
    /// of that reference.
    /// </summary>
    protected PdfViewCtrlTabInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    [Register (".ctor", "()V", "")]
    public unsafe PdfViewCtrlTabInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
      // Returns early if a Java object is already bound, so a second Java instance is not created.
      if (Handle != IntPtr.Zero)
        return;

      const string signature = "()V";
      // Creates the Java object for the runtime type from `GetType()`. `SetHandle` takes ownership
      // of the returned local reference, and `FinishCreateInstance` then runs the Java constructor
      // with the "()V" signature.
      var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
      SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance (signature, this, null);
    }

    [Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
    public unsafe PdfViewCtrlTabInfo (Org.Json.JSONObject p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
      if (Handle != IntPtr.Zero)
        return;

      const string signature = "(Lorg/json/JSONObject;)V";
      JniArgumentValue* args = stackalloc JniArgumentValue [1];
      // A null JSONObject is passed to Java as a null reference.
      args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
      var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
      SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance (signature, this, args);
      // Keeps `p0` from being collected until the Java constructor has finished using its handle.
      GC.KeepAlive (p0);
    }

    string ReadStringField (string encodedMember) {
      // Returns a local reference to the Java string held in the field.
      var reference = _members.InstanceFields.GetObjectValue (encodedMember, this);
      // Converts to a .NET string. `TransferLocalRef` hands the local reference to the conversion,
      // which releases it.
      return JNIEnv.GetString (reference.Handle, JniHandleOwnership.TransferLocalRef);
    }

    void WriteStringField (string encodedMember, string value) {
      // Creates a new Java string and gets a local reference that this method must delete.
      IntPtr nativeValue = JNIEnv.NewString (value);
      try {
        // The field stores its own reference to the string, so the local one can be dropped
        // afterward.
        _members.InstanceFields.SetValue (encodedMember, this, new JniObjectReference (nativeValue));
      } finally {
        // Runs in `finally` so the local reference is freed even if `SetValue` throws; otherwise
        // repeated writes would use up the local reference table.
        JNIEnv.DeleteLocalRef (nativeValue);
      }
    }

    /// <summary>
    /// Named in the getter's `Register` attribute. Supplies the delegate through which a Java call
    /// to `hasPagePresentationMode` reaches `n_HasPagePresentationMode`.
    /// </summary>
    static Delegate GetHasPagePresentationModeHandler () {
      if (cb_hasPagePresentationMode == null)
        cb_hasPagePresentationMode = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_HasPagePresentationMode));
      return cb_hasPagePresentationMode;
    }

    static bool n_HasPagePresentationMode (IntPtr jnienv, IntPtr native__this) {
      // Finds the managed object for the Java `this`. `DoNotTransfer` leaves the reference owned
      // by the Java caller.
      var self = Java.Lang.Object.GetObject<PdfViewCtrlTabInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return self.HasPagePresentationMode;
    }

    public virtual unsafe bool HasPagePresentationMode {
      [Register ("hasPagePresentationMode", "()Z", "GetHasPagePresentationModeHandler")]
      get {
        // Calls the Java method virtually, so an override on the Java side decides the result.
        return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasPagePresentationMode.()Z", this, null);
      }
    }

    static Delegate GetGetPagePresentationModeHandler () {
      if (cb_getPagePresentationMode == null)
        cb_getPagePresentationMode = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetPagePresentationMode));
      return cb_getPagePresentationMode;
    }

    static IntPtr n_GetPagePresentationMode (IntPtr jnienv, IntPtr native__this) {
      var self = Java.Lang.Object.GetObject<PdfViewCtrlTabInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Returns the mode to Java as a new local JNI handle, which Java then owns.
      return JNIEnv.ToLocalJniHandle (self.PagePresentationMode);
    }

    static Delegate GetSetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler () {
      if (cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ == null)
        cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_));
      return cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_;
    }

    static void n_SetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
      var self = Java.Lang.Object.GetObject<PdfViewCtrlTabInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Wraps the incoming Java mode without taking ownership of its reference, then assigns it
      // through the managed setter.
      var mode = Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.PagePresentationModes> (native_p0, JniHandleOwnership.DoNotTransfer);
      self.PagePresentationMode = mode;
    }

    public virtual unsafe ixratra.PDF.PDFViewCtrl.PagePresentationModes PagePresentationMode {
      [Register ("getPagePresentationMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", "GetGetPagePresentationModeHandler")]
      get {
        var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPagePresentationMode.()Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", this, null);
        // `TransferLocalRef` hands the call's local reference to the wrapper, so the caller has
        // nothing left to release.
        return Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.PagePresentationModes> (result.Handle, JniHandleOwnership.TransferLocalRef);
      }
      [Register ("setPagePresentationMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V", "GetSetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler")]
      set {
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        // A null value is sent to Java as a null reference.
        args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("setPagePresentationMode.(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V", this, args);
        // Keeps `value` alive until the Java call has used its handle.
        GC.KeepAlive (value);
      }
    }
  }
}
