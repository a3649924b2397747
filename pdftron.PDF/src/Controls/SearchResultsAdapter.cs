/*
 * Binds a Java array adapter class and its nested view-holder class to C# through JNI. Each of the
 * two classes has its own peer-member table, Java class reference and threshold members, and can
 * only be built around an existing Java handle; beyond that JNI wiring, neither exposes any
 * methods.
 */
using Android.Runtime;
using Java.Interop;

using System;

namespace pdftron.PDF.Controls
{
    [global::Android.Runtime.Register ("com/pdftron/pdf/controls/SearchResultsAdapter", DoNotGenerateAcw=true)]
    public class SearchResultsAdapter : global::Android.Widget.ArrayAdapter
    {
        /// <summary>
        /// Peer-member table keyed by the adapter's Java class name.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/SearchResultsAdapter", typeof (SearchResultsAdapter));

        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/SearchResultsAdapter$ViewHolder", DoNotGenerateAcw=true)]
        public class ViewHolder : global::Java.Lang.Object
        {
            /// <summary>
            /// Separate table keyed by the nested Java class name, which uses the $ separator.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/SearchResultsAdapter$ViewHolder", typeof (ViewHolder));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (ViewHolder); }
            }

            /// <summary>
            /// Only constructor: it wraps a Java object that already exists.
            /// </summary>
            protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Hides the outer class_ref so the nested class reports its own Java class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (SearchResultsAdapter); }
        }

        /// <summary>
        /// Only constructor, so managed code cannot create a new adapter here and can only wrap
        /// one.
        /// </summary>
        protected SearchResultsAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
    }
}
