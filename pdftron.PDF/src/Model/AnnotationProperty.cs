/*
 * Makes the Java class com/pdftron/pdf/model/AnnotationProperty and its nested enum Property
 * usable from C# as JNI peers. Each member finds a Java method or field by a "name.signature"
 * string in its class's static _members table, packs the arguments into a stack-allocated
 * JniArgumentValue array, calls Java, and wraps the returned reference with ownership transferred
 * so the local reference is released. The two static string lookups convert their argument with
 * NewString and delete that local reference in a finally block. Property's constants are read from
 * Java static fields on each access, and Values and ValueOf call the enum's own static methods, so
 * the set of constants comes from Java.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Model {
	/// <summary>
	/// Binds this type to the Java class with this JNI name. DoNotGenerateAcw means the build emits
	/// no Java wrapper for this type, because the Java class already exists. The string must
	/// therefore match that class exactly, or peer lookup fails at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/model/AnnotationProperty", DoNotGenerateAcw=true)]
	public class AnnotationProperty : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle taken from the shared _members table. The new modifier hides the
		/// Java.Lang.Object member, so code in this type gets this class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table, which caches the method and field IDs looked
		/// up by the name-and-signature strings used below.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding as a boundary in the class hierarchy.
		/// The runtime compares them with an instance's actual type to choose between virtual and
		/// non-virtual Java calls for managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this wrapper takes over the JNI reference and deletes it, or leaves it to the
		/// caller.
		/// </summary>
		protected AnnotationProperty (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='AnnotationProperty']/constructor[@name='AnnotationProperty' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AnnotationProperty () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already bound to this peer, for example
			// when the runtime activates it from Java. Creating a second one here would leave two
			// Java objects for one managed object, so the constructor stops.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Start allocates the Java object for the runtime type from GetType(), so a managed
			// subclass gets its own Java class. SetHandle binds that object before
			// FinishCreateInstance runs the Java no-argument constructor, so any callback during
			// construction can already find this managed peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='AnnotationProperty']/method[@name='getProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getProperty", "(Ljava/lang/String;)Lcom/pdftron/pdf/model/AnnotationProperty$Property;", "")]
		public static unsafe global::pdftron.PDF.Model.AnnotationProperty.Property GetProperty (string p0)
		{
			// Copies the C# string into a new Java string. Its local reference is freed in the
			// finally block below, so repeated calls do not fill the JNI local reference table.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One slot per parameter in the Java signature. stackalloc keeps the array off the
				// managed heap, and its length must match the single String parameter.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The key is the Java method name and its JNI signature joined by a dot. The
				// return type written in it must agree with the Property wrapper created on the
				// next line, or the lookup fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getProperty.(Ljava/lang/String;)Lcom/pdftron/pdf/model/AnnotationProperty$Property;", __args);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// static call and release it. GetObject may hand back an existing wrapper for the
				// same Java object instead of a new one.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='AnnotationProperty']/method[@name='getPropertyString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getPropertyString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetPropertyString (string p0)
		{
			// Same marshalling as GetProperty, except that the Java result is a string rather than
			// an enum constant.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPropertyString.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString copies the Java string into a .NET string and, because of
				// TransferLocalRef, deletes the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Static table keyed to the outer Java class. Every name-and-signature string in
		/// AnnotationProperty's own members is resolved against this class, so a renamed or moved
		/// Java class breaks all of them at run time.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/model/AnnotationProperty", typeof (AnnotationProperty));

		/// <summary>
		/// Wrapper for the Java enum AnnotationProperty$Property. Its only constructor is internal
		/// and takes an existing reference, so instances come from the Java constants through the
		/// static members below.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/model/AnnotationProperty$Property", DoNotGenerateAcw=true)]
		public sealed class Property : global::Java.Lang.Enum {
			[global::Android.Runtime.Register ("COLOR")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property Color {
				get {
					const string __id = "COLOR.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					// Each read fetches the Java static field again through JNI, and no managed
					// copy is kept. The id pairs the field name with the enum's JNI type
					// descriptor.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// The static field read returns a local reference, which TransferLocalRef
					// hands to the wrapper to release. The same pattern repeats for every constant
					// below.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FILL_COLOR")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property FillColor {
				get {
					const string __id = "FILL_COLOR.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("FORM_TEXT_CONTENT")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property FormTextContent {
				get {
					const string __id = "FORM_TEXT_CONTENT.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NOTE_CONTENT")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property NoteContent {
				get {
					const string __id = "NOTE_CONTENT.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("OPACITY")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property Opacity {
				get {
					const string __id = "OPACITY.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("OTHER")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property Other {
				get {
					const string __id = "OTHER.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("STICKY_NOTE_ICON")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property StickyNoteIcon {
				get {
					const string __id = "STICKY_NOTE_ICON.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TEXT_CONTENT")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property TextContent {
				get {
					const string __id = "TEXT_CONTENT.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TEXT_FONT")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property TextFont {
				get {
					const string __id = "TEXT_FONT.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TEXT_MARKUP_TYPE")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property TextMarkupType {
				get {
					const string __id = "TEXT_MARKUP_TYPE.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TEXT_SIZE")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property TextSize {
				get {
					const string __id = "TEXT_SIZE.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("THICKNESS")]
			public static global::pdftron.PDF.Model.AnnotationProperty.Property Thickness {
				get {
					const string __id = "THICKNESS.Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Inside Property, _members refers to Property's own table, declared at the end of
			/// this class. That declaration shadows the outer one, so these lookups target the
			/// enum's Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Callers get constants from the static properties, Values or ValueOf. Those wrap
			/// Java's existing enum objects through this constructor.
			/// </summary>
			internal Property (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='AnnotationProperty.Property']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/model/AnnotationProperty$Property;", "")]
			public static unsafe global::pdftron.PDF.Model.AnnotationProperty.Property ValueOf (string p0)
			{
				// ValueOf passes the name to Java's enum valueOf, so the matching rules and any
				// failure for an unknown name come from Java. The local string reference is freed
				// in finally.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/model/AnnotationProperty$Property;", __args);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotationProperty.Property> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='AnnotationProperty.Property']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/pdftron/pdf/model/AnnotationProperty$Property;", "")]
			public static unsafe global::pdftron.PDF.Model.AnnotationProperty.Property[] Values ()
			{
			// values() takes no arguments, so null is passed in place of an argument array.
			const string __id = "values.()[Lcom/pdftron/pdf/model/AnnotationProperty$Property;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a new managed array of Property
					// wrappers, typed by its last argument, and frees the array's local reference.
					// The elements keep the order Java's values() returns.
					return (global::pdftron.PDF.Model.AnnotationProperty.Property[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::pdftron.PDF.Model.AnnotationProperty.Property));
				} finally {
				}
			}

			/// <summary>
			/// Property's own table, bound to the JNI name with the $ nested-class separator. The
			/// constant getters and static methods above all resolve against it.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/model/AnnotationProperty$Property", typeof (global::pdftron.PDF.Model.AnnotationProperty.Property));
		}
	}
}
