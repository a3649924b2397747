/*
 * Exposes the Java tool manager's listener API to managed code. A few methods forward calls across
 * JNI to the Java object, and .NET events are layered over Java listener registration. Each
 * forwarding method that has a static n_ callback lets Java call back into a managed override.
 * Events are grouped by listener interface: all seven annotation events share one implementor
 * object and all eight document events share another, while layout and tool change each have their
 * own. An implementor is created and registered with Java on the first add, and is unregistered
 * only once every handler on it has been removed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager {

        /// <summary>
        /// JNI entry point that Java calls for setSpecialAnnotationListener. It turns the two raw
        /// handles back into managed wrappers and forwards to the virtual method, so a managed
        /// override receives the call.
        /// </summary>
        static  unsafe void n_SetSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the JNI reference with the caller, because these
			// handles are valid only while this callback runs. The null-forgiving operator assumes
			// the receiver always resolves to a live peer.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the receiver, the argument may be null: a Java null handle yields a null
			// listener, which is passed on as it is.
			global::pdftron.PDF.Tools.ToolManager.ISpecialAnnotationListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ISpecialAnnotationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here lets a managed subclass's override run instead of the base
			// method, which would call straight back into Java.
			__this.SetSpecialAnnotationListener (p0);
		}

		/// <summary>
		/// Register ties this method to its Java name and JNI signature. The third string names the
		/// connector used to bind an override to its native callback.
		/// </summary>
		[global::Android.Runtime.Register ("setSpecialAnnotationListener", "(Lcom/pdftron/pdf/tools/ToolManager$SpecialAnnotationListener;)V", "GetSetSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_Handler")]
		public unsafe virtual void SetSpecialAnnotationListener (global::pdftron.PDF.Tools.ToolManager.ISpecialAnnotationListener? p0)
		{
			// One slot because the Java method takes exactly one parameter. stackalloc keeps the
			// argument array on the stack for the length of the call, with no heap allocation.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// cast assumes the listener is a Java.Lang.Object, so that its JNI handle can be
			// passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The id string joins the Java method name and its signature with a dot. Virtual
			// invocation means a Java-side override of the method runs rather than only the base
			// implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSpecialAnnotationListener.(Lcom/pdftron/pdf/tools/ToolManager$SpecialAnnotationListener;)V", this, __args);
			// Keeps the managed wrapper reachable until the Java call returns. Without it, the GC
			// could collect p0 after its handle was read but before Java had used it.
			global::System.GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute below. It gives the runtime a delegate that
		/// routes Java calls of showBuiltInPageNumber to n_ShowBuiltInPageNumber.
		/// </summary>
		static Delegate GetShowBuiltInPageNumberHandler ()
		{
			// The wrapped delegate is built once and cached in the static field, so later lookups
			// reuse the same instance. CreateDelegate wraps the target with the runtime's
			// exception handling for JNI callbacks.
			if (cb_showBuiltInPageNumber == null)
				cb_showBuiltInPageNumber = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowBuiltInPageNumber);
			return cb_showBuiltInPageNumber;
		}

		/// <summary>
		/// Native callback whose only arguments are the JNI environment and the receiver. It
		/// resolves the receiver without taking ownership and dispatches to the managed virtual
		/// method.
		/// </summary>
		static void n_ShowBuiltInPageNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowBuiltInPageNumber ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("showBuiltInPageNumber", "()V", "GetShowBuiltInPageNumberHandler")]
		public unsafe virtual void ShowBuiltInPageNumber ()
		{
			// The id has the same name-dot-signature form as the Register attribute: no parameters
			// and a void return.
			const string __id = "showBuiltInPageNumber.()V";
			// Null is passed for the argument pointer because the Java method takes no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached connector pattern as the page-number handler, here bound to
		/// n_SkipNextTapEvent through cb_skipNextTapEvent.
		/// </summary>
		static Delegate GetSkipNextTapEventHandler ()
		{
			if (cb_skipNextTapEvent == null)
				cb_skipNextTapEvent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SkipNextTapEvent);
			return cb_skipNextTapEvent;
		}

		/// <summary>
		/// Called from Java when a managed override exists. Like the other callbacks, it borrows
		/// the receiver handle rather than owning it.
		/// </summary>
		static void n_SkipNextTapEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SkipNextTapEvent ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java skipNextTapEvent by virtual dispatch. The call takes no parameters and
		/// returns nothing, so any effect is on the Java object's own state.
		/// </summary>
		[global::Android.Runtime.Register ("skipNextTapEvent", "()V", "GetSkipNextTapEventHandler")]
		public unsafe virtual void SkipNextTapEvent ()
		{
			const string __id = "skipNextTapEvent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Every annotation event below uses weak_implementor_AddAnnotationModificationListener.
		/// All seven are therefore served by a single Java listener registration rather than one
		/// per event.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsCouldNotBeAddedEventArgs> AnnotationsCouldNotBeAdded {
			add {
				// On add, EventHelper reuses the implementor held in the weak reference if it is
				// still alive. Otherwise it creates one through the factory and registers it with
				// AddAnnotationModificationListener. The lambda then attaches this handler to the
				// implementor's matching delegate field.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.AnnotationsCouldNotBeAddedHandler += value);
			}
			remove {
				// On remove, the handler is detached first and __IsEmpty is checked afterwards.
				// The implementor is unregistered with RemoveAnnotationModificationListener only
				// when none of its delegates remain, so removing this event leaves the other
				// annotation events working.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.AnnotationsCouldNotBeAddedHandler -= value);
			}
		}

		/// <summary>
		/// Shares the annotation implementor with the events around it. Only the delegate field
		/// differs, here OnAnnotationsAddedHandler, so adding this handler does not register a
		/// second Java listener.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsAddedEventArgs> AnnotationsAdded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.OnAnnotationsAddedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.OnAnnotationsAddedHandler -= value);
			}
		}

		/// <summary>
		/// OnAnnotationsModifiedHandler is a separate field from the PreModify handler below.
		/// Subscribing to one of these events therefore does not subscribe to the other.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsModifiedEventArgs> AnnotationsModified {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.OnAnnotationsModifiedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.OnAnnotationsModifiedHandler -= value);
			}
		}

		/// <summary>
		/// Goes through the same add and remove path as the other annotation events. If this is the
		/// last handler removed, the whole annotation listener is unregistered from Java.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsPreModifyEventArgs> AnnotationsPreModify {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.OnAnnotationsPreModifyHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.OnAnnotationsPreModifyHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnAnnotationsPreRemoveHandler on the shared implementor. It is independent
		/// of the AnnotationsRemoved and AnnotationsRemovedOnPage fields.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsPreRemoveEventArgs> AnnotationsPreRemove {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.OnAnnotationsPreRemoveHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.OnAnnotationsPreRemoveHandler -= value);
			}
		}

		/// <summary>
		/// Removing a handler that was never added still runs the __IsEmpty check. The implementor
		/// is unregistered only if every delegate on it is empty.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsRemovedEventArgs> AnnotationsRemoved {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.OnAnnotationsRemovedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.OnAnnotationsRemovedHandler -= value);
			}
		}

		/// <summary>
		/// Last of the seven annotation events, using OnAnnotationsRemovedOnPageHandler. Its event
		/// args type differs from AnnotationsRemoved, so the two carry different data.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationsRemovedOnPageEventArgs> AnnotationsRemovedOnPage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						__CreateIAnnotationModificationListenerImplementor,
						AddAnnotationModificationListener,
						(__h) => __h.OnAnnotationsRemovedOnPageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor>(
						ref weak_implementor_AddAnnotationModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor.__IsEmpty,
						RemoveAnnotationModificationListener,
						(__h) => __h.OnAnnotationsRemovedOnPageHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper for the annotation events. It is called only when no live
		/// implementor is held, and it hands this ToolManager to the implementor's constructor.
		/// </summary>
		global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor __CreateIAnnotationModificationListenerImplementor ()
		{
			return new global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListenerImplementor (this);
		}

		/// <summary>
		/// Layout has its own listener interface and weak implementor field. Subscribing here
		/// registers a separate Java listener through AddOnLayoutListener, independent of the
		/// annotation listener.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.LayoutEventArgs> Layout {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener, global::pdftron.PDF.Tools.ToolManager.IOnLayoutListenerImplementor>(
						ref weak_implementor_AddOnLayoutListener,
						__CreateIOnLayoutListenerImplementor,
						AddOnLayoutListener,
						(__h) => __h.Handler += value);
			}
			// With a single delegate field, removing the last Layout handler leaves the
			// implementor empty, so it is unregistered with RemoveOnLayoutListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener, global::pdftron.PDF.Tools.ToolManager.IOnLayoutListenerImplementor>(
						ref weak_implementor_AddOnLayoutListener,
						global::pdftron.PDF.Tools.ToolManager.IOnLayoutListenerImplementor.__IsEmpty,
						RemoveOnLayoutListener,
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the layout implementor on first subscription. It is called again only after the
		/// previous one has been unregistered or is no longer held.
		/// </summary>
		global::pdftron.PDF.Tools.ToolManager.IOnLayoutListenerImplementor __CreateIOnLayoutListenerImplementor ()
		{
			return new global::pdftron.PDF.Tools.ToolManager.IOnLayoutListenerImplementor (this);
		}

		/// <summary>
		/// First of the eight document events that share
		/// weak_implementor_AddPdfDocModificationListener. It uses the non-generic EventHandler, so
		/// handlers receive no event-specific data.
		/// </summary>
		public event global::System.EventHandler AllAnnotationsRemoved {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnAllAnnotationsRemovedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnAllAnnotationsRemovedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnAnnotationActionHandler on the shared document implementor. Like
		/// AllAnnotationsRemoved, it passes no custom arguments.
		/// </summary>
		public event global::System.EventHandler AnnotationAction {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnAnnotationActionHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnAnnotationActionHandler -= value);
			}
		}

		/// <summary>
		/// Also non-generic. Its add and remove go through AddPdfDocModificationListener and
		/// RemovePdfDocModificationListener, like the other document events.
		/// </summary>
		public event global::System.EventHandler BookmarkModified {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnBookmarkModifiedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnBookmarkModifiedHandler -= value);
			}
		}

		/// <summary>
		/// Uses PageMovedEventArgs through OnPageMovedHandler. Removing it unregisters the document
		/// listener only if all eight document delegates are empty.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.PageMovedEventArgs> PageMoved {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnPageMovedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnPageMovedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnPagesAddedHandler. The first add among any of the document events is the
		/// one that creates and registers the shared implementor.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.PagesAddedEventArgs> PagesAdded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnPagesAddedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnPagesAddedHandler -= value);
			}
		}

		/// <summary>
		/// Non-generic EventHandler, bound to OnPagesCroppedHandler on the same document
		/// implementor.
		/// </summary>
		public event global::System.EventHandler PagesCropped {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnPagesCroppedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnPagesCroppedHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to OnPagesDeletedHandler. It is separate from the annotation removal events,
		/// which live on a different implementor.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.PagesDeletedEventArgs> PagesDeleted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnPagesDeletedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnPagesDeletedHandler -= value);
			}
		}

		/// <summary>
		/// Last document event, bound to OnPagesRotatedHandler. It shares the same weak implementor
		/// field and removal rule as the events above.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.PagesRotatedEventArgs> PagesRotated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						__CreateIPdfDocModificationListenerImplementor,
						AddPdfDocModificationListener,
						(__h) => __h.OnPagesRotatedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor>(
						ref weak_implementor_AddPdfDocModificationListener,
						global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor.__IsEmpty,
						RemovePdfDocModificationListener,
						(__h) => __h.OnPagesRotatedHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the document implementor, invoked only when the weak reference holds no live
		/// instance.
		/// </summary>
		global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor __CreateIPdfDocModificationListenerImplementor ()
		{
			return new global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListenerImplementor (this);
		}

		/// <summary>
		/// ToolChanged has its own listener interface and weak field. Registration goes through
		/// AddToolChangedListener and is unaffected by subscribers to any other event.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.ToolChangedEventArgs> ToolChanged {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IToolChangedListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListenerImplementor>(
						ref weak_implementor_AddToolChangedListener,
						__CreateIToolChangedListenerImplementor,
						AddToolChangedListener,
						(__h) => __h.Handler += value);
			}
			// With a single Handler field, removing the last ToolChanged handler leaves the
			// implementor empty, so RemoveToolChangedListener is called.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IToolChangedListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListenerImplementor>(
						ref weak_implementor_AddToolChangedListener,
						global::pdftron.PDF.Tools.ToolManager.IToolChangedListenerImplementor.__IsEmpty,
						RemoveToolChangedListener,
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the tool-change implementor for EventHelper, passing this ToolManager to its
		/// constructor.
		/// </summary>
		global::pdftron.PDF.Tools.ToolManager.IToolChangedListenerImplementor __CreateIToolChangedListenerImplementor ()
		{
			return new global::pdftron.PDF.Tools.ToolManager.IToolChangedListenerImplementor (this);
		}
	}
}
