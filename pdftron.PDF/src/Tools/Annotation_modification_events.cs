/*
 * Holds the event-argument types that ToolManager hands to .NET handlers when annotations are
 * added, about to be modified, modified, about to be removed, removed, removed on a page, or could
 * not be added. It also holds a Java-registered listener object that turns advanced-annotation
 * callbacks into C# delegate calls. Each args class stores the constructor value as-is and exposes
 * it through a read-only property. A dictionary is kept by reference, so a handler sees the
 * caller's map rather than a snapshot. The listener object is built with a sender. When a
 * Java-side callback arrives, it reads the matching handler field once and invokes it with that
 * sender and a new args object. __IsEmpty tells whether any handler is still attached.
 */
using Android.Runtime;
using Java.Lang;
using ixratra.PDF;
using ixratra.PDF.Annots;
using System;
using System.Collections.Generic;

namespace pdftron.PDF.Tools
{
    public partial class ToolManager
    {
        /// <summary>
        /// Carries the map passed with the added notification: each key is an Annot and each value
        /// a Java Integer, left boxed as a Java object rather than a C# int.
        /// </summary>
        public class AnnotationsAddedEventArgs : EventArgs {
            IDictionary<Annot, Integer> annots;
            public AnnotationsAddedEventArgs (IDictionary<Annot, Integer> annots)
            {
                this.annots = annots; 
            }
            public IDictionary<Annot, Integer> Annots { get { return annots; }}
        }
        public class AnnotationsPreModifyEventArgs : EventArgs
        {
            IDictionary<Annot, Integer> annots;
            public AnnotationsPreModifyEventArgs (IDictionary<Annot, Integer> annots)
            {
                this.annots = annots;
            }
            public IDictionary<Annot, Integer> Annots { get { return annots; }}
        }
        /// <summary>
        /// Same map shape as the other annotation args, plus the Bundle that arrives with the
        /// modified callback; both are stored without inspection.
        /// </summary>
        public class AnnotationsModifiedEventArgs : EventArgs
        {
            IDictionary<Annot, Integer> annots;
            Android.OS.Bundle extra;

            public AnnotationsModifiedEventArgs (IDictionary<Annot, Integer> annots, Android.OS.Bundle extra)
            {
                this.annots = annots;
                this.extra = extra;
            }
            public IDictionary<Annot, Integer> Annots { get { return annots; }}
            public Android.OS.Bundle Extra { get { return extra; } }
        }
        public class AnnotationsPreRemoveEventArgs : EventArgs
        {
            IDictionary<Annot, Integer> annots;
            public AnnotationsPreRemoveEventArgs (IDictionary<Annot, Integer> annots)
            {
                this.annots = annots;
            }
            public IDictionary<Annot, Integer> Annots { get { return annots; }}
        }
        public class AnnotationsRemovedEventArgs : EventArgs
        {
            IDictionary<Annot, Integer> annots;
            public AnnotationsRemovedEventArgs (IDictionary<Annot, Integer> annots)
            {
                this.annots = annots;
            }
            public IDictionary<Annot, Integer> Annots { get { return annots; }}
        }
        /// <summary>
        /// Unlike the other removal args, this one carries no annotation map, only the page number
        /// reported with the callback.
        /// </summary>
        public class AnnotationsRemovedOnPageEventArgs : EventArgs
        {
            int pageNum;
            public AnnotationsRemovedOnPageEventArgs(int pageNum)
            {
                this.pageNum = pageNum;
            }
            public int PageNum { get { return pageNum; } }
        }
        /// <summary>
        /// Wraps the error text from the failure callback; the string is stored as given, null or
        /// empty included.
        /// </summary>
        public class AnnotationsCouldNotBeAddedEventArgs : EventArgs
        {
            string errorMessage;
            public AnnotationsCouldNotBeAddedEventArgs (string errorMessage)
            {
                this.errorMessage = errorMessage;
            }
            public string ErrorMessage { get { return errorMessage; } }
        }
    }
}

namespace pdftron.PDF.Tools
{
    public partial class ToolManager
    {
		/// <summary>
		/// The Register name must equal the class name passed to StartCreateInstance below, or the
		/// runtime cannot match this managed peer with the Java object it creates.
		/// </summary>
		[Register("mono/com/pdftron/pdf/tools/ToolManager_AdvancedAnnotationListenerImplementor")]
        internal sealed class IAdvancedAnnotationListenerImplementor : Java.Lang.Object, IAdvancedAnnotationListener
        {
			/// <summary>
			/// Passed as the first argument of every handler call so subscribers see the owning
			/// object, not this listener; set once in the constructor and never changed.
			/// </summary>
			object sender;

