/*
 * Exposes the tool manager's Java listener callbacks as .NET events and handler properties,
 * grouped by listener interface. Each group of events shares one implementor object, kept in a
 * weak-reference field. The first handler added creates that implementor through a __Create...
 * factory and registers it with the matching Set...Listener method; later adds only attach to the
 * same object. Removing a handler detaches it, and once the implementor's __IsEmpty check holds,
 * the listener is unset by passing null. The toolbar-height and external annotation manager
 * members are plain properties instead: each holds a single delegate on an implementor reached
 * through its own weak reference, created on the first set.
 */
using System;
using Android.Runtime;
using Java.Interop;
using ixratra.PDF.PDFViewCtrl;

namespace pdftron.PDF.Tools {
	public partial class ToolManager : Java.Lang.Object, IActionCompletedListener, IJavaObject, IDisposable, ixratra.PDF.PDFViewCtrl.IToolManager {
		/// <summary>
		/// Raised from the generic-motion listener's pointer-icon callback. It shares
		/// weak_implementor_SetOnGenericMotionEventListener with GenericMotionEvent, so adding
		/// either event registers one listener for both.
		/// </summary>
		public event EventHandler<ChangePointerIconEventArgs> ChangePointerIcon {
			add {
				// On the first add, when the weak field has no live implementor, EventHelper
				// builds one with the factory and passes it to SetOnGenericMotionEventListener.
				// Afterwards the handler is only appended to the OnChangePointerIconHandler
				// delegate of that same implementor.
				EventHelper.AddEventHandler<IOnGenericMotionEventListener, IOnGenericMotionEventListenerImplementor>(
						ref weak_implementor_SetOnGenericMotionEventListener,
						__CreateIOnGenericMotionEventListenerImplementor,
						SetOnGenericMotionEventListener,
						(__h) => __h.OnChangePointerIconHandler += value);
			}
			remove {
				// Detaches the handler from OnChangePointerIconHandler. The Java listener is
				// cleared with null only if __IsEmpty then holds for the implementor, so a
				// GenericMotionEvent subscriber can keep the listener registered.
				EventHelper.RemoveEventHandler<IOnGenericMotionEventListener, IOnGenericMotionEventListenerImplementor>(
						ref weak_implementor_SetOnGenericMotionEventListener,
						IOnGenericMotionEventListenerImplementor.__IsEmpty,
						(__v) => SetOnGenericMotionEventListener (null),
						(__h) => __h.OnChangePointerIconHandler -= value);
			}
		}

