using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Java.IO;
using Java.Util;
using Org.Json;

using pdftron.PDF.Model;
using ixratra.Filters;
using ixratra.PDF;
using ixratra.PDF.Annots;

using Uri = Android.Net.Uri;

namespace pdftron.PDF.Tools.Utils
{
        /// <summary>
        /// The Java class already exists in the library, so no callable wrapper is generated for
        /// it. The Register name must stay the Java class's slash-separated name.
        /// </summary>
        [Register("com/pdftron/pdf/utils/Utils", DoNotGenerateAcw = true)]
        public class Utils : Java.Lang.Object
        {

            /// <summary>
            /// These are C# constants, so their values are compiled into every caller. Changing one
            /// requires rebuilding the callers as well as this file.
            /// </summary>
            [Register("INTERSECTION_EPSILON")]
            public const double IntersectionEpsilon = 0d;
            /// <summary>
            /// GetUriType returns one of these four codes. Compare its result against these names
            /// rather than literals, with 0 as the unknown case.
            /// </summary>
            [Register("URI_TYPE_DOCUMENT")]
            public const int UriTypeDocument = 2;
            [Register("URI_TYPE_FILE")]
            public const int UriTypeFile = 1;
            [Register("URI_TYPE_TREE")]
            public const int UriTypeTree = 3;
            [Register("URI_TYPE_UNKNOWN")]
            public const int UriTypeUnknown = 0;
            /// <summary>
            /// The Java field name is lower case, unlike the others, and the Register string must
            /// keep that spelling.
            /// </summary>
            [Register("vertex_dist_epsilon")]
            public const double VertexDistEpsilon = 1e-08;

            /// <summary>
            /// One shared table caches the Java class and the method ids for every static call
            /// below. The class name must equal the one in the Register attribute on the class.
            /// </summary>
            internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/utils/Utils", typeof(Utils));

