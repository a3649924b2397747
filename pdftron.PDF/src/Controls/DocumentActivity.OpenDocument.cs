using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
    public partial class DocumentActivity
    {

        /// <summary>
        /// This method opens a file in this activity with default configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Uri of file to open</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;Landroid/net/Uri;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, global::Android.Net.Uri p1)
        {
            // Static call with no activity instance yet, so it goes through StaticMethods. Java
            // uses the given context to build the start intent.
            const string __id = "openDocument.(Landroid/content/Context;Landroid/net/Uri;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            // Both wrappers are kept alive until the call returns, so their handles stay valid
            // while Java reads them.
            global::System.GC.KeepAlive(p0);
            global::System.GC.KeepAlive(p1);
        }

        /// <summary>
        /// This method opens a file in this activity with custom configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Uri of file to open</param>
        /// <param name="p2">Viewer configuration for opened document</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;Landroid/net/Uri;Lcom/pdftron/pdf/config/ViewerConfig;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, global::Android.Net.Uri p1, global::pdftron.PDF.Config.ViewerConfig p2)
        {
            const string __id = "openDocument.(Landroid/content/Context;Landroid/net/Uri;Lcom/pdftron/pdf/config/ViewerConfig;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            // ViewerConfig is already a Java object type, so its handle is taken without a cast; a
            // null config passes as a null reference.
            __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : p2.Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            global::System.GC.KeepAlive(p0);
            global::System.GC.KeepAlive(p1);
            global::System.GC.KeepAlive(p2);
        }

        /// <summary>
        /// This method opens a file with a password in this activity with default configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Uri of file to open</param>
        /// <param name="p2">Optional password</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, global::Android.Net.Uri p1, string p2)
        {
            const string __id = "openDocument.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)V";
            // The password is copied to a new Java string, and a null password passes as a null
            // reference, matching its optional role. The copy is deleted in finally even if the
            // call throws.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p2);
                // The password needs no KeepAlive, because Java received its own copy, released
                // just above.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// This method opens a file with a password in this activity with custom configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Uri of file to open</param>
        /// <param name="p2">Optional password</param>
        /// <param name="p3">Viewer configuration for opened document</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Lcom/pdftron/pdf/config/ViewerConfig;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, global::Android.Net.Uri p1, string p2, global::pdftron.PDF.Config.ViewerConfig p3)
        {
            // Argument order must match the JNI signature exactly: context, uri, password, config.
            const string __id = "openDocument.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Lcom/pdftron/pdf/config/ViewerConfig;)V";
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(native_p2);
                __args[3] = new JniArgumentValue((p3 == null) ? IntPtr.Zero : p3.Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p2);
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p3);
            }
        }

        /// <summary>
        /// This method opens a raw document in this activity with default configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Raw document id</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;I)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, int p1)
        {
            const string __id = "openDocument.(Landroid/content/Context;I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // The raw resource id goes by value, so it needs neither a reference nor a KeepAlive;
            // only the context is kept alive.
            __args[1] = new JniArgumentValue(p1);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            global::System.GC.KeepAlive(p0);
        }

        /// <summary>
        /// This method opens a raw document in this activity with custom configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Raw document id</param>
        /// <param name="p2">Viewer configuration for opened document</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;ILcom/pdftron/pdf/config/ViewerConfig;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, int p1, global::pdftron.PDF.Config.ViewerConfig p2)
        {
            const string __id = "openDocument.(Landroid/content/Context;ILcom/pdftron/pdf/config/ViewerConfig;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : p2.Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            global::System.GC.KeepAlive(p0);
            global::System.GC.KeepAlive(p2);
        }

        /// <summary>
        /// This method opens a raw document with password in this activity with default configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Raw document id</param>
        /// <param name="p2">Optional password</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;ILjava/lang/String;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, int p1, string p2)
        {
            const string __id = "openDocument.(Landroid/content/Context;ILjava/lang/String;)V";
            // Same password handling as the Uri overloads: a fresh Java string, null for no
            // password, released in finally.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(native_p2);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p2);
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// This method opens a raw document with password in this activity with custom configuration options.
        /// </summary>
        /// <param name="p0">Activity context to create the start intent</param>
        /// <param name="p1">Raw document id</param>
        /// <param name="p2">Optional password</param>
        /// <param name="p3">Viewer configuration for opened document</param>
        [global::Android.Runtime.Register("openDocument", "(Landroid/content/Context;ILjava/lang/String;Lcom/pdftron/pdf/config/ViewerConfig;)V", "")]
        public static unsafe void OpenDocument(global::Android.Content.Context p0, int p1, string p2, global::pdftron.PDF.Config.ViewerConfig p3)
        {
            const string __id = "openDocument.(Landroid/content/Context;ILjava/lang/String;Lcom/pdftron/pdf/config/ViewerConfig;)V";
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // The id sits second and the password third, as the signature requires. Swapping
                // the order would pass the wrong JNI types to Java.
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(native_p2);
                __args[3] = new JniArgumentValue((p3 == null) ? IntPtr.Zero : p3.Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p2);
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p3);
            }
        }

    }
}