		/// <summary>
		/// Second event on the generic-motion listener, going through the same weak field as
		/// ChangePointerIcon. Whichever of the two is added first creates and registers the
		/// implementor; the order of adds does not matter.
		/// </summary>
		public event EventHandler<GenericMotionEventEventArgs> GenericMotionEvent {
			add {
				EventHelper.AddEventHandler<IOnGenericMotionEventListener, IOnGenericMotionEventListenerImplementor>(
						ref weak_implementor_SetOnGenericMotionEventListener,
						__CreateIOnGenericMotionEventListenerImplementor,
						SetOnGenericMotionEventListener,
						(__h) => __h.OnGenericMotionEventHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IOnGenericMotionEventListener, IOnGenericMotionEventListenerImplementor>(
						ref weak_implementor_SetOnGenericMotionEventListener,
						IOnGenericMotionEventListenerImplementor.__IsEmpty,
						(__v) => SetOnGenericMotionEventListener (null),
						(__h) => __h.OnGenericMotionEventHandler -= value);
			}
		}

		/// <summary>
		/// First of five events carried by one advanced-annotation implementor in
		/// weak_implementor_SetAdvancedAnnotationListener. Each follows the same add/remove pattern
		/// and differs only in which delegate on the implementor it changes.
		/// </summary>
		public event EventHandler<AttachFileSelectedEventArgs> AttachFileSelected {
			add {
				EventHelper.AddEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						__CreateIAdvancedAnnotationListenerImplementor,
						SetAdvancedAnnotationListener,
						(__h) => __h.AttachFileSelectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						IAdvancedAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetAdvancedAnnotationListener (null),
						(__h) => __h.AttachFileSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Shares the advanced-annotation implementor, so adding this after AttachFileSelected
		/// calls no Set...Listener again; it only appends to FileAttachmentSelectedHandler.
		/// </summary>
		public event EventHandler<FileAttachmentSelectedEventArgs> FileAttachmentSelected {
			add {
				EventHelper.AddEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						__CreateIAdvancedAnnotationListenerImplementor,
						SetAdvancedAnnotationListener,
						(__h) => __h.FileAttachmentSelectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						IAdvancedAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetAdvancedAnnotationListener (null),
						(__h) => __h.FileAttachmentSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Uses the non-generic EventHandler, so subscribers get no event-specific data. Add and
		/// remove still go through the shared advanced-annotation implementor.
		/// </summary>
		public event EventHandler FreeTextInlineEditingStarted {
			add {
				EventHelper.AddEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						__CreateIAdvancedAnnotationListenerImplementor,
						SetAdvancedAnnotationListener,
						(__h) => __h.FreeTextInlineEditingStartedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						IAdvancedAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetAdvancedAnnotationListener (null),
						(__h) => __h.FreeTextInlineEditingStartedHandler -= value);
			}
		}

		/// <summary>
		/// Also a plain EventHandler on the advanced-annotation implementor. Removing it clears
		/// SetAdvancedAnnotationListener only once none of the five events has handlers left, as
		/// judged by __IsEmpty.
		/// </summary>
		public event EventHandler FreehandStylusUsedFirstTime {
			add {
				EventHelper.AddEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						__CreateIAdvancedAnnotationListenerImplementor,
						SetAdvancedAnnotationListener,
						(__h) => __h.FreehandStylusUsedFirstTimeHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						IAdvancedAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetAdvancedAnnotationListener (null),
						(__h) => __h.FreehandStylusUsedFirstTimeHandler -= value);
			}
		}

		/// <summary>
		/// Same advanced-annotation wiring, carrying ImageSignatureSelectedEventArgs to
		/// subscribers.
		/// </summary>
		public event EventHandler<ImageSignatureSelectedEventArgs> ImageSignatureSelected {
			add {
				EventHelper.AddEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						__CreateIAdvancedAnnotationListenerImplementor,
						SetAdvancedAnnotationListener,
						(__h) => __h.ImageSignatureSelectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						IAdvancedAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetAdvancedAnnotationListener (null),
						(__h) => __h.ImageSignatureSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Last advanced-annotation event. Example: add FileAttachmentSelected, then this, then
		/// remove both. The listener is set once on the first add and set to null only on the final
		/// removal, if __IsEmpty holds then.
		/// </summary>
		public event EventHandler<ImageStamperSelectedEventArgs> ImageStamperSelected {
			add {
				EventHelper.AddEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						__CreateIAdvancedAnnotationListenerImplementor,
						SetAdvancedAnnotationListener,
						(__h) => __h.ImageStamperSelectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAdvancedAnnotationListener, IAdvancedAnnotationListenerImplementor>(
						ref weak_implementor_SetAdvancedAnnotationListener,
						IAdvancedAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetAdvancedAnnotationListener (null),
						(__h) => __h.ImageStamperSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Three toolbar events share weak_implementor_SetAnnotationToolbarListener. The
		/// toolbar-height properties below also use IAnnotationToolbarListenerImplementor, but they
		/// keep separate instances in their own weak fields, not this one.
		/// </summary>
		public event EventHandler<InkEditSelectedEventArgs> InkEditSelected {
			add {
				EventHelper.AddEventHandler<IAnnotationToolbarListener, IAnnotationToolbarListenerImplementor>(
						ref weak_implementor_SetAnnotationToolbarListener,
						__CreateIAnnotationToolbarListenerImplementor,
						SetAnnotationToolbarListener,
						(__h) => __h.OnInkEditSelectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAnnotationToolbarListener, IAnnotationToolbarListenerImplementor>(
						ref weak_implementor_SetAnnotationToolbarListener,
						IAnnotationToolbarListenerImplementor.__IsEmpty,
						(__v) => SetAnnotationToolbarListener (null),
						(__h) => __h.OnInkEditSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Same toolbar-listener wiring; the first add among the three toolbar events creates and
		/// registers the implementor.
		/// </summary>
		public event EventHandler<OpenAnnotationToolbarEventArgs> OpenAnnotationToolbar {
			add {
				EventHelper.AddEventHandler<IAnnotationToolbarListener, IAnnotationToolbarListenerImplementor>(
						ref weak_implementor_SetAnnotationToolbarListener,
						__CreateIAnnotationToolbarListenerImplementor,
						SetAnnotationToolbarListener,
						(__h) => __h.OnOpenAnnotationToolbarHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAnnotationToolbarListener, IAnnotationToolbarListenerImplementor>(
						ref weak_implementor_SetAnnotationToolbarListener,
						IAnnotationToolbarListenerImplementor.__IsEmpty,
						(__v) => SetAnnotationToolbarListener (null),
						(__h) => __h.OnOpenAnnotationToolbarHandler -= value);
			}
		}

		/// <summary>
		/// Third toolbar event. Removing it unsets the toolbar listener only when __IsEmpty holds
		/// for the shared implementor.
		/// </summary>
		public event EventHandler<OpenEditToolbarEventArgs> OpenEditToolbar {
			add {
				EventHelper.AddEventHandler<IAnnotationToolbarListener, IAnnotationToolbarListenerImplementor>(
						ref weak_implementor_SetAnnotationToolbarListener,
						__CreateIAnnotationToolbarListenerImplementor,
						SetAnnotationToolbarListener,
						(__h) => __h.OnOpenEditToolbarHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IAnnotationToolbarListener, IAnnotationToolbarListenerImplementor>(
						ref weak_implementor_SetAnnotationToolbarListener,
						IAnnotationToolbarListenerImplementor.__IsEmpty,
						(__v) => SetAnnotationToolbarListener (null),
						(__h) => __h.OnOpenEditToolbarHandler -= value);
			}
		}

		/// <summary>
		/// Returns the implementor only while its weak reference exists and is alive. A null field
		/// or a collected target yields null, and so does a live target of another type, through
		/// the as cast.
		/// </summary>
		IAnnotationToolbarListenerImplementor ImplAnnotationToolbarHeightEvent {
			get {
				if (weak_implementor_AnnotationToolbarHeightEvent == null || !weak_implementor_AnnotationToolbarHeightEvent.IsAlive)
					return null;
				return weak_implementor_AnnotationToolbarHeightEvent.Target as IAnnotationToolbarListenerImplementor;
			}
			set {
				// Each set replaces the weak reference. Passing true tracks resurrection, so the
				// target stays reachable through it after finalization until it is actually
				// collected.
				weak_implementor_AnnotationToolbarHeightEvent = new System.WeakReference (value, true);
			}
		}
		/// <summary>
		/// The getter returns null when no implementor is alive. The setter creates an implementor
		/// bound to this ToolManager on first use, or after the earlier one was collected;
		/// otherwise it swaps only AnnotationToolbarHeightHandler. This setter passes the
		/// implementor to no Set...Listener method, so it is held only through the weak field.
		/// </summary>
		public AnnotationToolbarAnnotationToolbarHeightHandler AnnotationToolbarHeightEvent {
			get { var e = ImplAnnotationToolbarHeightEvent; return e == null ? null : e.AnnotationToolbarHeightHandler; }
			set {
				var e = ImplAnnotationToolbarHeightEvent;
				if (e == null)
					ImplAnnotationToolbarHeightEvent = new IAnnotationToolbarListenerImplementor (this) {AnnotationToolbarHeightHandler = value};
				else
					e.AnnotationToolbarHeightHandler = value;
			}
		}

		/// <summary>
		/// Same weak-reference accessor pattern, backed by a separate field for the toolbar-height
		/// handler.
		/// </summary>
		IAnnotationToolbarListenerImplementor ImplToolbarHeightEvent {
			get {
				if (weak_implementor_ToolbarHeightEvent == null || !weak_implementor_ToolbarHeightEvent.IsAlive)
					return null;
				return weak_implementor_ToolbarHeightEvent.Target as IAnnotationToolbarListenerImplementor;
			}
			set {
				weak_implementor_ToolbarHeightEvent = new System.WeakReference (value, true);
			}
		}
		/// <summary>
		/// Same scheme as AnnotationToolbarHeightEvent but with its own weak field. Setting both
		/// properties yields two implementors, each holding one non-null delegate, and setting one
		/// leaves the other untouched.
		/// </summary>
		public AnnotationToolbarToolbarHeightHandler ToolbarHeightEvent {
			get { var e = ImplToolbarHeightEvent; return e == null ? null : e.ToolbarHeightHandler; }
			set {
				var e = ImplToolbarHeightEvent;
				if (e == null)
					ImplToolbarHeightEvent = new IAnnotationToolbarListenerImplementor (this) {ToolbarHeightHandler = value};
				else
					e.ToolbarHeightHandler = value;
			}
		}

		/// <summary>
		/// Four basic-annotation events share weak_implementor_SetBasicAnnotationListener. Adding
		/// any one of them first registers the single implementor, and the listener is cleared only
		/// when __IsEmpty holds after a removal.
		/// </summary>
		public event EventHandler<AnnotationSelectedEventArgs> AnnotationSelected {
			add {
				EventHelper.AddEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						__CreateIBasicAnnotationListenerImplementor,
						SetBasicAnnotationListener,
						(__h) => __h.OnAnnotationSelectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						IBasicAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetBasicAnnotationListener (null),
						(__h) => __h.OnAnnotationSelectedHandler -= value);
			}
		}

		/// <summary>
		/// A plain EventHandler with no event-specific data, attached to the same basic-annotation
		/// implementor as AnnotationSelected.
		/// </summary>
		public event EventHandler AnnotationUnselected {
			add {
				EventHelper.AddEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						__CreateIBasicAnnotationListenerImplementor,
						SetBasicAnnotationListener,
						(__h) => __h.OnAnnotationUnselectedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						IBasicAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetBasicAnnotationListener (null),
						(__h) => __h.OnAnnotationUnselectedHandler -= value);
			}
		}

		/// <summary>
		/// Recorded on the shared basic-annotation implementor through
		/// OnInterceptAnnotationHandlingHandler. Removal unsets the listener only if __IsEmpty then
		/// holds.
		/// </summary>
		public event EventHandler<InterceptAnnotationHandlingEventArgs> InterceptAnnotationHandling {
			add {
				EventHelper.AddEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						__CreateIBasicAnnotationListenerImplementor,
						SetBasicAnnotationListener,
						(__h) => __h.OnInterceptAnnotationHandlingHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						IBasicAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetBasicAnnotationListener (null),
						(__h) => __h.OnInterceptAnnotationHandlingHandler -= value);
			}
		}

		/// <summary>
		/// Last basic-annotation event, using the same add/remove pattern through
		/// OnInterceptDialogHandler.
		/// </summary>
		public event EventHandler<InterceptDialogEventArgs> InterceptDialog {
			add {
				EventHelper.AddEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						__CreateIBasicAnnotationListenerImplementor,
						SetBasicAnnotationListener,
						(__h) => __h.OnInterceptDialogHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IBasicAnnotationListener, IBasicAnnotationListenerImplementor>(
						ref weak_implementor_SetBasicAnnotationListener,
						IBasicAnnotationListenerImplementor.__IsEmpty,
						(__v) => SetBasicAnnotationListener (null),
						(__h) => __h.OnInterceptDialogHandler -= value);
			}
		}

		/// <summary>
		/// Weak-reference accessor for the external annotation manager implementor. It returns null
		/// when the field is unset or its target has been collected.
		/// </summary>
		IExternalAnnotationManagerListenerImplementor ImplExternalAnnotationManager {
			get {
				if (weak_implementor_ExternalAnnotationManager == null || !weak_implementor_ExternalAnnotationManager.IsAlive)
					return null;
				return weak_implementor_ExternalAnnotationManager.Target as IExternalAnnotationManagerListenerImplementor;
			}
			set {
				weak_implementor_ExternalAnnotationManager = new System.WeakReference (value, true);
			}
		}
		/// <summary>
		/// Unlike the toolbar-height properties, this setter registers the implementor with
		/// SetExternalAnnotationManagerListener, but only when it creates one; later sets just
		/// replace Handler. Setting null with no live implementor still creates and registers an
		/// implementor whose Handler is null.
		/// </summary>
		public ExternalAnnotationManagerHandler ExternalAnnotationManager {
			get { var e = ImplExternalAnnotationManager; return e == null ? null : e.Handler; }
			set {
				var e = ImplExternalAnnotationManager;
				if (e == null) {
					// The chained assignment keeps a strong local reference in e. This means the
					// new object cannot be collected between storing the weak reference and the
					// registration call that follows.
					ImplExternalAnnotationManager = e = new IExternalAnnotationManagerListenerImplementor () {Handler = value};
					SetExternalAnnotationManagerListener (e);
				} else
					e.Handler = value;
			}
		}

		/// <summary>
		/// DoubleTap and KeyUp share weak_implementor_SetPreToolManagerListener. The first add of
		/// either registers the listener through SetPreToolManagerListener.
		/// </summary>
		public event EventHandler<DoubleTapEventArgs> DoubleTap {
			add {
				EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
						ref weak_implementor_SetPreToolManagerListener,
						__CreateIPreToolManagerListenerImplementor,
						SetPreToolManagerListener,
						(__h) => __h.OnDoubleTapHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
						ref weak_implementor_SetPreToolManagerListener,
						IPreToolManagerListenerImplementor.__IsEmpty,
						(__v) => SetPreToolManagerListener (null),
						(__h) => __h.OnDoubleTapHandler -= value);
			}
		}

		/// <summary>
		/// Raised from the pre-tool-manager listener's key-up callback via OnKeyUpHandler. Removal
		/// clears that listener once __IsEmpty holds for the shared implementor.
		/// </summary>
		public event EventHandler<KeyUpEventArgs> KeyUp {
			add {
				EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
						ref weak_implementor_SetPreToolManagerListener,
						__CreateIPreToolManagerListenerImplementor,
						SetPreToolManagerListener,
						(__h) => __h.OnKeyUpHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
						ref weak_implementor_SetPreToolManagerListener,
						IPreToolManagerListenerImplementor.__IsEmpty,
						(__v) => SetPreToolManagerListener (null),
						(__h) => __h.OnKeyUpHandler -= value);
			}
		}

		/// <summary>
		/// Factories handed to EventHelper, which calls one only when the matching weak field has
		/// no live implementor. Each of these event factories passes this ToolManager to the new
		/// implementor's constructor.
		/// </summary>
		IOnGenericMotionEventListenerImplementor __CreateIOnGenericMotionEventListenerImplementor ()
		{
			return new IOnGenericMotionEventListenerImplementor (this);
		}

		IAdvancedAnnotationListenerImplementor __CreateIAdvancedAnnotationListenerImplementor ()
		{
			return new IAdvancedAnnotationListenerImplementor (this);
		}

		IAnnotationToolbarListenerImplementor __CreateIAnnotationToolbarListenerImplementor ()
		{
			return new IAnnotationToolbarListenerImplementor (this);
		}

		IBasicAnnotationListenerImplementor __CreateIBasicAnnotationListenerImplementor ()
		{
			return new IBasicAnnotationListenerImplementor (this);
		}

		/// <summary>
		/// Unlike the other factories it passes nothing to the constructor, the same construction
		/// the ExternalAnnotationManager setter uses directly.
		/// </summary>
		IExternalAnnotationManagerListenerImplementor __CreateIExternalAnnotationManagerListenerImplementor ()
		{
			return new IExternalAnnotationManagerListenerImplementor ();
		}

		/// <summary>
		/// Used by the DoubleTap and KeyUp adds; like the other event factories, it gives the new
		/// implementor this ToolManager.
		/// </summary>
		IPreToolManagerListenerImplementor __CreateIPreToolManagerListenerImplementor ()
		{
			return new IPreToolManagerListenerImplementor (this);
		}
	}
}