			/// <summary>
			/// Plain public delegate fields rather than events, so owners combine and remove
			/// handlers on them directly; each stays null until something subscribes.
			/// </summary>
			public EventHandler<AttachFileSelectedEventArgs> AttachFileSelectedHandler;
			public EventHandler<FileAttachmentSelectedEventArgs> FileAttachmentSelectedHandler;
			public EventHandler FreeTextInlineEditingStartedHandler;
			public EventHandler FreehandStylusUsedFirstTimeHandler;
			public EventHandler<ImageSignatureSelectedEventArgs> ImageSignatureSelectedHandler;
			public EventHandler<ImageStamperSelectedEventArgs> ImageStamperSelectedHandler;

			/// <summary>
			/// Creation is two-phase: StartCreateInstance allocates the Java object for the
			/// no-argument "()V" constructor, and TransferLocalRef hands the returned local
			/// reference to the base class to own.
			/// </summary>
			public IAdvancedAnnotationListenerImplementor(object sender)
				: base(JNIEnv.StartCreateInstance("mono/com/pdftron/pdf/tools/ToolManager_AdvancedAnnotationListenerImplementor", "()V", System.Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor only after the managed peer is bound to Handle, so
				// Java code reached from that constructor can already resolve this object.
				JNIEnv.FinishCreateInstance(Handle, "()V", System.Array.Empty<JValue>());
				this.sender = sender;
			}

			public void AttachFileSelected(Android.Graphics.PointF targetPoint)
			{
				// Copying the field to a local first means a handler removed between the null
				// check and the call cannot cause a NullReferenceException.
				EventHandler<AttachFileSelectedEventArgs> handler = AttachFileSelectedHandler;
				if (handler != null) {
					handler(sender, new AttachFileSelectedEventArgs(targetPoint));
				}
			}

			public void FileAttachmentSelected(FileAttachment attachment)
			{
				EventHandler<FileAttachmentSelectedEventArgs> handler = FileAttachmentSelectedHandler;
				if (handler != null) {
					handler(sender, new FileAttachmentSelectedEventArgs(attachment));
				}
			}

			/// <summary>
			/// The callback has no payload, so subscribers get an empty EventArgs.
			/// </summary>
			public void FreeTextInlineEditingStarted()
			{
				EventHandler handler = FreeTextInlineEditingStartedHandler;
				if (handler != null) {
					handler(sender, new EventArgs());
				}
			}

			public void FreehandStylusUsedFirstTime()
			{
				EventHandler handler = FreehandStylusUsedFirstTimeHandler;
				if (handler != null) {
					handler(sender, new EventArgs());
				}
			}

			/// <summary>
			/// p0, p1 and p2 are forwarded unchanged into the args object; p2 is a Java Long
			/// reference and may be null.
			/// </summary>
			public void ImageSignatureSelected(Android.Graphics.PointF p0, int p1, Long p2)
			{
				EventHandler<ImageSignatureSelectedEventArgs> handler = ImageSignatureSelectedHandler;
				if (handler != null) {
					handler(sender, new ImageSignatureSelectedEventArgs(p0, p1, p2));
				}
			}

			public void ImageStamperSelected(Android.Graphics.PointF targetPoint)
			{
				EventHandler<ImageStamperSelectedEventArgs> handler = ImageStamperSelectedHandler;
				if (handler != null) {
					handler(sender, new ImageStamperSelectedEventArgs(targetPoint));
				}
			}

			/// <summary>
			/// Returns true only when all six handler fields are null, letting the owner detect
			/// that no subscriber is left. A null value argument throws NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty(IAdvancedAnnotationListenerImplementor value)
			{
				return value.AttachFileSelectedHandler == null
					&& value.FileAttachmentSelectedHandler == null
					&& value.FreeTextInlineEditingStartedHandler == null
					&& value.FreehandStylusUsedFirstTimeHandler == null
					&& value.ImageSignatureSelectedHandler == null
					&& value.ImageStamperSelectedHandler == null;
			}
		}
    }
}