            internal static IntPtr class_ref
            {
                // The handle belongs to _members and stays valid for the life of the type, so
                // callers must never delete it.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Together with ThresholdType, this tells the runtime where this binding's own members
            /// stop when a managed subclass overrides them.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used when the runtime wraps an existing Java object. transfer tells this peer
            /// whether it now owns that handle.
            /// </summary>
            protected Utils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public Utils() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A nonzero handle means a Java instance already backs this peer, so a second
                // instance must not be created and attached.
                if (Handle != IntPtr.Zero)
                    return;
                // The Java object is allocated first. Its handle must be set on this peer before
                // FinishCreateInstance runs the ()V constructor, so these three steps keep this
                // order. GetType() rather than typeof(Utils) lets a managed subclass be created as
                // its own type.
                Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // The peer takes over the local reference and keeps its own handle, so the local
                // reference must not be deleted here.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            //*
            // * The name of the device

            public static string DeviceName
            {
                // Each read calls into Java, and nothing is cached.
                [Register("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
                get { return ToText(CallObject("getDeviceName.()Ljava/lang/String;")); }
            }

            //*
            // * Determine how much space is available on the device's internal storage
            // * @return The amount of free disk space available, in bytes.

            public static long FreeDiskStorage
            {
                // Each read calls Java again, so two reads can differ as storage changes. The
                // value is in bytes.
                [Register("getFreeDiskStorage", "()J", "GetGetFreeDiskStorageHandler")]
                get { return CallInt64("getFreeDiskStorage.()J"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a JELLY_BEAN_MR1 or later device

            public static bool IsJellyBeanMR1
            {
                // Each read is a fresh JNI call, so store the result in code that runs often.
                [Register("isJellyBeanMR1", "()Z", "GetIsJellyBeanMR1Handler")]
                get { return CallBoolean("isJellyBeanMR1.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a JELLY_BEAN_MR2 or later device

            public static bool IsJellyBeanMR2
            {
                [Register("isJellyBeanMR2", "()Z", "GetIsJellyBeanMR2Handler")]
                get { return CallBoolean("isJellyBeanMR2.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a KITKAT or later device.

            public static bool IsKitKat
            {
                [Register("isKitKat", "()Z", "GetIsKitKatHandler")]
                get { return CallBoolean("isKitKat.()Z"); }
            }

            //*
            // * @return True if the current device version matches the KITKAT version, not above or below.

            public static bool IsKitKatOnly
            {
                // This is true only on that single version, while IsKitKat stays true on later
                // ones.
                [Register("isKitKatOnly", "()Z", "GetIsKitKatOnlyHandler")]
                get { return CallBoolean("isKitKatOnly.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a LOLLIPOP or later device.

            public static bool IsLollipop
            {
                [Register("isLollipop", "()Z", "GetIsLollipopHandler")]
                get { return CallBoolean("isLollipop.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a LOLLIPOP_MR1 or later device.

            public static bool IsLollipopMR1
            {
                [Register("isLollipopMR1", "()Z", "GetIsLollipopMR1Handler")]
                get { return CallBoolean("isLollipopMR1.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a MARSHMALLOW or later device.

            public static bool IsMarshmallow
            {
                [Register("isMarshmallow", "()Z", "GetIsMarshmallowHandler")]
                get { return CallBoolean("isMarshmallow.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a NOUGAT or later device.

            public static bool IsNougat
            {
                [Register("isNougat", "()Z", "GetIsNougatHandler")]
                get { return CallBoolean("isNougat.()Z"); }
            }

            //*
            // * Evaluates the current device to determine whether it is a OREO or later device.

            public static bool IsOreo
            {
                [Register("isOreo", "()Z", "GetIsOreoHandler")]
                get { return CallBoolean("isOreo.()Z"); }
            }

            //*
            // * @return A boolean if the device language is set to Arabic/Persian

            public static bool IsSystemLanguagePersianArabic
            {
                // Each read calls into Java, so a change to the language setting shows up on the
                // next read.
                [Register("isSystemLanguagePersianArabic", "()Z", "GetIsSystemLanguagePersianArabicHandler")]
                get { return CallBoolean("isSystemLanguagePersianArabic.()Z"); }
            }

            /**
            * Returns a copy of bmp with all effective pixels' alpha adjusted.
            *
            * @param bmp   source bitmap
            * @param alpha new alpha value to replace the effective pixels' alpha
            * @return new bitmap
            */

            [Register("adjustAlpha", "(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", "")]
            public static Bitmap AdjustAlpha(Bitmap bmp, int alpha)
            {
                // bmp is kept alive until after the call because only its raw handle was passed.
                // Without GC.KeepAlive, the collector could finalize the peer and free its Java
                // reference while Java is still reading the bitmap. The returned bitmap is a
                // separate object.
                Bitmap result = ToObject<Bitmap>(CallObject("adjustAlpha.(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", Arg(bmp), Arg(alpha)));
                GC.KeepAlive(bmp);
                return result;
            }

            /**
            * Returns a copy of color with its alpha adjusted.
            *
            * @param color Source color
            * @param ratio alpha ratio to adjust
            * @return Color with its alpha adjusted
            */

            [Register("adjustAlphaColor", "(IF)I", "")]
            public static int AdjustAlphaColor(int color, float ratio)
            {
                // Android colour ints pack the channels as 0xAARRGGBB, so alpha is the top byte.
                // For example, 0x80FF0000 is red with alpha 128. Only primitives are passed, so no
                // KeepAlive is needed.
                return CallInt32("adjustAlphaColor.(IF)I", Arg(color), Arg(ratio));
            }

            /**
            * Applies the day/night setting to the activity.
            *
            * @param appCompatActivity The activity
            * @return Returns whether the device displays Night Mode
            */
            [Register("applyDayNight", "(Landroidx/appcompat/app/AppCompatActivity;)Z", "")]
            public static bool ApplyDayNight(AppCompatActivity appCompatActivity)
            {
                // A true result means the night appearance is in effect for this activity after
                // the call.
                bool result = CallBoolean("applyDayNight.(Landroidx/appcompat/app/AppCompatActivity;)Z", Arg(appCompatActivity));
                GC.KeepAlive(appCompatActivity);
                return result;
            }

            /**
            * Create and return an ExternalFileInfo object for a Uri.
            *
            * @param context Android context
            * @param uri     Remote Uri
            * @return External File Information object
            */

            [Register("buildExternalFile", "(Landroid/content/Context;Landroid/net/Uri;)Lcom/pdftron/pdf/model/ExternalFileInfo;", "")]
            public static ExternalFileInfo BuildExternalFile(Context context, Uri uri)
            {
                // Both the context and the uri are passed as raw handles, so both are kept alive
                // until the call returns.
                ExternalFileInfo result = ToObject<ExternalFileInfo>(CallObject("buildExternalFile.(Landroid/content/Context;Landroid/net/Uri;)Lcom/pdftron/pdf/model/ExternalFileInfo;", Arg(context), Arg(uri)));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Build the boundary box of a page in client space.
            *
            * @param pdfViewCtrl PDFViewCtrl that is displaying the file
            * @param pageNum     page number of the document
            * @return The page's boundary box
            */

            [Register("buildPageBoundBoxOnClient", "(Lcom/pdftron/pdf/PDFViewCtrl;I)Landroid/graphics/RectF;", "")]
            public static RectF BuildPageBoundBoxOnClient(PDFViewCtrl pdfViewCtrl, int pageNum)
            {
                // The box comes back in client coordinates of the view, not in page coordinates.
                // pageNum is passed to Java unchanged.
                RectF result = ToObject<RectF>(CallObject("buildPageBoundBoxOnClient.(Lcom/pdftron/pdf/PDFViewCtrl;I)Landroid/graphics/RectF;", Arg(pdfViewCtrl), Arg(pageNum)));
                GC.KeepAlive(pdfViewCtrl);
                return result;
            }

            /**
            * Checks whether a resource is found in the cache folder
            *
            * @param context  Android context
            * @param filename Name of the resource to check
            * @return True if the resource exists
            */

            [Register("cacheFileExists", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
            public static bool CacheFileExists(Context context, String filename)
            {
                // NewString creates a local reference that Java only borrows. It is deleted in the
                // finally block so it is freed even when Java throws. Leaking such references in a
                // loop would overflow the local reference table.
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    // The context handle is raw, so the context stays alive through the finally
                    // block.
                    return CallBoolean("cacheFileExists.(Landroid/content/Context;Ljava/lang/String;)Z", Arg(context), Arg(nativeFilename));
                }
                finally
                {
                    // The delete and the KeepAlive may run in either order, but both must come
                    // after the call.
                    JNIEnv.DeleteLocalRef(nativeFilename);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Calculate the length of the line that connects the given two points.
            *
            * @return The length.
            */

            [Register("calcDistance", "(DDDD)D", "")]
            public static double CalcDistance(double x1, double y1, double x2, double y2)
            {
                // This is the straight-line distance. For example, from (0,0) to (3,4) it is 5.
                return CallDouble("calcDistance.(DDDD)D", Arg(x1), Arg(y1), Arg(x2), Arg(y2));
            }

            /**
            * Calculate the intersection point of two lines.
            *
            * @param x1 x coordinate of the first point on the line
            * @param y1 y coordinate of the first point on the line
            * @param x2 x coordinate of the second point on the line
            * @param y2 y coordinate of the second point on the line
            * @return the intersection point
            */

            [Register("calcIntersection", "(DDDDDDDD)Lcom/pdftron/pdf/Point;", "")]
            public static ixratra.PDF.Point CalcIntersection(double x1, double y1, double x2, double y2, double lx1, double ly1, double lx2, double ly2)
            {
                // The first line runs through (x1,y1) and (x2,y2), and the second through
                // (lx1,ly1) and (lx2,ly2). For example, the line from (0,0) to (2,2) and the line
                // from (0,2) to (2,0) meet at (1,1).
                return ToObject<ixratra.PDF.Point>(CallObject("calcIntersection.(DDDDDDDD)Lcom/pdftron/pdf/Point;", Arg(x1), Arg(y1), Arg(x2), Arg(y2), Arg(lx1), Arg(ly1), Arg(lx2), Arg(ly2)));
            }

            /**
            * Calculate the minimum distance between a line and a point
            *
            * @param x  x coordinate of the point
            * @param y  y coordinate of the point
            * @param x1 x coordinate of the first point on the line
            * @param y1 y coordinate of the first point on the line
            * @param x2 x coordinate of the second point on the line
            * @param y2 y coordinate of the second point on the line
            * @return the distance
            */

            [Register("calcLinePointDistance", "(DDDDDD)D", "")]
            public static double CalcLinePointDistance(double x, double y, double x1, double y1, double x2, double y2)
            {
                // (x,y) is the point, and the line runs through (x1,y1) and (x2,y2). For example,
                // the point (1,1) is at distance 1 from the line from (0,0) to (2,0).
                return CallDouble("calcLinePointDistance.(DDDDDD)D", Arg(x), Arg(y), Arg(x1), Arg(y1), Arg(x2), Arg(y2));
            }

            /**
            * Safe operations to perform a quiet close to a file descriptor.
            *
            * @param fileDescriptor FileDescriptor to be closed
            */

            [Register("closeQuietly", "(Landroid/os/ParcelFileDescriptor;)V", "")]
            public static void CloseQuietly(ParcelFileDescriptor fileDescriptor)
            {
                // After this call the descriptor is closed and must not be used again.
                CallVoid("closeQuietly.(Landroid/os/ParcelFileDescriptor;)V", Arg(fileDescriptor));
                GC.KeepAlive(fileDescriptor);
            }

            /**
            * Safe operations to perform a quiet close to a secondary file filter.
            *
            * @param fileFilter SecondaryFileFilter to be closed
            */

            [Register("closeQuietly", "(Lcom/pdftron/filters/SecondaryFileFilter;)V", "")]
            public static void CloseQuietly(SecondaryFileFilter fileFilter)
            {
                // After this call the filter is closed and must not be reused.
                CallVoid("closeQuietly.(Lcom/pdftron/filters/SecondaryFileFilter;)V", Arg(fileFilter));
                GC.KeepAlive(fileFilter);
            }

            /**
            * Safe operations to perform a quiet close to a PDF document.
            *
            * @param doc Intended PDFDoc to be closed
            */

            [Register("closeQuietly", "(Lcom/pdftron/pdf/PDFDoc;)V", "")]
            public static void CloseQuietly(PDFDoc doc)
            {
                // After this call the document is closed, and any further use of doc is invalid.
                CallVoid("closeQuietly.(Lcom/pdftron/pdf/PDFDoc;)V", Arg(doc));
                GC.KeepAlive(doc);
            }

            /**
            * Safe operations to perform a quiet close to a PDF document.
            *
            * @param doc        Intended PDFDoc to be closed
            * @param fileFilter SecondaryFileFilter associated with the document, also to be closed
            */

            [Register("closeQuietly", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/filters/SecondaryFileFilter;)V", "")]
            public static void CloseQuietly(PDFDoc doc, SecondaryFileFilter fileFilter)
            {
                // The document and its filter are closed in one call, and neither may be used
                // afterwards. Both peers are kept alive until the call returns.
                CallVoid("closeQuietly.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/filters/SecondaryFileFilter;)V", Arg(doc), Arg(fileFilter));
                GC.KeepAlive(doc);
                GC.KeepAlive(fileFilter);
            }

            /**
            * Safe operations to perform a quiet close to any closeable entity.
            *
            * @param closeable Intended Closeable file
            */

            [Register("closeQuietly", "(Ljava/io/Closeable;)V", "")]
            public static void CloseQuietly(ICloseable closeable)
            {
                // This takes any Java Closeable. After the call it must be treated as closed.
                CallVoid("closeQuietly.(Ljava/io/Closeable;)V", Arg(closeable));
                GC.KeepAlive(closeable);
            }

            /**
            * Convert the Android color int into a ColorPt object.
            *
            * @param color The color as an Android integer
            * @return A ColorPt object (Red, Green, Blue)
            */

            [Register("color2ColorPt", "(I)Lcom/pdftron/pdf/ColorPt;", "")]
            public static ColorPt Color2ColorPt(int color)
            {
                // ColorPt holds only red, green and blue, so the alpha byte of color has nowhere
                // to go. A round trip through ColorPt2color cannot be relied on to restore the
                // alpha.
                return ToObject<ColorPt>(CallObject("color2ColorPt.(I)Lcom/pdftron/pdf/ColorPt;", Arg(color)));
            }

            /**
            * Convert a ColorPt object into an Android color integer.
            *
            * @param color The object to convert
            * @return The integer color (A, R, G, B)
            */

            [Register("colorPt2color", "(Lcom/pdftron/pdf/ColorPt;)I", "")]
            public static int ColorPt2color(ColorPt color)
            {
                // The result is an ARGB int in the 0xAARRGGBB layout.
                int result = CallInt32("colorPt2color.(Lcom/pdftron/pdf/ColorPt;)I", Arg(color));
                GC.KeepAlive(color);
                return result;
            }

            /**
            * Convert Density Independent units into pixels
            *
            * @param context Android context that contains the resources
            * @param dp      Density independent value to be converted
            * @return Pixels computed from the value given
            */

            [Register("convDp2Pix", "(Landroid/content/Context;F)F", "")]
            public static float ConvDp2Pix(Context context, float dp)
            {
                // Android defines px = dp × density. With density 2.0, 16 dp corresponds to 32 px.
                // The context supplies the density, so results differ between screens.
                float result = CallSingle("convDp2Pix.(Landroid/content/Context;F)F", Arg(context), Arg(dp));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Convert a drawable object into a Bitmap
            *
            * @param drawable Original Drawable object to be converted
            * @return Converted Bitmap
            */

            [Register("convDrawableToBitmap", "(Landroid/graphics/drawable/Drawable;)Landroid/graphics/Bitmap;", "")]
            public static Bitmap ConvDrawableToBitmap(Drawable drawable)
            {
                // The drawable is passed as a raw handle and kept alive until the bitmap has been
                // produced.
                Bitmap result = ToObject<Bitmap>(CallObject("convDrawableToBitmap.(Landroid/graphics/drawable/Drawable;)Landroid/graphics/Bitmap;", Arg(drawable)));
                GC.KeepAlive(drawable);
                return result;
            }

            /**
            * Convert an external content uri into a file.
            *
            * @param context Android context
            * @param uri     The content Uri
            * @return The file
            */

            [Register("convExternalContentUriToFile", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/io/File;", "")]
            public static File ConvExternalContentUriToFile(Context context, Uri uri)
            {
                // Both the context and the uri stay alive until Java returns the File.
                File result = ToObject<File>(CallObject("convExternalContentUriToFile.(Landroid/content/Context;Landroid/net/Uri;)Ljava/io/File;", Arg(context), Arg(uri)));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Convert a JSON string into a map (LinkedHashMap)
            *
            * @param jdata Original object to be converted
            * @return Converted map
            */

            [Register("convJSONToMap", "(Ljava/lang/String;)Ljava/util/LinkedHashMap;", "")]
            public static LinkedHashMap ConvJSONToMap(String jdata)
            {
                // The JSON text becomes a Java string owned here. A LinkedHashMap keeps keys in
                // insertion order, so the map's iteration order is the order of entry. Only the
                // string needs releasing, because no managed peer was passed.
                IntPtr nativeData = JNIEnv.NewString(jdata);
                try
                {
                    return ToObject<LinkedHashMap>(CallObject("convJSONToMap.(Ljava/lang/String;)Ljava/util/LinkedHashMap;", Arg(nativeData)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeData);
                }
            }

            /**
            * Convert a map (LinkedHashMap) into a JSON object
            *
            * @param map Original object to be converted
            * @return Converted JSON object
            */

            [Register("convMapToJSON", "(Ljava/util/LinkedHashMap;)Lorg/json/JSONObject;", "")]
            public static JSONObject ConvMapToJSON(LinkedHashMap map)
            {
                // The map is passed as a raw handle and kept alive for the duration of the call.
                JSONObject result = ToObject<JSONObject>(CallObject("convMapToJSON.(Ljava/util/LinkedHashMap;)Lorg/json/JSONObject;", Arg(map)));
                GC.KeepAlive(map);
                return result;
            }

            /**
            * Convert pixels into Density Independent units
            *
            * @param context Android context that contains the resources
            * @param px      Pixel value to be converted
            * @return Density independent value computed from the given pixel value
            */

            [Register("convPix2Dp", "(Landroid/content/Context;F)F", "")]
            public static float ConvPix2Dp(Context context, float px)
            {
                // This is the inverse of ConvDp2Pix. With density 3.0, 48 px corresponds to 16 dp.
                float result = CallSingle("convPix2Dp.(Landroid/content/Context;F)F", Arg(context), Arg(px));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Convert a Rect in page space into a Rect in screen space
            *
            * @param pdfViewCtrl The PDFViewCtrl object
            * @param rIn         The Rect to convert
            * @param pageNum     The page number of the Rect
            * @return The converted Rect
            */

            [Register("convertFromPageRectToScreenRect", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Rect;I)Lcom/pdftron/pdf/Rect;", "")]
            public static ixratra.PDF.Rect ConvertFromPageRectToScreenRect(PDFViewCtrl pdfViewCtrl, ixratra.PDF.Rect rIn, int pageNum)
            {
                // rIn is in page space for pageNum, and the result is in screen space. Both peers
                // are kept alive because only their raw handles were passed.
                ixratra.PDF.Rect result = ToObject<ixratra.PDF.Rect>(CallObject("convertFromPageRectToScreenRect.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Rect;I)Lcom/pdftron/pdf/Rect;", Arg(pdfViewCtrl), Arg(rIn), Arg(pageNum)));
                GC.KeepAlive(pdfViewCtrl);
                GC.KeepAlive(rIn);
                return result;
            }

            /**
            * Convert a Rect in page space into a Rect in scroll viewer space
            *
            * @param pdfViewCtrl The PDFViewCtrl object
            * @param rIn         The Rect to convert
            * @param pageNum     The page number of the Rect
            * @return The converted Rect
            */

            [Register("convertFromPageRectToScrollViewerRect", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Rect;I)Lcom/pdftron/pdf/Rect;", "")]
            public static ixratra.PDF.Rect ConvertFromPageRectToScrollViewerRect(PDFViewCtrl pdfViewCtrl, ixratra.PDF.Rect rIn, int pageNum)
            {
                // The result is in scroll viewer space, which differs from screen space by the
                // scroll position. rIn must be in the page space of pageNum.
                ixratra.PDF.Rect result = ToObject<ixratra.PDF.Rect>(CallObject("convertFromPageRectToScrollViewerRect.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Rect;I)Lcom/pdftron/pdf/Rect;", Arg(pdfViewCtrl), Arg(rIn), Arg(pageNum)));
                GC.KeepAlive(pdfViewCtrl);
                GC.KeepAlive(rIn);
                return result;
            }

            /**
            * Copy an existing file to a new location
            *
            * @param src Existing file to copy from
            * @param dst File to copy to
            */

            [Register("copy", "(Ljava/io/File;Ljava/io/File;)V", "")]
            public static void Copy(File src, File dst)
            {
                // The argument order is source, then destination. Swapping them would write over
                // the file meant to be kept.
                CallVoid("copy.(Ljava/io/File;Ljava/io/File;)V", Arg(src), Arg(dst));
                GC.KeepAlive(src);
                GC.KeepAlive(dst);
            }

            /**
            * Copy bytes to an OutputStream.
            *
            * @param raf The input RandomAccessFile to be copied
            * @param os  The OutputStream for where the copy belongs
            * @return The number of bytes copied
            */

            [Register("copyLarge", "(Ljava/io/RandomAccessFile;Ljava/io/OutputStream;)J", "")]
            public static long CopyLarge(RandomAccessFile raf, System.IO.Stream os)
            {
                // The adapter wraps the .NET stream in a Java OutputStream for the duration of the
                // call. os is kept alive because Java writes into it through that adapter. The
                // count is a long so that copies over 2 GiB report correctly.
                IntPtr nativeStream = OutputStreamAdapter.ToLocalJniHandle(os);
                try
                {
                    // The file and the adapted stream are both in use until this returns, so the
                    // finally block releases them only afterwards.
                    return CallInt64("copyLarge.(Ljava/io/RandomAccessFile;Ljava/io/OutputStream;)J", Arg(raf), Arg(nativeStream));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeStream);
                    GC.KeepAlive(raf);
                    GC.KeepAlive(os);
                }
            }

            /**
            * Copy a RandomAccessFile into an output stream using the given buffer
            *
            * @param raf    The input RandomAccessFile
            * @param os     The output stream where the copy belongs
            * @param buffer The buffer used for copying
            * @return The length of the copied data
            */

            [Register("copyLarge", "(Ljava/io/RandomAccessFile;Ljava/io/OutputStream;[B)J", "")]
            public static long CopyLarge(RandomAccessFile raf, System.IO.Stream os, byte[] buffer)
            {
                // The buffer is copied into a new Java byte array. After the call, the Java
                // contents are copied back, so the managed buffer ends up holding whatever the
                // copy last placed in it. With a null buffer nothing is copied back or deleted.
                IntPtr nativeStream = OutputStreamAdapter.ToLocalJniHandle(os);
                IntPtr nativeBuffer = JNIEnv.NewArray(buffer);
                try
                {
                    return CallInt64("copyLarge.(Ljava/io/RandomAccessFile;Ljava/io/OutputStream;[B)J", Arg(raf), Arg(nativeStream), Arg(nativeBuffer));
                }
                finally
                {
                    // The stream adapter's local reference is released even when Java throws.
                    // Otherwise repeated copies would use up the local reference table.
                    JNIEnv.DeleteLocalRef(nativeStream);
                    if (buffer != null)
                    {
                        // The copy back must run before DeleteLocalRef, because the array's local
                        // reference is invalid once it is deleted.
                        JNIEnv.CopyArray(nativeBuffer, buffer);
                        JNIEnv.DeleteLocalRef(nativeBuffer);
                    }
                    GC.KeepAlive(raf);
                    GC.KeepAlive(os);
                    GC.KeepAlive(buffer);
                }
            }

            /**
            * Copy resource file into destination
            *
            * @param context      Android context that contain resources
            * @param resourceId   Resource of the interested file
            * @param destFilename Filename for the storing file
            * @param destFolder   Folder under the cache folder where the stored file belongs
            * @return Copied file
            */

            [Register("copyResourceToLocal", "(Landroid/content/Context;ILjava/lang/String;Ljava/lang/String;)Ljava/io/File;", "")]
            public static File CopyResourceToLocal(Context context, int resourceId, String destFilename, String destFolder)
            {
                // destFolder is taken under the cache folder, per the doc. Both strings are local
                // references released in the finally block.
                IntPtr nativeFilename = JNIEnv.NewString(destFilename);
                IntPtr nativeFolder = JNIEnv.NewString(destFolder);
                try
                {
                    return ToObject<File>(CallObject("copyResourceToLocal.(Landroid/content/Context;ILjava/lang/String;Ljava/lang/String;)Ljava/io/File;", Arg(context), Arg(resourceId), Arg(nativeFilename), Arg(nativeFolder)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                    JNIEnv.DeleteLocalRef(nativeFolder);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Copy resource file into a temporary folder
            *
            * @param context    Android context that contain resources
            * @param resourceId Resource of the interested file
            * @param overwrite  Whether it overwrites the stored file
            * @param destFolder Temporary folder where the stored file belongs
            * @return Path of the copied file
            */

            [Register("copyResourceToTempFolder", "(Landroid/content/Context;IZLjava/lang/String;)Ljava/lang/String;", "")]
            public static String CopyResourceToTempFolder(Context context, int resourceId, bool overwrite, String destFolder)
            {
                // The path of the copied file comes back as a string. overwrite decides whether an
                // existing stored file is replaced.
                IntPtr nativeFolder = JNIEnv.NewString(destFolder);
                try
                {
                    return ToText(CallObject("copyResourceToTempFolder.(Landroid/content/Context;IZLjava/lang/String;)Ljava/lang/String;", Arg(context), Arg(resourceId), Arg(overwrite), Arg(nativeFolder)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFolder);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Create a generic share intent to let Android decide which application to forward
            *
            * @param activity The activity that contains the interested file
            * @param uri      The Uri of the shared file
            * @return Share intent for the file
            */

            [Register("createGenericShareIntent", "(Landroid/app/Activity;Landroid/net/Uri;)Landroid/content/Intent;", "")]
            public static Intent CreateGenericShareIntent(Activity activity, Uri uri)
            {
                // The intent is not started here. The caller decides whether and how to launch it.
                Intent result = ToObject<Intent>(CallObject("createGenericShareIntent.(Landroid/app/Activity;Landroid/net/Uri;)Landroid/content/Intent;", Arg(activity), Arg(uri)));
                GC.KeepAlive(activity);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Create a generic share intent to let Android decides which application to forward
            *
            * @param activity The activity that contains the interested file
            * @param uris     List of URIs of the shared file
            * @return Share intent for the file
            */

            [Register("createGenericShareIntents", "(Landroid/app/Activity;Ljava/util/ArrayList;)Landroid/content/Intent;", "")]
            public static Intent CreateGenericShareIntents(Activity activity, IList<Uri> uris)
            {
                // The list becomes a Java list handle to match the ArrayList descriptor. That
                // handle is released in the finally block, and uris is kept alive until then.
                IntPtr nativeList = JavaList<Uri>.ToLocalJniHandle(uris);
                try
                {
                    return ToObject<Intent>(CallObject("createGenericShareIntents.(Landroid/app/Activity;Ljava/util/ArrayList;)Landroid/content/Intent;", Arg(activity), Arg(nativeList)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeList);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(uris);
                }
            }

            /**
            * Create a drawable for the image selector
            *
            * @param context      for retrieving the resources
            * @param normalResId  The normal resource ID
            * @param pressedResId The resource ID for state pressed
            * @return StateListDrawable that is used as an Image selector
            */

            [Register("createImageDrawableSelector", "(Landroid/content/Context;II)Landroid/graphics/drawable/StateListDrawable;", "")]
            public static StateListDrawable CreateImageDrawableSelector(Context context, int normalResId, int pressedResId)
            {
                // normalResId and pressedResId are resource ids resolved through context. The
                // returned drawable picks one of them by view state.
                StateListDrawable result = ToObject<StateListDrawable>(CallObject("createImageDrawableSelector.(Landroid/content/Context;II)Landroid/graphics/drawable/StateListDrawable;", Arg(context), Arg(normalResId), Arg(pressedResId)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Create a drawable for the image selector
            *
            * @param context      for retrieving the resources
            * @param normalResId  The normal resource ID
            * @param pressedResId The resource ID for the pressed state
            * @param focusedResId The resource ID for the focused state
            * @return StateListDrawable that is used as an Image selector
            */

            [Register("createImageDrawableSelector", "(Landroid/content/Context;III)Landroid/graphics/drawable/StateListDrawable;", "")]
            public static StateListDrawable CreateImageDrawableSelector(Context context, int normalResId, int pressedResId, int focusedResId)
            {
                // This is the same as the two-state overload, with an extra drawable for the
                // focused state.
                StateListDrawable result = ToObject<StateListDrawable>(CallObject("createImageDrawableSelector.(Landroid/content/Context;III)Landroid/graphics/drawable/StateListDrawable;", Arg(context), Arg(normalResId), Arg(pressedResId), Arg(focusedResId)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Create a share intent to let Android decide which to share the file
            *
            * @param activity The activity that contains the interested file
            * @param file     The shared file
            * @return Share intent for the file
            */

            [Register("createShareIntent", "(Landroid/app/Activity;Ljava/io/File;)Landroid/content/Intent;", "")]
            public static Intent CreateShareIntent(Activity activity, File file)
            {
                // The file and the activity are both passed as raw handles and kept alive until
                // the intent is built.
                Intent result = ToObject<Intent>(CallObject("createShareIntent.(Landroid/app/Activity;Ljava/io/File;)Landroid/content/Intent;", Arg(activity), Arg(file)));
                GC.KeepAlive(activity);
                GC.KeepAlive(file);
                return result;
            }

            /**
            * Create a share intent to let Android decides which to share the files
            *
            * @param activity The activity that contains the interested files
            * @param files    List of files to be shared
            * @return Share intent for the files
            */

            [Register("createShareIntents", "(Landroid/app/Activity;Ljava/util/ArrayList;)Landroid/content/Intent;", "")]
            public static Intent CreateShareIntents(Activity activity, IList<FileInfo> files)
            {
                // The list of FileInfo is converted to a Java list handle to match the ArrayList
                // descriptor. It is released in the finally block.
                IntPtr nativeList = JavaList<FileInfo>.ToLocalJniHandle(files);
                try
                {
                    return ToObject<Intent>(CallObject("createShareIntents.(Landroid/app/Activity;Ljava/util/ArrayList;)Landroid/content/Intent;", Arg(activity), Arg(nativeList)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeList);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(files);
                }
            }

            /**
            * Perform a decipher task to text content
            *
            * @param context Android context of which the text is deciphered
            * @param text    Input text to be decipherd
            * @return Deciphered text
            */

            [Register("decryptIt", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String DecryptIt(Context context, String text)
            {
                IntPtr nativeText = JNIEnv.NewString(text);
                try
                {
                    // The input text is passed as a Java string owned here, and the deciphered
                    // result comes back as a new managed string.
                    return ToText(CallObject("decryptIt.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", Arg(context), Arg(nativeText)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Delete the interested file from the cache
            *
            * @param context  Android context that contains the cache folder
            * @param filename Name of the file to be deleted
            */

            [Register("deleteCacheFile", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
            public static void DeleteCacheFile(Context context, String filename)
            {
                // The file name is resolved inside the cache folder of context, and only the local
                // string reference is released here.
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    CallVoid("deleteCacheFile.(Landroid/content/Context;Ljava/lang/String;)V", Arg(context), Arg(nativeFilename));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Duplicate the given URI in downloads directory on the device so it will be a regular file (on the local system).
            *
            * @param context   Android application context
            * @param uri       A valid URI pointing to a local or remote file
            * @param filenname The displayed name of the file
            * @return A File object of the duplicated file (in Android downloads directory), or null if failed
            */

            [Register("duplicateInDownload", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Ljava/io/File;", "")]
            public static File DuplicateInDownload(Context context, Uri uri, String filenname)
            {
                // Per the doc, a failure returns null, so callers must check the result before
                // using it.
                IntPtr nativeName = JNIEnv.NewString(filenname);
                try
                {
                    return ToObject<File>(CallObject("duplicateInDownload.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Ljava/io/File;", Arg(context), Arg(uri), Arg(nativeName)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                    GC.KeepAlive(context);
                    GC.KeepAlive(uri);
                }
            }

            /**
            * Perform a encipher task to text content
            *
            * @param context Android context related to the text
            * @param text    Input text to be enciphered
            * @return Enciphered text
            */

            [Register("encryptIt", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String EncryptIt(Context context, String text)
            {
                IntPtr nativeText = JNIEnv.NewString(text);
                try
                {
                    // The enciphered result is a new string. The input text is not changed.
                    return ToText(CallObject("encryptIt.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", Arg(context), Arg(nativeText)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Find the index of the minimum element within the given array of doubles
            *
            * @param arr The array of doubles
            * @return Index of the minimum element
            */

            [Register("findMinIndex", "([D)I", "")]
            public static int FindMinIndex(double[] arr)
            {
                // The array is copied to Java and then copied back afterwards, so any change Java
                // makes to the elements shows up in arr. For example, {3.0, 1.5, 2.0} gives 1, the
                // position of 1.5.
                IntPtr nativeArray = JNIEnv.NewArray(arr);
                try
                {
                    return CallInt32("findMinIndex.([D)I", Arg(nativeArray));
                }
                finally
                {
                    if (arr != null)
                    {
                        // The copy back happens before the delete and only when arr is not null,
                        // because NewArray produced no array to copy or free for a null input.
                        JNIEnv.CopyArray(nativeArray, arr);
                        JNIEnv.DeleteLocalRef(nativeArray);
                    }
                    GC.KeepAlive(arr);
                }
            }

            /**
            * Get the accent color for the current theme
            *
            * @param context The Android context that's being used
            * @return The accent color
            */

            [Register("getAccentColor", "(Landroid/content/Context;)I", "")]
            public static int GetAccentColor(Context context)
            {
                // This is an ARGB colour from the theme of this context, so different contexts can
                // give different values.
                int result = CallInt32("getAccentColor.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get a builder used by an AlertDialog given the icon and resource title ID
            *
            * @param context    The Android context of where the dialog will appear
            * @param iconResId  Resource ID of the icon
            * @param titleResId Resource ID of the title
            * @return The AlertDialog builder
            */

            [Register("getAlertDialogBuilder", "(Landroid/content/Context;II)Landroid/app/AlertDialog$Builder;", "")]
            public static Android.App.AlertDialog.Builder GetAlertDialogBuilder(Context context, int iconResId, int titleResId)
            {
                // Both ids are resource ids resolved through context. The builder is returned
                // unshown.
                Android.App.AlertDialog.Builder result = ToObject<Android.App.AlertDialog.Builder>(CallObject("getAlertDialogBuilder.(Landroid/content/Context;II)Landroid/app/AlertDialog$Builder;", Arg(context), Arg(iconResId), Arg(titleResId)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get a builder used by an AlertDialog given strings rather than resource IDs
            *
            * @param context The Android context of where the dialog will appear
            * @param iconID  String used for the icon of the dialog
            * @param title   Title of the dialog message that is to be displayed
            * @return The AlertDialog builder
            */

            [Register("getAlertDialogBuilder", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/app/AlertDialog$Builder;", "")]
            public static Android.App.AlertDialog.Builder GetAlertDialogBuilder(Context context, String iconID, String title)
            {
                // Both strings become local references owned here and are released in the finally
                // block, even when Java throws.
                IntPtr nativeIcon = JNIEnv.NewString(iconID);
                IntPtr nativeTitle = JNIEnv.NewString(title);
                try
                {
                    return ToObject<Android.App.AlertDialog.Builder>(CallObject("getAlertDialogBuilder.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/app/AlertDialog$Builder;", Arg(context), Arg(nativeIcon), Arg(nativeTitle)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeIcon);
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get an AlertDialog builder without a title
            *
            * @param context    The Android context of where the dialog will appear
            * @param iconResId  Resource ID of the icon
            * @return The AlertDialog builder
            */

            [Register("getAlertDialogNoTitleBuilder", "(Landroid/content/Context;I)Landroid/app/AlertDialog$Builder;", "")]
            public static Android.App.AlertDialog.Builder GetAlertDialogNoTitleBuilder(Context context, int iconResId)
            {
                // This is the same as the titled builder, but with no title set.
                Android.App.AlertDialog.Builder result = ToObject<Android.App.AlertDialog.Builder>(CallObject("getAlertDialogNoTitleBuilder.(Landroid/content/Context;I)Landroid/app/AlertDialog$Builder;", Arg(context), Arg(iconResId)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get all google docs supported types
            *
            * @return All google docs supported types
            */

            [Register("getAllGoogleDocsSupportedTypes", "()[Ljava/lang/String;", "")]
            public static String[] GetAllGoogleDocsSupportedTypes()
            {
                // The Java array's local reference is handed over and freed during the conversion
                // to a managed string array.
                return (string[])JNIEnv.GetArray(CallObject("getAllGoogleDocsSupportedTypes.()[Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
            }

            /**
            * Get the bounding box for a list of Points.
            *
            * @param quadPtsList The list of Points
            * @return The bounding box
            */

            [Register("getBBox", "(Ljava/util/ArrayList;)Lcom/pdftron/pdf/Rect;", "")]
            public static ixratra.PDF.Rect GetBBox(IList<ixratra.PDF.Point> quadPtsList)
            {
                // The box spans the extremes of the points. For example, (1,2), (4,0) and (3,5)
                // give x from 1 to 4 and y from 0 to 5. The list handle is released in the finally
                // block.
                IntPtr nativeList = JavaList<ixratra.PDF.Point>.ToLocalJniHandle(quadPtsList);
                try
                {
                    return ToObject<ixratra.PDF.Rect>(CallObject("getBBox.(Ljava/util/ArrayList;)Lcom/pdftron/pdf/Rect;", Arg(nativeList)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeList);
                    GC.KeepAlive(quadPtsList);
                }
            }

            /**
            * Get the background color for the current theme
            *
            * @param context The Android context that's being used
            * @return The background color
            */

            [Register("getBackgroundColor", "(Landroid/content/Context;)I", "")]
            public static int GetBackgroundColor(Context context)
            {
                // Like the other theme colours, this is read from the given context's theme on
                // every call.
                int result = CallInt32("getBackgroundColor.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the Bidirectional string from a regular string
            *
            * @param s The string
            * @return The Bidirectional string
            */

            [Register("getBidiString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetBidiString(String s)
            {
                IntPtr nativeText = JNIEnv.NewString(s);
                try
                {
                    // Only the string argument needs releasing, because no managed peer was
                    // passed.
                    return ToText(CallObject("getBidiString.(Ljava/lang/String;)Ljava/lang/String;", Arg(nativeText)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                }
            }

            /**
            * Get a bitmap of the interested vector drawable
            *
            * @param vectorDrawable The interested drawable
            * @return The converted bitmap
            */

            [Register("getBitmapByVecDrawable", "(Landroid/graphics/drawable/VectorDrawable;)Landroid/graphics/Bitmap;", "")]
            public static Bitmap GetBitmapByVecDrawable(VectorDrawable vectorDrawable)
            {
                // VectorDrawable exists on Android only from Lollipop on, so check IsLollipop
                // before calling this on older devices.
                Bitmap result = ToObject<Bitmap>(CallObject("getBitmapByVecDrawable.(Landroid/graphics/drawable/VectorDrawable;)Landroid/graphics/Bitmap;", Arg(vectorDrawable)));
                GC.KeepAlive(vectorDrawable);
                return result;
            }

            /**
            * Get a bitmap from an image Uri.
            *
            * @param context          The Android context of where this call is initialized
            * @param imageURI         Uri that points to where the image is located
            * @param filepickerAuthor The author of the file picker that was used to open this picture
            * @return The bitmap
            */

            [Register("getBitmapFromImageUri", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Landroid/graphics/Bitmap;", "")]
            public static Bitmap GetBitmapFromImageUri(Context context, Uri imageURI, String filepickerAuthor)
            {
                IntPtr nativeAuthor = JNIEnv.NewString(filepickerAuthor);
                try
                {
                    // The author string is a local reference owned here. The context and imageURI
                    // are kept alive until the bitmap is returned.
                    return ToObject<Bitmap>(CallObject("getBitmapFromImageUri.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Landroid/graphics/Bitmap;", Arg(context), Arg(imageURI), Arg(nativeAuthor)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeAuthor);
                    GC.KeepAlive(context);
                    GC.KeepAlive(imageURI);
                }
            }

            /**
            * Get the total size of a file in a human readable format
            *
            * @param value Input Long number of a total size of a file
            * @return Total size in a human readable format
            */

            [Register("getByteCount", "(J)Ljava/lang/String;", "")]
            public static String GetByteCount(long value)
            {
                // value is a byte count passed as a long, so sizes over 2 GiB are accepted.
                return ToText(CallObject("getByteCount.(J)Ljava/lang/String;", Arg(value)));
            }

            /**
            * Get the cached bounding box information from a tool cache
            */

            [Register("getCachedBBox", "(Lorg/json/JSONObject;)Lcom/pdftron/pdf/Rect;", "")]
            public static ixratra.PDF.Rect GetCachedBBox(JSONObject toolCache)
            {
                // toolCache is only read through its raw handle and kept alive until the Rect is
                // returned.
                ixratra.PDF.Rect result = ToObject<ixratra.PDF.Rect>(CallObject("getCachedBBox.(Lorg/json/JSONObject;)Lcom/pdftron/pdf/Rect;", Arg(toolCache)));
                GC.KeepAlive(toolCache);
                return result;
            }

            /**
            * Get the cached contents from a tool cache
            */

            [Register("getCachedContents", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
            public static String GetCachedContents(JSONObject toolCache)
            {
                // This reads the cached contents from the same kind of JSON object that
                // GetCachedBBox reads.
                string result = ToText(CallObject("getCachedContents.(Lorg/json/JSONObject;)Ljava/lang/String;", Arg(toolCache)));
                GC.KeepAlive(toolCache);
                return result;
            }

            /**
            * Get the hex string of the color
            *
            * @param value The integer color
            * @return The hex string
            */

            [Register("getColorHexString", "(I)Ljava/lang/String;", "")]
            public static String GetColorHexString(int value)
            {
                // value is an Android colour int, so the string is derived from its 0xAARRGGBB
                // bits.
                return ToText(CallObject("getColorHexString.(I)Ljava/lang/String;", Arg(value)));
            }

            /**
            * Get the ContentResolver of an Android context
            *
            * @param context The Android context that's being used
            * @return The content resolver
            */

            [Register("getContentResolver", "(Landroid/content/Context;)Landroid/content/ContentResolver;", "")]
            public static ContentResolver GetContentResolver(Context context)
            {
                // The resolver comes from context, which is kept alive across the call.
                ContentResolver result = ToObject<ContentResolver>(CallObject("getContentResolver.(Landroid/content/Context;)Landroid/content/ContentResolver;", Arg(context)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the column data for the given Uri. This is useful for media queries.
            *
            * @param context       The Android context of where this method is called
            * @param uri           Uri as the input source
            * @param selection     (Optional) filter used in the query
            * @param selectionArgs (Optional) selection arguments used in the query
            * @return The value of the resulting columns
            */

            [Register("getDataColumn", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetDataColumn(Context context, Uri uri, String selection, String[] selectionArgs)
            {
                IntPtr nativeSelection = JNIEnv.NewString(selection);
                // selectionArgs is optional. It is converted to a Java String[] only to match the
                // descriptor, and it is copied back after the call.
                IntPtr nativeArgs = JNIEnv.NewArray(selectionArgs);
                try
                {
                    return ToText(CallObject("getDataColumn.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)Ljava/lang/String;", Arg(context), Arg(uri), Arg(nativeSelection), Arg(nativeArgs)));
                }
                finally
                {
                    // The selection string is released first. The array needs the null check
                    // below.
                    JNIEnv.DeleteLocalRef(nativeSelection);
                    // A null selectionArgs skips both the copy back and the delete, since there is
                    // no Java array to handle.
                    if (selectionArgs != null)
                    {
                        JNIEnv.CopyArray(nativeArgs, selectionArgs);
                        JNIEnv.DeleteLocalRef(nativeArgs);
                    }
                    GC.KeepAlive(context);
                    GC.KeepAlive(uri);
                    GC.KeepAlive(selectionArgs);
                }
            }

            /**
            * Get the appropriate date string format dependent on the field's precision
            *
            * @param fieldName    Field's name
            * @param disableLocal Indicator for local SimpleDateFormat
            * @return SimpleDateFormat's Pattern
            */

            [Register("getDateTimeFormatFromField", "(Ljava/lang/String;Z)Ljava/lang/String;", "")]
            public static String GetDateTimeFormatFromField(String fieldName, bool disableLocal)
            {
                IntPtr nativeName = JNIEnv.NewString(fieldName);
                try
                {
                    // disableLocal is passed unchanged. The returned text is a SimpleDateFormat
                    // pattern, not a formatted date.
                    return ToText(CallObject("getDateTimeFormatFromField.(Ljava/lang/String;Z)Ljava/lang/String;", Arg(nativeName), Arg(disableLocal)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            /**
            * Gets the display name of Uri. This is useful for gallery queries.
            *
            * @param context The Android context of where this method is called
            * @param uri     Uri as the input source
            * @return The display name of the Uri
            */

            [Register("getDisplayNameFromImageUri", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetDisplayNameFromImageUri(Context context, Uri uri, String filepickerAuthor)
            {
                IntPtr nativeAuthor = JNIEnv.NewString(filepickerAuthor);
                try
                {
                    // filepickerAuthor is passed as a Java string owned here, in addition to the
                    // context and uri.
                    return ToText(CallObject("getDisplayNameFromImageUri.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Ljava/lang/String;", Arg(context), Arg(uri), Arg(nativeAuthor)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeAuthor);
                    GC.KeepAlive(context);
                    GC.KeepAlive(uri);
                }
            }

            /**
            * Get the screen size of the device
            *
            * @param context The Android Context to determine where to get the current device's screen size
            * @param size    The Point holder for width (x-axis) and height (y-axis)
            */

            [Register("getDisplaySize", "(Landroid/content/Context;Landroid/graphics/Point;)V", "")]
            public static void GetDisplaySize(Context context, Android.Graphics.Point size)
            {
                // The width and height are written into size rather than returned, so size must be
                // an existing Point that the caller reads afterwards.
                CallVoid("getDisplaySize.(Landroid/content/Context;Landroid/graphics/Point;)V", Arg(context), Arg(size));
                GC.KeepAlive(context);
                GC.KeepAlive(size);
            }

            /**
            * Get a drawable resource
            *
            * @param context The Android Context to point where to retrieve the image
            * @param resId   The resource ID of the image
            * @return The drawable
            */

            [Register("getDrawable", "(Landroid/content/Context;I)Landroid/graphics/drawable/Drawable;", "")]
            public static Drawable GetDrawable(Context context, int resId)
            {
                // The resource id is resolved through context, which is kept alive until the
                // drawable is returned.
                Drawable result = ToObject<Drawable>(CallObject("getDrawable.(Landroid/content/Context;I)Landroid/graphics/drawable/Drawable;", Arg(context), Arg(resId)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Gets the drawable with the specified resource ID and adds the specified tint to it.
            *
            * @param resId The drawable resource ID
            * @param color The color to wrap the drawable with
            * @return The resulting tinted drawable
            */

            [Register("getDrawableWithTint", "(Landroid/content/Context;II)Landroid/graphics/drawable/Drawable;", "")]
            public static Drawable GetDrawableWithTint(Context context, int resId, int color)
            {
                // color is an ARGB int used as the tint applied to the drawable for resId.
                Drawable result = ToObject<Drawable>(CallObject("getDrawableWithTint.(Landroid/content/Context;II)Landroid/graphics/drawable/Drawable;", Arg(context), Arg(resId), Arg(color)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the extension name of the input file name
            *
            * @param filename Input file name
            * @return Extension name of the given file name
            */

            [Register("getExtension", "(Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetExtension(String filename)
            {
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    // Only the file name string is passed, and it is released in the finally
                    // block.
                    return ToText(CallObject("getExtension.(Ljava/lang/String;)Ljava/lang/String;", Arg(nativeFilename)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                }
            }

            /**
            * Get the external file directory
            *
            * @param context Android context of where the directory belongs
            * @param type    Type of the interested directory
            * @return Path to the external file directory
            */

            [Register("getExternalFilesDir", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
            public static File GetExternalFilesDir(Context context, String type)
            {
                IntPtr nativeType = JNIEnv.NewString(type);
                try
                {
                    // type is converted to a Java string and released after the call.
                    return ToObject<File>(CallObject("getExternalFilesDir.(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", Arg(context), Arg(nativeType)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeType);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get all possible external file directories
            *
            * @param context Android context of for which process these directories
            * @param type    Type of the interested directory
            * @return All possible path to external file directories
            */

            [Register("getExternalFilesDirs", "(Landroid/content/Context;Ljava/lang/String;)[Ljava/io/File;", "")]
            public static File[] GetExternalFilesDirs(Context context, String type)
            {
                IntPtr nativeType = JNIEnv.NewString(type);
                try
                {
                    // The File array's local reference is handed over during conversion. It is
                    // never deleted here.
                    Java.Interop.JniObjectReference reference = CallObject("getExternalFilesDirs.(Landroid/content/Context;Ljava/lang/String;)[Ljava/io/File;", Arg(context), Arg(nativeType));
                    return (File[])JNIEnv.GetArray(reference.Handle, JniHandleOwnership.TransferLocalRef, typeof(File));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeType);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get a file name that is not already existed in the file system of given file info
            *
            * @param ext  ExternalFileInfo that is used to generate file name
            * @param path Path to search on the generated file
            * @return File name that is not already in use
            */

            [Register("getFileNameNotInUse", "(Lcom/pdftron/pdf/model/ExternalFileInfo;Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetFileNameNotInUse(ExternalFileInfo ext, String path)
            {
                IntPtr nativePath = JNIEnv.NewString(path);
                try
                {
                    // ext stays alive because only its raw handle is passed. The path string is
                    // released in the finally block.
                    return ToText(CallObject("getFileNameNotInUse.(Lcom/pdftron/pdf/model/ExternalFileInfo;Ljava/lang/String;)Ljava/lang/String;", Arg(ext), Arg(nativePath)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativePath);
                    GC.KeepAlive(ext);
                }
            }

            /**
            * Get a file name that is not already existed in the file system
            *
            * @param fileName File name to be checked
            * @return File name that is not already in use
            */

            [Register("getFileNameNotInUse", "(Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetFileNameNotInUse(String fileName)
            {
                IntPtr nativeName = JNIEnv.NewString(fileName);
                try
                {
                    // This takes the plain-name overload, with no ExternalFileInfo involved.
                    return ToText(CallObject("getFileNameNotInUse.(Ljava/lang/String;)Ljava/lang/String;", Arg(nativeName)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            /**
            * Get file names contained in the embedded file attachments
            *
            * @param context  The Android context of where this method is called
            * @param uri      The Uri of the document that has the embedded file attachments
            * @param password The password of the document (if applicable)
            * @return List of file names
            */

            [Register("getFileNamesFromPortfolio", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Ljava/util/ArrayList;", "")]
            public static IList<string> GetFileNamesFromPortfolio(Context context, Uri uri, String password)
            {
                IntPtr nativePassword = JNIEnv.NewString(password);
                try
                {
                    // The password is converted to a Java string owned here. The returned
                    // ArrayList's reference is handed over to the managed list wrapper.
                    Java.Interop.JniObjectReference reference = CallObject("getFileNamesFromPortfolio.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Ljava/util/ArrayList;", Arg(context), Arg(uri), Arg(nativePassword));
                    return JavaList<string>.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativePassword);
                    GC.KeepAlive(context);
                    GC.KeepAlive(uri);
                }
            }

            /**
            * Get file names contained in the embedded file attachments
            *
            * @param doc The PDFDoc of the document the has the embedded file attachments
            * @return List of file names
            */

            [Register("getFileNamesFromPortfolio", "(Lcom/pdftron/pdf/PDFDoc;)Ljava/util/ArrayList;", "")]
            public static IList<string> GetFileNamesFromPortfolio(PDFDoc doc)
            {
                // The list wrapper takes ownership of the returned reference, and doc is kept
                // alive until the list exists.
                IList<string> result = JavaList<string>.FromJniHandle(CallObject("getFileNamesFromPortfolio.(Lcom/pdftron/pdf/PDFDoc;)Ljava/util/ArrayList;", Arg(doc)).Handle, JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive(doc);
                return result;
            }

            /**
            * Get file names contained in the embedded file attachments
            *
            * @param file     Document that has the embedded file attachments
            * @param password The password of the document (if applicable)
            * @return List of file names
            */

            [Register("getFileNamesFromPortfolio", "(Ljava/io/File;Ljava/lang/String;)Ljava/util/ArrayList;", "")]
            public static IList<string> GetFileNamesFromPortfolio(File file, String password)
            {
                IntPtr nativePassword = JNIEnv.NewString(password);
                try
                {
                    // Same as the Uri overload, but the document is given as a File.
                    Java.Interop.JniObjectReference reference = CallObject("getFileNamesFromPortfolio.(Ljava/io/File;Ljava/lang/String;)Ljava/util/ArrayList;", Arg(file), Arg(nativePassword));
                    return JavaList<string>.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativePassword);
                    GC.KeepAlive(file);
                }
            }

            /**
            * Get the first Bookmark in a document
            *
            * @param doc Document that the method is evaluating
            * @return The first bookmark in the document
            */

            [Register("getFirstBookmark", "(Lcom/pdftron/pdf/PDFDoc;)Lcom/pdftron/pdf/Bookmark;", "")]
            public static Bookmark GetFirstBookmark(PDFDoc doc)
            {
                // doc is kept alive because Java reads it through the raw handle while finding the
                // bookmark.
                Bookmark result = ToObject<Bookmark>(CallObject("getFirstBookmark.(Lcom/pdftron/pdf/PDFDoc;)Lcom/pdftron/pdf/Bookmark;", Arg(doc)));
                GC.KeepAlive(doc);
                return result;
            }


            /**
            * Get the font file name
            *
            * @param fontName Input name of the font
            * @return File name of the corresponding font
            */

            [Register("getFontFileName", "(Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetFontFileName(String fontName)
            {
                IntPtr nativeName = JNIEnv.NewString(fontName);
                try
                {
                    // Only the font name string is passed, and its local reference is freed in the
                    // finally block.
                    return ToText(CallObject("getFontFileName.(Ljava/lang/String;)Ljava/lang/String;", Arg(nativeName)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            /**
            * Get the foreground color for the current theme
            *
            * @param context The Android context that's being used
            * @return The foreground color
            */

            [Register("getForegroundColor", "(Landroid/content/Context;)I", "")]
            public static int GetForegroundColor(Context context)
            {
                // This is an ARGB colour from the theme of the given context.
                int result = CallInt32("getForegroundColor.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the locale digits for the given value (specifically for Arabic and Persian characters).
            *
            * @param value The locale value
            * @return The locale digits
            */

            [Register("getLocaleDigits", "(Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetLocaleDigits(String value)
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    // value is converted to a Java string and released once the call returns.
                    return ToText(CallObject("getLocaleDigits.(Ljava/lang/String;)Ljava/lang/String;", Arg(nativeValue)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            /**
            * Get the page size for a given page number
            *
            * @param pdfViewCtrl The PDFViewCtrl object
            * @param pageNum     Page number
            * @return Page size for the specified page number
            */

            [Register("getPageRect", "(Lcom/pdftron/pdf/PDFViewCtrl;I)Lcom/pdftron/pdf/Rect;", "")]
            public static ixratra.PDF.Rect GetPageRect(PDFViewCtrl pdfViewCtrl, int pageNum)
            {
                // pageNum is passed to Java unchanged, and pdfViewCtrl stays alive until the Rect
                // comes back.
                ixratra.PDF.Rect result = ToObject<ixratra.PDF.Rect>(CallObject("getPageRect.(Lcom/pdftron/pdf/PDFViewCtrl;I)Lcom/pdftron/pdf/Rect;", Arg(pdfViewCtrl), Arg(pageNum)));
                GC.KeepAlive(pdfViewCtrl);
                return result;
            }

            /**
            * Get the password. Used mainly by Portfolio and encrypted files.
            *
            * @param context     The Android context of where this takes place
            * @param uriFilename The Uri or filename of the file.
            * @return The decrypted password
            */

            [Register("getPassword", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetPassword(Context context, String uriFilename)
            {
                IntPtr nativeName = JNIEnv.NewString(uriFilename);
                try
                {
                    // uriFilename may hold a Uri or a file name. It is passed as a Java string
                    // either way.
                    return ToText(CallObject("getPassword.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", Arg(context), Arg(nativeName)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get the post processed color on a PDFViewCtrl
            *
            * @param view  The PDFViewCtrl
            * @param color The original color before process
            * @return The post process color
            */

            [Register("getPostProcessedColor", "(Lcom/pdftron/pdf/PDFViewCtrl;I)I", "")]
            public static int GetPostProcessedColor(PDFViewCtrl view, int color)
            {
                // color is an ARGB int. The result depends on the view's current processing, so it
                // can change when the view's settings change.
                int result = CallInt32("getPostProcessedColor.(Lcom/pdftron/pdf/PDFViewCtrl;I)I", Arg(view), Arg(color));
                GC.KeepAlive(view);
                return result;
            }

            /**
            * Get the primary color for the current theme
            *
            * @param context The Android context
            * @return The primary color
            */

            [Register("getPrimaryColor", "(Landroid/content/Context;)I", "")]
            public static int GetPrimaryColor(Context context)
            {
                // This is an ARGB colour from the theme of context.
                int result = CallInt32("getPrimaryColor.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the primary dark color for the current theme
            *
            * @param context The Android context that's being used
            * @return The primary dark color
            */

            [Register("getPrimaryDarkColor", "(Landroid/content/Context;)I", "")]
            public static int GetPrimaryDarkColor(Context context)
            {
                // This is an ARGB colour from the theme of context.
                int result = CallInt32("getPrimaryDarkColor.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the unit of byte count
            */

            [Register("getReadableByteUnit", "(JZ)Ljava/lang/String;", "")]
            public static String GetReadableByteUnit(long bytes, bool si)
            {
                // Pass the same bytes and si values as to GetReadableByteValue, so that the unit
                // matches the value it goes with.
                return ToText(CallObject("getReadableByteUnit.(JZ)Ljava/lang/String;", Arg(bytes), Arg(si)));
            }

            /**
            * Get the value of byte count
            */

            [Register("getReadableByteValue", "(JZ)Ljava/lang/Long;", "")]
            public static Java.Lang.Long GetReadableByteValue(long bytes, bool si)
            {
                // The result is a boxed Java Long rather than a long, so it may be null and must
                // be checked.
                return ToObject<Java.Lang.Long>(CallObject("getReadableByteValue.(JZ)Ljava/lang/Long;", Arg(bytes), Arg(si)));
            }

            /**
            * Get absolute path of the image file represented by the Uri
            *
            * @param context Android context related to the image file
            * @param uri     Uri points to the interested image file on the device storage
            * @return Absolute path
            */

            [Register("getRealPathFromImageURI", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetRealPathFromImageURI(Context context, Uri uri)
            {
                // The context and uri are both kept alive until the path string is returned.
                string result = ToText(CallObject("getRealPathFromImageURI.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", Arg(context), Arg(uri)));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Get the actual path of a given URI.
            *
            * @param context Android context of where this method takes place
            * @param uri     Uri points to the file on the device
            * @return The file path pointed by the Uri
            */

            [Register("getRealPathFromURI", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetRealPathFromURI(Context context, Uri uri)
            {
                // The returned path is a string that can be null. Both arguments are kept alive
                // until it is read.
                string result = ToText(CallObject("getRealPathFromURI.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", Arg(context), Arg(uri)));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Get the real physical screen height of the device
            *
            * @param context Android context related to the screen height
            * @return Real physical screen height
            */

            [Register("getRealScreenHeight", "(Landroid/content/Context;)I", "")]
            public static int GetRealScreenHeight(Context context)
            {
                // Named "real" to set it apart from GetScreenHeight. Do not substitute one for the
                // other.
                int result = CallInt32("getRealScreenHeight.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the real physical screen width of the device
            *
            * @param context Android context related to the screen width
            * @return Real physical screen width
            */

            [Register("getRealScreenWidth", "(Landroid/content/Context;)I", "")]
            public static int GetRealScreenWidth(Context context)
            {
                // The counterpart of GetRealScreenHeight. Do not mix it with GetScreenWidth.
                int result = CallInt32("getRealScreenWidth.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get a resource color from context
            *
            * @param context The Android context that's being used
            * @param name    The resource name
            * @return The color
            */

            [Register("getResourceColor", "(Landroid/content/Context;Ljava/lang/String;)I", "")]
            public static int GetResourceColor(Context context, String name)
            {
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    // The result is a resolved colour value, not a resource id.
                    return CallInt32("getResourceColor.(Landroid/content/Context;Ljava/lang/String;)I", Arg(context), Arg(nativeName));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get a resource drawable from context
            *
            * @param context The Android context that's being used
            * @param name    The resource name
            * @return The drawable
            */

            [Register("getResourceDrawable", "(Landroid/content/Context;Ljava/lang/String;)I", "")]
            public static int GetResourceDrawable(Context context, String name)
            {
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    // The result is a drawable resource id, an int, not a Drawable object.
                    return CallInt32("getResourceDrawable.(Landroid/content/Context;Ljava/lang/String;)I", Arg(context), Arg(nativeName));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get a raw resource from context
            *
            * @param context The Android context that's being used
            * @param name    The resource name
            * @return The raw resource
            */

            [Register("getResourceRaw", "(Landroid/content/Context;Ljava/lang/String;)I", "")]
            public static int GetResourceRaw(Context context, String name)
            {
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    // The result is a raw resource id, which can be passed to CopyResourceToLocal
                    // or CopyResourceToTempFolder.
                    return CallInt32("getResourceRaw.(Landroid/content/Context;Ljava/lang/String;)I", Arg(context), Arg(nativeName));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Get the resources from context
            *
            * @param context The Android context that's being used
            * @return The resources
            */

            [Register("getResources", "(Landroid/content/Context;)Landroid/content/res/Resources;", "")]
            public static Resources GetResources(Context context)
            {
                // context is kept alive until the Resources object has been obtained.
                Resources result = ToObject<Resources>(CallObject("getResources.(Landroid/content/Context;)Landroid/content/res/Resources;", Arg(context)));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get screen height
            *
            * @param context The Android context that's being used
            * @return The screen height
            */

            [Register("getScreenHeight", "(Landroid/content/Context;)I", "")]
            public static int GetScreenHeight(Context context)
            {
                // This is the screen height as an int. It differs from GetRealScreenHeight.
                int result = CallInt32("getScreenHeight.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the screen rect in the page space
            */

            [Register("getScreenRectInPageSpace", "(Lcom/pdftron/pdf/PDFViewCtrl;I)Lcom/pdftron/pdf/Rect;", "")]
            public static ixratra.PDF.Rect GetScreenRectInPageSpace(PDFViewCtrl pdfViewCtrl, int pageNum)
            {
                // pageNum selects the page space that the returned Rect is expressed in.
                ixratra.PDF.Rect result = ToObject<ixratra.PDF.Rect>(CallObject("getScreenRectInPageSpace.(Lcom/pdftron/pdf/PDFViewCtrl;I)Lcom/pdftron/pdf/Rect;", Arg(pdfViewCtrl), Arg(pageNum)));
                GC.KeepAlive(pdfViewCtrl);
                return result;
            }

            /**
            * Get screen width
            *
            * @param context The Android context that's being used
            * @return The screen width
            */

            [Register("getScreenWidth", "(Landroid/content/Context;)I", "")]
            public static int GetScreenWidth(Context context)
            {
                // This is the screen width as an int. It differs from GetRealScreenWidth.
                int result = CallInt32("getScreenWidth.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get a theme attrib color from context
            *
            * @param context The Android context that's being used
            * @param attr    The attribute id
            * @return The color
            */

            [Register("getThemeAttrColor", "(Landroid/content/Context;I)I", "")]
            public static int GetThemeAttrColor(Context context, int attr)
            {
                // attr is an attribute id looked up in the theme of context, not a colour value.
                int result = CallInt32("getThemeAttrColor.(Landroid/content/Context;I)I", Arg(context), Arg(attr));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Get the display name of a Uri
            *
            * @param context The Android context that's being used
            * @param uri     Uri that points to where the file is located
            * @return The display name
            */

            [Register("getUriDisplayName", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetUriDisplayName(Context context, Uri uri)
            {
                // Both the context and the uri are passed as raw handles and kept alive until the
                // name is read.
                string result = ToText(CallObject("getUriDisplayName.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", Arg(context), Arg(uri)));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Get the document path from Uri
            *
            * @param uri Uri that points to where the file is located
            * @return The document path
            */

            [Register("getUriDocumentPath", "(Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetUriDocumentPath(Uri uri)
            {
                // Only the uri is passed, so no context is needed here.
                string result = ToText(CallObject("getUriDocumentPath.(Landroid/net/Uri;)Ljava/lang/String;", Arg(uri)));
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Get the extension from URI file
            *
            * @param contentResolver Android content resolver
            * @param uri             Uri that points to where the file is located
            * @return The extension
            */

            [Register("getUriExtension", "(Landroid/content/ContentResolver;Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetUriExtension(ContentResolver contentResolver, Uri uri)
            {
                // The resolver and the uri are both kept alive until the extension string is
                // returned.
                string result = ToText(CallObject("getUriExtension.(Landroid/content/ContentResolver;Landroid/net/Uri;)Ljava/lang/String;", Arg(contentResolver), Arg(uri)));
                GC.KeepAlive(contentResolver);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Returns the file size pointed by the uri.
            *
            * @param contentResolver Android content resolver
            * @param uri             Uri that points to where the file is located
            * @return The file size
            */

            [Register("getUriFileSize", "(Landroid/content/ContentResolver;Landroid/net/Uri;)J", "")]
            public static long GetUriFileSize(ContentResolver contentResolver, Uri uri)
            {
                // The size comes back as a long, so values over 2 GiB are not truncated.
                long result = CallInt64("getUriFileSize.(Landroid/content/ContentResolver;Landroid/net/Uri;)J", Arg(contentResolver), Arg(uri));
                GC.KeepAlive(contentResolver);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Get the file Uri given the file
            *
            * @param context The Android context that's being used
            * @param file    The file
            * @return The Uri
            */

            [Register("getUriForFile", "(Landroid/content/Context;Ljava/io/File;)Landroid/net/Uri;", "")]
            public static Uri GetUriForFile(Context context, File file)
            {
                // The File is converted into a Uri through context. Both are kept alive across the
                // call.
                Uri result = ToObject<Uri>(CallObject("getUriForFile.(Landroid/content/Context;Ljava/io/File;)Landroid/net/Uri;", Arg(context), Arg(file)));
                GC.KeepAlive(context);
                GC.KeepAlive(file);
                return result;
            }

            /**
            * Get the tree path from Uri
            *
            * @param uri Uri that points to where the file is located
            * @return The tree path
            */

            [Register("getUriTreePath", "(Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetUriTreePath(Uri uri)
            {
                // This is the tree counterpart of GetUriDocumentPath.
                string result = ToText(CallObject("getUriTreePath.(Landroid/net/Uri;)Ljava/lang/String;", Arg(uri)));
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Determines the URI type of the Uri
            *
            * @param uri The Uri pointed to an interested file
            * @return URI Type of the Uri
            */

            [Register("getUriType", "(Landroid/net/Uri;)I", "")]
            public static int GetUriType(Uri uri)
            {
                // The result is one of the UriType constants above, for example UriTypeFile, which
                // is 1.
                int result = CallInt32("getUriType.(Landroid/net/Uri;)I", Arg(uri));
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Replaces any invalid characters in a given filename.
            *
            * @param filename Filename that is interested
            * @return A valid filename
            */

            [Register("getValidFilename", "(Ljava/lang/String;)Ljava/lang/String;", "")]
            public static String GetValidFilename(String filename)
            {
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    // filename is converted to a Java string and released in the finally block.
                    return ToText(CallObject("getValidFilename.(Ljava/lang/String;)Ljava/lang/String;", Arg(nativeFilename)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                }
            }

            /**
            * Get a valid title for the document of the Uri.
            *
            * @param context  The Android context of where this method takes place
            * @param uri      The Uri of the document
            * @return The title
            */

            [Register("getValidTitle", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "")]
            public static String GetValidTitle(Context context, Uri uri)
            {
                // The context and uri are kept alive until the title string comes back.
                string result = ToText(CallObject("getValidTitle.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", Arg(context), Arg(uri)));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Handle an empty popup of a markup annotation.
            *
            * @param pdfViewCtrl PDFViewCtrl that is displaying the file
            * @param markup      The markup annotation
            */

            [Register("handleEmptyPopup", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/annots/Markup;)V", "")]
            public static void HandleEmptyPopup(PDFViewCtrl pdfViewCtrl, Markup markup)
            {
                // Both the view and the markup annotation are passed as raw handles, so both stay
                // alive until the call returns.
                CallVoid("handleEmptyPopup.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/annots/Markup;)V", Arg(pdfViewCtrl), Arg(markup));
                GC.KeepAlive(pdfViewCtrl);
                GC.KeepAlive(markup);
            }

            /**
            * Handle a failed conversion of an image into a PDF.
            *
            * @param context    The Android context of where this takes place
            * @param properties Image properties
            */

            [Register("handlePdfFromImageFailed", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
            public static void HandlePdfFromImageFailed(Context context, System.Collections.IDictionary properties)
            {
                // The dictionary is converted to a Java Map handle owned here. It is released in
                // the finally block.
                IntPtr nativeMap = JavaDictionary.ToLocalJniHandle(properties);
                try
                {
                    CallVoid("handlePdfFromImageFailed.(Landroid/content/Context;Ljava/util/Map;)V", Arg(context), Arg(nativeMap));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeMap);
                    GC.KeepAlive(context);
                    GC.KeepAlive(properties);
                }
            }

            /**
            * Check if the save operation has enough storage to perform the job
            *
            * @param docSize A long number of estimated document size after the operation
            * @return True if the storage is enough
            */

            [Register("hasEnoughStorageToSave", "(J)Z", "")]
            public static bool HasEnoughStorageToSave(long docSize)
            {
                // docSize is the estimated size in bytes after the save, passed as a long.
                return CallBoolean("hasEnoughStorageToSave.(J)Z", Arg(docSize));
            }

            /**
            * Check if the file has related attachments. Typically used by Portfolio files
            *
            * @param doc The PDFDoc of the file
            * @return True if the file has attachments
            */

            [Register("hasFileAttachments", "(Lcom/pdftron/pdf/PDFDoc;)Z", "")]
            public static bool HasFileAttachments(PDFDoc doc)
            {
                // doc is kept alive until the check returns.
                bool result = CallBoolean("hasFileAttachments.(Lcom/pdftron/pdf/PDFDoc;)Z", Arg(doc));
                GC.KeepAlive(doc);
                return result;
            }

            /**
            * Check whether the string contains a right-to-left character
            */

            [Register("hasRightToLeftChar", "(Ljava/lang/String;)Z", "")]
            public static bool HasRightToLeftChar(String text)
            {
                IntPtr nativeText = JNIEnv.NewString(text);
                try
                {
                    // Only the string is passed, and it is released in the finally block.
                    return CallBoolean("hasRightToLeftChar.(Ljava/lang/String;)Z", Arg(nativeText));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                }
            }

            /**
            * Check whether the app has permission to the device's external storage
            *
            * @param context The Android context of where the file process takes place
            * @return True if the app has the storage permission
            */

            [Register("hasStoragePermission", "(Landroid/content/Context;)Z", "")]
            public static bool HasStoragePermission(Context context)
            {
                // The check is made for the given context, which stays alive until it returns.
                bool result = CallBoolean("hasStoragePermission.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Hide the soft keyboard on the device from view
            *
            * @param context The Android context of where this method takes place
            * @param v       Android View used as a reference.
            */

            [Register("hideSoftKeyboard", "(Landroid/content/Context;Landroid/view/View;)V", "")]
            public static void HideSoftKeyboard(Context context, View v)
            {
                // v is the view used as the reference for hiding the keyboard. Both it and context
                // are kept alive across the call.
                CallVoid("hideSoftKeyboard.(Landroid/content/Context;Landroid/view/View;)V", Arg(context), Arg(v));
                GC.KeepAlive(context);
                GC.KeepAlive(v);
            }

            /**
            * Get a human readable multiple of byte count
            */

            [Register("humanReadableByteCount", "(JZ)Ljava/lang/String;", "")]
            public static String HumanReadableByteCount(long bytes, bool si)
            {
                // si is passed unchanged, and the result is the whole readable text.
                return ToText(CallObject("humanReadableByteCount.(JZ)Ljava/lang/String;", Arg(bytes), Arg(si)));
            }

            /**
            * Check if the tool mode is an Annotation Handler Tool mode
            */

            [Register("isAnnotationHandlerToolMode", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", "")]
            public static bool IsAnnotationHandlerToolMode(ToolManager.ToolMode mode)
            {
                // mode is a Java enum peer, so its raw handle needs the KeepAlive like any other
                // object.
                bool result = CallBoolean("isAnnotationHandlerToolMode.(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", Arg(mode));
                GC.KeepAlive(mode);
                return result;
            }

            /**
            * Check if the app is installed on the target device
            *
            * @param context Android context that is used to access the package manager
            * @param uri     Uri of the application to check
            * @return True if the application is installed on target device
            */

            [Register("isAppInstalledOnDevice", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
            public static bool IsAppInstalledOnDevice(Context context, String uri)
            {
                IntPtr nativeUri = JNIEnv.NewString(uri);
                try
                {
                    // Despite its name, uri is a string here. It is converted and released like
                    // the other strings.
                    return CallBoolean("isAppInstalledOnDevice.(Landroid/content/Context;Ljava/lang/String;)Z", Arg(context), Arg(nativeUri));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeUri);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Determines whether the device is a Chromebook
            *
            * @param context The Android context that's being used
            * @return True if the device is a Chromebook
            */

            [Register("isChromebook", "(Landroid/content/Context;)Z", "")]
            public static bool IsChromebook(Context context)
            {
                // context is kept alive until the check returns.
                bool result = CallBoolean("isChromebook.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check if the given color is from a dark color space
            *
            * @param color Input color
            * @return True if the given color is from a dark color space
            */

            [Register("isColorDark", "(I)Z", "")]
            public static bool IsColorDark(int color)
            {
                // This is the single-argument overload. The two-argument overload below takes an
                // explicit threshold.
                return CallBoolean("isColorDark.(I)Z", Arg(color));
            }

            /**
            * Check if the color is from a dark color space matching the threshold
            *
            * @param color     Input color
            * @param threshold Threshold
            * @return True if the color is from a dark color space
            */

            [Register("isColorDark", "(IF)Z", "")]
            public static bool IsColorDark(int color, float threshold)
            {
                // color is an ARGB int. threshold is passed unchanged as a float.
                return CallBoolean("isColorDark.(IF)Z", Arg(color), Arg(threshold));
            }

            /**
            * Check whether the device's theme is night mode related
            *
            * @param context The Android context of where this method takes place
            * @return True if the device displays night mode
            */

            [Register("isDeviceNightMode", "(Landroid/content/Context;)Z", "")]
            public static bool IsDeviceNightMode(Context context)
            {
                // This reports the night state of context without changing it, unlike
                // ApplyDayNight.
                bool result = CallBoolean("isDeviceNightMode.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check if the interested file is within the Do-Not-Request list
            *
            * @param contentResolver The content resolver of for this method related
            * @param uri             The file Uri
            * @return True if the file is within the list
            */

            [Register("isDoNotRequestThumbFile", "(Landroid/content/ContentResolver;Ljava/lang/String;)Z", "")]
            public static bool IsDoNotRequestThumbFile(ContentResolver contentResolver, String uri)
            {
                IntPtr nativeUri = JNIEnv.NewString(uri);
                try
                {
                    // The resolver is kept alive, and the uri string is released in the finally
                    // block.
                    return CallBoolean("isDoNotRequestThumbFile.(Landroid/content/ContentResolver;Ljava/lang/String;)Z", Arg(contentResolver), Arg(nativeUri));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeUri);
                    GC.KeepAlive(contentResolver);
                }
            }

            /**
            * Check if the interested file is within the Do-Not-Request list
            *
            * @param uri The file Uri
            * @return True if the file is within the list
            */

            [Register("isDoNotRequestThumbFile", "(Ljava/lang/String;)Z", "")]
            public static bool IsDoNotRequestThumbFile(String uri)
            {
                IntPtr nativeUri = JNIEnv.NewString(uri);
                try
                {
                    // This overload takes no resolver, only the uri string.
                    return CallBoolean("isDoNotRequestThumbFile.(Ljava/lang/String;)Z", Arg(nativeUri));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeUri);
                }
            }

            /**
            * Determine whether the document has been modified after it has been opened
            *
            * @param doc The interested PDFDoc to work with
            * @return true if the doc is modified
            */

            [Register("isDocModified", "(Lcom/pdftron/pdf/PDFDoc;)Z", "")]
            public static bool IsDocModified(PDFDoc doc)
            {
                // doc is kept alive until the check returns.
                bool result = CallBoolean("isDocModified.(Lcom/pdftron/pdf/PDFDoc;)Z", Arg(doc));
                GC.KeepAlive(doc);
                return result;
            }

            /**
            * Check if the file extension is handled
            *
            * @param extension Input extension to be checked
            * @return True if the file extension is handled
            */

            [Register("isExtensionHandled", "(Ljava/lang/String;)Z", "")]
            public static bool IsExtensionHandled(String extension)
            {
                IntPtr nativeExtension = JNIEnv.NewString(extension);
                try
                {
                    // extension is converted to a Java string and released after the call.
                    return CallBoolean("isExtensionHandled.(Ljava/lang/String;)Z", Arg(nativeExtension));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeExtension);
                }
            }

            /**
            * Check if the image has been copied before
            *
            * @param context The Android context that's being used
            * @return True if the image has been copied before
            */

            [Register("isImageCopied", "(Landroid/content/Context;)Z", "")]
            public static bool IsImageCopied(Context context)
            {
                // context is kept alive until the check returns.
                bool result = CallBoolean("isImageCopied.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check if file is an image file
            *
            * @param contentResolver The content resolver of for this method related
            * @param uri             The file Uri
            * @return True if the file is an image file
            */

            [Register("isImageFile", "(Landroid/content/ContentResolver;Landroid/net/Uri;)Z", "")]
            public static bool IsImageFile(ContentResolver contentResolver, Uri uri)
            {
                // The resolver and the uri are both kept alive until the check returns.
                bool result = CallBoolean("isImageFile.(Landroid/content/ContentResolver;Landroid/net/Uri;)Z", Arg(contentResolver), Arg(uri));
                GC.KeepAlive(contentResolver);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Check if file is an image file
            *
            * @param uri The file Uri
            * @return True if the file is an image file
            */

            [Register("isImageFile", "(Ljava/lang/String;)Z", "")]
            public static bool IsImageFile(String uri)
            {
                IntPtr nativeUri = JNIEnv.NewString(uri);
                try
                {
                    // This overload takes only the uri as a string.
                    return CallBoolean("isImageFile.(Ljava/lang/String;)Z", Arg(nativeUri));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeUri);
                }
            }

            /**
            * Determines if the string is in an array of strings
            *
            * @param stringToBeEvaluated The string
            * @param arrayOfStrings      Array of strings
            * @return True if the string is in the array of strings
            */

            [Register("isItemInList", "(Ljava/lang/String;[Ljava/lang/String;)Z", "")]
            public static bool IsItemInList(String stringToBeEvaluated, String[] arrayOfStrings)
            {
                IntPtr nativeItem = JNIEnv.NewString(stringToBeEvaluated);
                // Both the string and the array are converted before the try block, so both local
                // references exist when the finally block runs.
                IntPtr nativeArray = JNIEnv.NewArray(arrayOfStrings);
                try
                {
                    return CallBoolean("isItemInList.(Ljava/lang/String;[Ljava/lang/String;)Z", Arg(nativeItem), Arg(nativeArray));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeItem);
                    // The copy back into arrayOfStrings happens only for a non-null array and
                    // before its reference is deleted.
                    if (arrayOfStrings != null)
                    {
                        JNIEnv.CopyArray(nativeArray, arrayOfStrings);
                        JNIEnv.DeleteLocalRef(nativeArray);
                    }
                    GC.KeepAlive(arrayOfStrings);
                }
            }

            /**
            * Check whether the current screen setting is landscape
            *
            * @param context The Android context of where this method takes place
            * @return True if the screen is landscape
            */

            [Register("isLandscape", "(Landroid/content/Context;)Z", "")]
            public static bool IsLandscape(Context context)
            {
                // This is independent of IsPortrait. Each one makes its own call.
                bool result = CallBoolean("isLandscape.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check whether the current screen layout size is large
            *
            * @param context The Android context of where this method takes place
            * @return True if the screen layout size is large
            */

            [Register("isLargeScreen", "(Landroid/content/Context;)Z", "")]
            public static bool IsLargeScreen(Context context)
            {
                // This reports the screen layout size. IsLargeScreenWidth checks only the width.
                bool result = CallBoolean("isLargeScreen.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check whether the current screen width is large
            *
            * @param context The Android context of where this method takes place
            * @return True if the screen width is large
            */

            [Register("isLargeScreenWidth", "(Landroid/content/Context;)Z", "")]
            public static bool IsLargeScreenWidth(Context context)
            {
                // This checks only the width. IsLargeScreen checks the screen layout size.
                bool result = CallBoolean("isLargeScreenWidth.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check whether the string is a left-to-right string
            */

            [Register("isLeftToRightString", "(Ljava/lang/String;)Z", "")]
            public static bool IsLeftToRightString(String text)
            {
                IntPtr nativeText = JNIEnv.NewString(text);
                try
                {
                    // Only the string is passed, and it is released in the finally block.
                    return CallBoolean("isLeftToRightString.(Ljava/lang/String;)Z", Arg(nativeText));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                }
            }

            /**
            * Check if the mime type is handled
            *
            * @param mimeType The mime type to be checked
            * @return True if the mime type is handled
            */

            [Register("isMimeTypeHandled", "(Ljava/lang/String;)Z", "")]
            public static bool IsMimeTypeHandled(String mimeType)
            {
                IntPtr nativeType = JNIEnv.NewString(mimeType);
                try
                {
                    // mimeType is converted to a Java string and released after the call.
                    return CallBoolean("isMimeTypeHandled.(Ljava/lang/String;)Z", Arg(nativeType));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeType);
                }
            }

            /**
            * Determines if Uri is not PDF.
            *
            * @param contentResolver The content resolver of for this method related
            * @param uri             The file Uri
            * @return True if the file is not a PDF
            */

            [Register("isNotPdf", "(Landroid/content/ContentResolver;Landroid/net/Uri;)Z", "")]
            public static bool IsNotPdf(ContentResolver contentResolver, Uri uri)
            {
                // The sense is negated: true means the file is not a PDF.
                bool result = CallBoolean("isNotPdf.(Landroid/content/ContentResolver;Landroid/net/Uri;)Z", Arg(contentResolver), Arg(uri));
                GC.KeepAlive(contentResolver);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Determines if URI file is not PDF.
            *
            * @param uriFilename The file Uri
            * @return True if the file is not a PDF
            */

            [Register("isNotPdf", "(Ljava/lang/String;)Z", "")]
            public static bool IsNotPdf(String uriFilename)
            {
                IntPtr nativeName = JNIEnv.NewString(uriFilename);
                try
                {
                    // The sense is negated here too: true means not a PDF.
                    return CallBoolean("isNotPdf.(Ljava/lang/String;)Z", Arg(nativeName));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            /**
            * Check if the string is null or empty
            *
            * @param text The input string to be checked
            * @return True if the string is null or empty
            */

            [Register("isNullOrEmpty", "(Ljava/lang/String;)Z", "")]
            public static bool IsNullOrEmpty(String text)
            {
                IntPtr nativeText = JNIEnv.NewString(text);
                try
                {
                    // The text is converted before the call, so the null-or-empty test runs on the
                    // Java side.
                    return CallBoolean("isNullOrEmpty.(Ljava/lang/String;)Z", Arg(nativeText));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                }
            }

            /**
            * Check if the Uri is an office document
            *
            * @param contentResolver The content resolver of for this method related
            * @param uri             Uri to file
            * @return True if the Uri is an office document
            */

            [Register("isOfficeDocument", "(Landroid/content/ContentResolver;Landroid/net/Uri;)Z", "")]
            public static bool IsOfficeDocument(ContentResolver contentResolver, Uri uri)
            {
                // Both arguments are kept alive until the result is returned.
                bool result = CallBoolean("isOfficeDocument.(Landroid/content/ContentResolver;Landroid/net/Uri;)Z", Arg(contentResolver), Arg(uri));
                GC.KeepAlive(contentResolver);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Check if the file is an office document
            *
            * @param filename The filename to be checked
            * @return True if the filename is an office document
            */

            [Register("isOfficeDocument", "(Ljava/lang/String;)Z", "")]
            public static bool IsOfficeDocument(String filename)
            {
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    // This checks by file name only, so no resolver is involved.
                    return CallBoolean("isOfficeDocument.(Ljava/lang/String;)Z", Arg(nativeFilename));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                }
            }

            /**
            * Check whether the currently screen setting is portrait
            *
            * @param context The Android context of where this method takes place
            * @return True if the screen is portrait
            */

            [Register("isPortrait", "(Landroid/content/Context;)Z", "")]
            public static bool IsPortrait(Context context)
            {
                // This is independent of IsLandscape. Each one is a separate call.
                bool result = CallBoolean("isPortrait.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check whether the string is a right-to-left string
            */

            [Register("isRightToLeftString", "(Ljava/lang/String;)Z", "")]
            public static bool IsRightToLeftString(String text)
            {
                IntPtr nativeText = JNIEnv.NewString(text);
                try
                {
                    // Only the string is passed, and it is released in the finally block.
                    return CallBoolean("isRightToLeftString.(Ljava/lang/String;)Z", Arg(nativeText));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                }
            }

            /**
            * Check whether the interested Android device uses RTL
            *
            * @param context The Android context that is used for the evaluation
            * @return True if the RTL is used, false if the Android device does not use RTL
            */

            [Register("isRtlLayout", "(Landroid/content/Context;)Z", "")]
            public static bool IsRtlLayout(Context context)
            {
                // This reports the layout direction for context.
                bool result = CallBoolean("isRtlLayout.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check if two points are in the same position
            *
            * @param x1 Point 1 X
            * @param y1 Point 1 Y
            * @param x2 Point 2 X
            * @param y2 Point 2 Y
            * @return True if they are identical
            */

            [Register("isSamePoint", "(DDDD)Z", "")]
            public static bool IsSamePoint(double x1, double y1, double x2, double y2)
            {
                // All four coordinates are primitives, so no KeepAlive is needed.
                return CallBoolean("isSamePoint.(DDDD)Z", Arg(x1), Arg(y1), Arg(x2), Arg(y2));
            }

            /**
            * Check if the screen too narrow
            *
            * @param context The Android context that's being used
            * @return True if the screen too narrow
            */

            [Register("isScreenTooNarrow", "(Landroid/content/Context;)Z", "")]
            public static bool IsScreenTooNarrow(Context context)
            {
                // context is kept alive until the check returns.
                bool result = CallBoolean("isScreenTooNarrow.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Determine whether the interested file is in the SD card
            *
            * @param context Android context that is being used for the evaluation
            * @param file    The input interested file
            * @return True if the file is in the SD card
            */

            [Register("isSdCardFile", "(Landroid/content/Context;Ljava/io/File;)Z", "")]
            public static bool IsSdCardFile(Context context, File file)
            {
                // The context and the file are both kept alive until the check returns.
                bool result = CallBoolean("isSdCardFile.(Landroid/content/Context;Ljava/io/File;)Z", Arg(context), Arg(file));
                GC.KeepAlive(context);
                GC.KeepAlive(file);
                return result;
            }

            /**
            * Check whether the device is a Tablet
            *
            * @param context The Android context that's being used
            * @return True if the device is a tablet
            */

            [Register("isTablet", "(Landroid/content/Context;)Z", "")]
            public static bool IsTablet(Context context)
            {
                // context is kept alive until the check returns.
                bool result = CallBoolean("isTablet.(Landroid/content/Context;)Z", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Check if the interested annotation is used in a text copy action
            *
            * @param annot Annotation that's interested
            * @return True if the annotation is used in a text copy
            */

            [Register("isTextCopy", "(Lcom/pdftron/pdf/Annot;)Z", "")]
            public static bool IsTextCopy(Annot annot)
            {
                // This pairs with SetTextCopy and RemoveTextCopy, which set and clear the same
                // flag.
                bool result = CallBoolean("isTextCopy.(Lcom/pdftron/pdf/Annot;)Z", Arg(annot));
                GC.KeepAlive(annot);
                return result;
            }

            /**
            * Determines if the 2 colors are similar
            *
            * @param color1 First color
            * @param color2 Second color
            * @param ratio  Threshold
            * @return True if the color difference is under threshold
            */

            [Register("isTwoColorSimilar", "(IIF)Z", "")]
            public static bool IsTwoColorSimilar(int color1, int color2, float ratio)
            {
                // Both colours are ARGB ints, and ratio is the threshold passed unchanged.
                return CallBoolean("isTwoColorSimilar.(IIF)Z", Arg(color1), Arg(color2), Arg(ratio));
            }

            /**
            * A method to check if the file is actually seekable through the content resolver.
            *
            * @param context      is the Android context
            * @param uriForAccess is the URI that is attempted to open and be read.
            * @return true if the URI file is read and is able to have "seek" called, false if not.
            */

            [Register("isUriSeekable", "(Landroid/content/Context;Landroid/net/Uri;)Z", "")]
            public static bool IsUriSeekable(Context context, Uri uriForAccess)
            {
                // The uri is opened for reading to test it, so this can be slow. Both arguments
                // are kept alive until it finishes.
                bool result = CallBoolean("isUriSeekable.(Landroid/content/Context;Landroid/net/Uri;)Z", Arg(context), Arg(uriForAccess));
                GC.KeepAlive(context);
                GC.KeepAlive(uriForAccess);
                return result;
            }

            /**
            * Manage Out Of Memory
            *
            * @param context The Android context of where the file process takes place
            */

            [Register("manageOOM", "(Landroid/content/Context;)V", "")]
            public static void ManageOOM(Context context)
            {
                // This overload takes only the context.
                CallVoid("manageOOM.(Landroid/content/Context;)V", Arg(context));
                GC.KeepAlive(context);
            }

            /**
            * Manage Out Of Memory
            *
            * @param context     The Android context of where the file process takes place
            * @param pdfViewCtrl PDFViewCtrl that is displaying the file
            */

            [Register("manageOOM", "(Landroid/content/Context;Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
            public static void ManageOOM(Context context, PDFViewCtrl pdfViewCtrl)
            {
                // This overload takes both the context and the view.
                CallVoid("manageOOM.(Landroid/content/Context;Lcom/pdftron/pdf/PDFViewCtrl;)V", Arg(context), Arg(pdfViewCtrl));
                GC.KeepAlive(context);
                GC.KeepAlive(pdfViewCtrl);
            }

            /**
            * Manage Out Of Memory
            *
            * @param pdfViewCtrl PDFViewCtrl that is displaying the file
            */

            [Register("manageOOM", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
            public static void ManageOOM(PDFViewCtrl pdfViewCtrl)
            {
                // This overload takes only the view.
                CallVoid("manageOOM.(Lcom/pdftron/pdf/PDFViewCtrl;)V", Arg(pdfViewCtrl));
                GC.KeepAlive(pdfViewCtrl);
            }

            /**
            * Parse the default values of a resource
            *
            * @param context          The Android context
            * @param layoutResourceId ID of the resource
            * @return Map of the default values
            */

            [Register("parseDefaults", "(Landroid/content/Context;I)Ljava/util/HashMap;", "")]
            public static IDictionary<string, string> ParseDefaults(Context context, int layoutResourceId)
            {
                // The dictionary wrapper takes ownership of the returned reference. A HashMap does
                // not keep key order, so do not rely on iteration order.
                IDictionary<string, string> result = JavaDictionary<string, string>.FromJniHandle(CallObject("parseDefaults.(Landroid/content/Context;I)Ljava/util/HashMap;", Arg(context), Arg(layoutResourceId)).Handle, JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Remove the text copy flag of the annotation
            *
            * @param annot Interested annotation
            */

            [Register("removeTextCopy", "(Lcom/pdftron/pdf/Annot;)V", "")]
            public static void RemoveTextCopy(Annot annot)
            {
                // This clears the flag that SetTextCopy sets.
                CallVoid("removeTextCopy.(Lcom/pdftron/pdf/Annot;)V", Arg(annot));
                GC.KeepAlive(annot);
            }

            /**
            * Replaces the color of a 9 Patch image based on a given from color and given to color.
            *
            * @param image        The Image to be replaced
            * @param currentColor The From Color
            * @param otherColor   The To Color
            * @return The Image with colors Replaced
            */

            [Register("replace9PatchColor", "(Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", "")]
            public static Bitmap Replace9PatchColor(Bitmap image, int currentColor, int otherColor)
            {
                // currentColor is replaced by otherColor. Both are ARGB ints.
                Bitmap result = ToObject<Bitmap>(CallObject("replace9PatchColor.(Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", Arg(image), Arg(currentColor), Arg(otherColor)));
                GC.KeepAlive(image);
                return result;
            }

            /**
            * Request storage permissions
            *
            * @param activity  Android activity of context
            * @param view      View used as a reference
            * @param requestID Request ID used by onRequestPermissionsResult
            */

            [Register("requestStoragePermissions", "(Landroid/app/Activity;Landroid/view/View;I)V", "")]
            public static void RequestStoragePermissions(Activity activity, View view, int requestID)
            {
                // requestID comes back in onRequestPermissionsResult. Use a value no other request
                // in that activity uses, so the results can be told apart.
                CallVoid("requestStoragePermissions.(Landroid/app/Activity;Landroid/view/View;I)V", Arg(activity), Arg(view), Arg(requestID));
                GC.KeepAlive(activity);
                GC.KeepAlive(view);
            }

            /**
            * Get the cached tool metadata
            *
            * @param context  The Android context of where this method takes place
            * @param filename The name of the file that is bound in the cached tool metadata
            * @return The cached tool metadata
            */

            [Register("retrieveToolCache", "(Landroid/content/Context;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
            public static JSONObject RetrieveToolCache(Context context, String filename)
            {
                IntPtr nativeFilename = JNIEnv.NewString(filename);
                try
                {
                    // The result is the JSON object that GetCachedBBox and GetCachedContents read.
                    return ToObject<JSONObject>(CallObject("retrieveToolCache.(Landroid/content/Context;Ljava/lang/String;)Lorg/json/JSONObject;", Arg(context), Arg(nativeFilename)));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeFilename);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Safely call notifyDataSetChanged on the adapter
            *
            * @param adapter RecyclerView's adapter to be refreshed
            */

            [Register("safeNotifyDataSetChanged", "(Landroidx/recyclerview/widget/RecyclerView$Adapter;)V", "")]
            public static void SafeNotifyDataSetChanged(RecyclerView.Adapter adapter)
            {
                // adapter is kept alive until the call returns.
                CallVoid("safeNotifyDataSetChanged.(Landroidx/recyclerview/widget/RecyclerView$Adapter;)V", Arg(adapter));
                GC.KeepAlive(adapter);
            }

            /**
            * Safely call notifyItemChanged on the adapter
            *
            * @param adapter  RecyclerView's adapter to be refreshed
            * @param position Position of the changed item
            */

            [Register("safeNotifyItemChanged", "(Landroidx/recyclerview/widget/RecyclerView$Adapter;I)V", "")]
            public static void SafeNotifyItemChanged(RecyclerView.Adapter adapter, int position)
            {
                // position is passed unchanged.
                CallVoid("safeNotifyItemChanged.(Landroidx/recyclerview/widget/RecyclerView$Adapter;I)V", Arg(adapter), Arg(position));
                GC.KeepAlive(adapter);
            }

            /**
            * Safely remove an ItemDecoration from a RecyclerView
            *
            * @param recyclerView RecyclerView where ItemDecoration needs to be removed
            * @param decoration   ItemDecoration to be removed
            */

            [Register("safeRemoveItemDecoration", "(Landroidx/recyclerview/widget/RecyclerView;Landroidx/recyclerview/widget/RecyclerView$ItemDecoration;)V", "")]
            public static void SafeRemoveItemDecoration(RecyclerView recyclerView, RecyclerView.ItemDecoration decoration)
            {
                // Both the view and the decoration are kept alive across the call.
                CallVoid("safeRemoveItemDecoration.(Landroidx/recyclerview/widget/RecyclerView;Landroidx/recyclerview/widget/RecyclerView$ItemDecoration;)V", Arg(recyclerView), Arg(decoration));
                GC.KeepAlive(recyclerView);
                GC.KeepAlive(decoration);
            }

            /**
            * Safely show an alert dialog
            *
            * @param context         The Android context of where this method takes place
            * @param messageResId    Message to be displayed
            * @param dialogResBuilId Resource ID of the title
            */

            [Register("safeShowAlertDialog", "(Landroid/content/Context;II)V", "")]
            public static void SafeShowAlertDialog(Context context, int messageResId, int dialogResBuilId)
            {
                // dialogResBuilId is the resource id of the title, per the doc.
                CallVoid("safeShowAlertDialog.(Landroid/content/Context;II)V", Arg(context), Arg(messageResId), Arg(dialogResBuilId));
                GC.KeepAlive(context);
            }

            /**
            * Safely show an alert dialog
            *
            * @param context         Android context of where this method takes place
            * @param message         The message to be displayed
            * @param dialogBuilTitle The title of the dialog
            */

            [Register("safeShowAlertDialog", "(Landroid/content/Context;Ljava/lang/CharSequence;Ljava/lang/String;)V", "")]
            public static void SafeShowAlertDialog(Context context, Java.Lang.ICharSequence message, String dialogBuilTitle)
            {
                // The message is turned into a Java CharSequence handle owned by this method. It
                // is released in the finally block together with the title string.
                IntPtr nativeMessage = CharSequence.ToLocalJniHandle(message);
                IntPtr nativeTitle = JNIEnv.NewString(dialogBuilTitle);
                try
                {
                    // The message and title handles are both valid here and released only in the
                    // finally block.
                    CallVoid("safeShowAlertDialog.(Landroid/content/Context;Ljava/lang/CharSequence;Ljava/lang/String;)V", Arg(context), Arg(nativeMessage), Arg(nativeTitle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeMessage);
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    GC.KeepAlive(context);
                    GC.KeepAlive(message);
                }
            }

            /**
            * Safely show an alert dialog
            *
            * @param context         Android context of where this method takes place
            * @param message         The message to be displayed
            * @param dialogBuilTitle The title of the dialog
            */

            public static void SafeShowAlertDialog(Context context, String message, String dialogBuilTitle)
            {
                // The string is wrapped so it can go through the ICharSequence overload. A null
                // message stays null and reaches Java as null.
                Java.Lang.String javaMessage = message == null ? null : new Java.Lang.String(message);
                SafeShowAlertDialog(context, javaMessage, dialogBuilTitle);
                // Dispose frees the wrapper's Java reference right away instead of waiting for the
                // collector. It runs after the call, because the call needs the wrapper's handle.
                javaMessage?.Dispose();
            }

            /**
            * Set the text copy flag of the annotation
            *
            * @param annot Interested annotation
            */

            [Register("setTextCopy", "(Lcom/pdftron/pdf/Annot;)V", "")]
            public static void SetTextCopy(Annot annot)
            {
                // This sets the flag that IsTextCopy reads and RemoveTextCopy clears.
                CallVoid("setTextCopy.(Lcom/pdftron/pdf/Annot;)V", Arg(annot));
                GC.KeepAlive(annot);
            }

            /**
            * Share the file with other applications
            * within the device
            *
            * @param activity The activity that contains the interested file
            * @param uri      The Uri  of the shared file
            */

            [Register("shareGenericFile", "(Landroid/app/Activity;Landroid/net/Uri;)V", "")]
            public static void ShareGenericFile(Activity activity, Uri uri)
            {
                // Unlike CreateGenericShareIntent, this launches the share itself and returns
                // nothing.
                CallVoid("shareGenericFile.(Landroid/app/Activity;Landroid/net/Uri;)V", Arg(activity), Arg(uri));
                GC.KeepAlive(activity);
                GC.KeepAlive(uri);
            }

            /**
            * Share the files with other applications
            * within the device
            *
            * @param activity The activity that contains the interested files
            * @param uris     List of Uris of the shared files
            */

            [Register("shareGenericFiles", "(Landroid/app/Activity;Ljava/util/ArrayList;)V", "")]
            public static void ShareGenericFiles(Activity activity, IList<Uri> uris)
            {
                // The list handle is released in the finally block, and uris is kept alive until
                // then.
                IntPtr nativeList = JavaList<Uri>.ToLocalJniHandle(uris);
                try
                {
                    CallVoid("shareGenericFiles.(Landroid/app/Activity;Ljava/util/ArrayList;)V", Arg(activity), Arg(nativeList));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeList);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(uris);
                }
            }

            /**
            * Share the PDF file with other applications
            * within the device
            *
            * @param activity The activity that contains the interested file
            * @param file     The shared file
            */

            [Register("sharePdfFile", "(Landroid/app/Activity;Ljava/io/File;)V", "")]
            public static void SharePdfFile(Activity activity, File file)
            {
                // This shares a single PDF. SharePdfFiles shares a list of them.
                CallVoid("sharePdfFile.(Landroid/app/Activity;Ljava/io/File;)V", Arg(activity), Arg(file));
                GC.KeepAlive(activity);
                GC.KeepAlive(file);
            }

            /**
            * Share the PDF files with other applications
            * within the device
            *
            * @param activity The activity that contains the interested file
            * @param files    List of shared files
            */

            [Register("sharePdfFiles", "(Landroid/app/Activity;Ljava/util/ArrayList;)V", "")]
            public static void SharePdfFiles(Activity activity, IList<FileInfo> files)
            {
                // The list of FileInfo becomes a Java list handle owned here and released in the
                // finally block.
                IntPtr nativeList = JavaList<FileInfo>.ToLocalJniHandle(files);
                try
                {
                    CallVoid("sharePdfFiles.(Landroid/app/Activity;Ljava/util/ArrayList;)V", Arg(activity), Arg(nativeList));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeList);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(files);
                }
            }

            /**
            * Show an alert dialog
            *
            * @param activity        The activity of where this method takes place
            * @param messageResId    Message to be displayed
            * @param dialogResBuilId Resource ID of the title
            */

            [Register("showAlertDialog", "(Landroid/app/Activity;II)V", "")]
            public static void ShowAlertDialog(Activity activity, int messageResId, int dialogResBuilId)
            {
                // This takes an activity, while SafeShowAlertDialog takes a context.
                CallVoid("showAlertDialog.(Landroid/app/Activity;II)V", Arg(activity), Arg(messageResId), Arg(dialogResBuilId));
                GC.KeepAlive(activity);
            }

            /**
            * Show an alert dialog
            *
            * @param activity        The activity of where this method takes place
            * @param message         The message to be displayed
            * @param dialogBuilTitle The title of the dialog
            */

            [Register("showAlertDialog", "(Landroid/app/Activity;Ljava/lang/CharSequence;Ljava/lang/String;)V", "")]
            public static void ShowAlertDialog(Activity activity, Java.Lang.ICharSequence message, String dialogBuilTitle)
            {
                // The message handle and the title string are both local references created here,
                // and both are released in the finally block.
                IntPtr nativeMessage = CharSequence.ToLocalJniHandle(message);
                IntPtr nativeTitle = JNIEnv.NewString(dialogBuilTitle);
                try
                {
                    CallVoid("showAlertDialog.(Landroid/app/Activity;Ljava/lang/CharSequence;Ljava/lang/String;)V", Arg(activity), Arg(nativeMessage), Arg(nativeTitle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeMessage);
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(message);
                }
            }

            /** 
            * Show an alert dialog
            * 
            * @param activity        The activity of where this method takes place
            * @param message         The message to be displayed
            * @param dialogBuilTitle The title of the dialog
            */

            public static void ShowAlertDialog(Activity activity, String message, String dialogBuilTitle)
            {
                // The string is wrapped so it can go through the ICharSequence overload. A null
                // message stays null.
                Java.Lang.String javaMessage = message == null ? null : new Java.Lang.String(message);
                ShowAlertDialog(activity, javaMessage, dialogBuilTitle);
                // The wrapper is disposed only after the call, because the call reads its Java
                // handle.
                javaMessage?.Dispose();
            }

            /**
            * Show an alert dialog with an embedded link
            *
            * @param context The Android context of where this method takes place
            * @param message The message to be displayed
            * @param title   The title of the dialog
            */

            [Register("showAlertDialogWithLink", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
            public static void ShowAlertDialogWithLink(Context context, string message, string title)
            {
                // Both strings are local references created here and released in the finally
                // block.
                IntPtr nativeMessage = JNIEnv.NewString(message);
                IntPtr nativeTitle = JNIEnv.NewString(title);
                try
                {
                    CallVoid("showAlertDialogWithLink.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", Arg(context), Arg(nativeMessage), Arg(nativeTitle));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeMessage);
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    GC.KeepAlive(context);
                }
            }

            /**
            * Show the soft keyboard of the device on the screen for the given view.
            *
            * @param context The Android context of where this method is invoked
            * @param v       The View of which the keyboard is bound. Typically an EditText
            */

            [Register("showSoftKeyboard", "(Landroid/content/Context;Landroid/view/View;)V", "")]
            public static void ShowSoftKeyboard(Context context, View v)
            {
                // v is the view the keyboard is bound to. Both it and context stay alive until the
                // call returns.
                CallVoid("showSoftKeyboard.(Landroid/content/Context;Landroid/view/View;)V", Arg(context), Arg(v));
                GC.KeepAlive(context);
                GC.KeepAlive(v);
            }

            /**
            * Snap the point to the given rectangle
            *
            * @param pointF The input point
            * @param rectF  The rectangle of interest
            */

            [Register("snapPointToRect", "(Landroid/graphics/PointF;Landroid/graphics/RectF;)V", "")]
            public static void SnapPointToRect(PointF pointF, RectF rectF)
            {
                // The call returns nothing, so the snapped result can only come back through
                // pointF.
                CallVoid("snapPointToRect.(Landroid/graphics/PointF;Landroid/graphics/RectF;)V", Arg(pointF), Arg(rectF));
                GC.KeepAlive(pointF);
                GC.KeepAlive(rectF);
            }

            /**
            * Tint a given image with a given color
            *
            * @param image Input image
            * @param color Color with which the tint process wants to apply.
            * @return New copy of image that has been tinted with the given color.
            */

            [Register("tint", "(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", "")]
            public static Bitmap Tint(Bitmap image, int color)
            {
                // The result is a new tinted bitmap, and image is kept alive until the call
                // returns.
                Bitmap result = ToObject<Bitmap>(CallObject("tint.(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", Arg(image), Arg(color)));
                GC.KeepAlive(image);
                return result;
            }

            /**
            * Determine the maximum icon count for toolbars
            */

            [Register("toolbarIconMaxCount", "(Landroid/content/Context;)I", "")]
            public static int ToolbarIconMaxCount(Context context)
            {
                // The count depends on context, so it can differ between screens and orientations.
                int result = CallInt32("toolbarIconMaxCount.(Landroid/content/Context;)I", Arg(context));
                GC.KeepAlive(context);
                return result;
            }

            /**
            * Safe operations to perform a quiet unlock for read and write operations to a PDF document.
            *
            * @param doc Intended PDFDoc to be unlocked.
            */

            [Register("unlockQuietly", "(Lcom/pdftron/pdf/PDFDoc;)V", "")]
            public static void UnlockQuietly(PDFDoc doc)
            {
                // This releases the full read and write lock. For a read lock, use
                // UnlockReadQuietly.
                CallVoid("unlockQuietly.(Lcom/pdftron/pdf/PDFDoc;)V", Arg(doc));
                GC.KeepAlive(doc);
            }

            /**
            * Safe operations to perform a quiet unlock for read operations to a PDF document.
            *
            * @param doc Intended PDFDoc to be unlocked.
            */

            [Register("unlockReadQuietly", "(Lcom/pdftron/pdf/PDFDoc;)V", "")]
            public static void UnlockReadQuietly(PDFDoc doc)
            {
                // This releases only the read lock. UnlockQuietly releases the full lock.
                CallVoid("unlockReadQuietly.(Lcom/pdftron/pdf/PDFDoc;)V", Arg(doc));
                GC.KeepAlive(doc);
            }

            /**
            * Determine if the Uri has read permission
            *
            * @param context The Android context of which process this check takes place
            * @param uri     The Uri to check
            * @return True if the Uri has read permission
            */

            [Register("uriHasReadPermission", "(Landroid/content/Context;Landroid/net/Uri;)Z", "")]
            public static bool UriHasReadPermission(Context context, Uri uri)
            {
                // This checks read permission only. UriHasReadWritePermission checks both read and
                // write.
                bool result = CallBoolean("uriHasReadPermission.(Landroid/content/Context;Landroid/net/Uri;)Z", Arg(context), Arg(uri));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /**
            * Determine if the Uri has read write permission
            *
            * @param context The Android context of which process this check takes place
            * @param uri     The Uri to check
            * @return True if the Uri has read write permission
            */

            [Register("uriHasReadWritePermission", "(Landroid/content/Context;Landroid/net/Uri;)Z", "")]
            public static bool UriHasReadWritePermission(Context context, Uri uri)
            {
                // This is stricter than UriHasReadPermission, because it requires both read and
                // write permission.
                bool result = CallBoolean("uriHasReadWritePermission.(Landroid/content/Context;Landroid/net/Uri;)Z", Arg(context), Arg(uri));
                GC.KeepAlive(context);
                GC.KeepAlive(uri);
                return result;
            }

            /// <summary>
            /// A null managed peer becomes IntPtr.Zero, which Java receives as null. Only the raw
            /// handle is passed here, so nothing in this method keeps the peer alive. Callers do
            /// that with GC.KeepAlive after the call.
            /// </summary>
            static Java.Interop.JniArgumentValue Arg(IJavaObject value)
            {
                return new Java.Interop.JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
            }

            /// <summary>
            /// Raw handles from JNIEnv.NewString, JNIEnv.NewArray and the ToLocalJniHandle
            /// converters use this overload. The caller still owns each handle and must delete it
            /// after the call returns.
            /// </summary>
            static Java.Interop.JniArgumentValue Arg(IntPtr handle)
            {
                return new Java.Interop.JniArgumentValue(handle);
            }

            static Java.Interop.JniArgumentValue Arg(int value)
            {
                return new Java.Interop.JniArgumentValue(value);
            }

            static Java.Interop.JniArgumentValue Arg(long value)
            {
                return new Java.Interop.JniArgumentValue(value);
            }

            static Java.Interop.JniArgumentValue Arg(float value)
            {
                return new Java.Interop.JniArgumentValue(value);
            }

            static Java.Interop.JniArgumentValue Arg(double value)
            {
                return new Java.Interop.JniArgumentValue(value);
            }

            static Java.Interop.JniArgumentValue Arg(bool value)
            {
                return new Java.Interop.JniArgumentValue(value);
            }

            /// <summary>
            /// TransferLocalRef hands the returned local reference to the wrapper, which releases
            /// it. The reference must not be used or deleted again afterwards. A null Java result
            /// gives a null C# object.
            /// </summary>
            static T ToObject<T>(Java.Interop.JniObjectReference reference) where T : class, IJavaObject
            {
                return Java.Lang.Object.GetObject<T>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The same ownership rule applies to strings. The Java string is read into a managed
            /// string and its local reference is freed. A null Java string yields null.
            /// </summary>
            static string ToText(Java.Interop.JniObjectReference reference)
            {
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Every binding call goes through these helpers. The id is the Java method name, a
            /// dot, then its JNI descriptor. It must match the Java method exactly, because a
            /// mismatch is only detected at run time, when the method lookup fails, and never at
            /// compile time.
            /// </summary>
            static unsafe Java.Interop.JniObjectReference CallObject(string id, params Java.Interop.JniArgumentValue[] args)
            {
                // The fixed statement pins the argument array so the pointer given to JNI cannot
                // move while Java reads it. For a call with no arguments the params array is empty
                // and the pointer is null, which is fine because the descriptor declares no
                // parameters to read.
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    return _members.StaticMethods.InvokeObjectMethod(id, pointer);
            }

            static unsafe bool CallBoolean(string id, params Java.Interop.JniArgumentValue[] args)
            {
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    return _members.StaticMethods.InvokeBooleanMethod(id, pointer);
            }

            /// <summary>
            /// Returns I-typed results, such as colours, resource ids, indexes and URI type codes.
            /// </summary>
            static unsafe int CallInt32(string id, params Java.Interop.JniArgumentValue[] args)
            {
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    return _members.StaticMethods.InvokeInt32Method(id, pointer);
            }

            /// <summary>
            /// Returns J-typed results, such as byte counts and sizes, so values beyond
            /// 2,147,483,647 are not truncated.
            /// </summary>
            static unsafe long CallInt64(string id, params Java.Interop.JniArgumentValue[] args)
            {
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    return _members.StaticMethods.InvokeInt64Method(id, pointer);
            }

            /// <summary>
            /// Returns F-typed results, used only by the dp and pixel conversions.
            /// </summary>
            static unsafe float CallSingle(string id, params Java.Interop.JniArgumentValue[] args)
            {
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    return _members.StaticMethods.InvokeSingleMethod(id, pointer);
            }

            /// <summary>
            /// Returns D-typed results, used by the distance calculations.
            /// </summary>
            static unsafe double CallDouble(string id, params Java.Interop.JniArgumentValue[] args)
            {
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    return _members.StaticMethods.InvokeDoubleMethod(id, pointer);
            }

            /// <summary>
            /// Void calls report their effects only through side effects on the objects passed in.
            /// </summary>
            static unsafe void CallVoid(string id, params Java.Interop.JniArgumentValue[] args)
            {
                fixed (Java.Interop.JniArgumentValue* pointer = args)
                    _members.StaticMethods.InvokeVoidMethod(id, pointer);
            }
        }
}
