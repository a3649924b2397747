/*
 * Exposes the Java class sdk/alsato/io/Alsato and its nested AlsatoInitParams, AlsatoOptions and
 * AlsatoOptions.Builder to C# through JNI. Each member turns its managed arguments into JNI
 * values, calls the Java method named by a name-plus-signature key through its type's shared
 * _members table, and converts any returned reference back into a managed object. Strings and
 * dictionaries become new local references that are released afterward. Peer objects pass their
 * existing handle, and null becomes IntPtr.Zero. Options are built by chaining Builder setters and
 * calling Build; AlsatoInitParams alone has virtual methods, and its static n_ methods let calls
 * from Java reach managed overrides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Sdk.BriveRen {

	// Metadata.xml XPath class reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']"
	[global::Android.Runtime.Register ("sdk/alsato/io/Alsato", DoNotGenerateAcw=true)]
	public sealed class Alsato : global::Java.Lang.Object {


		/// <summary>
		/// Binding table for the Java class named in this string: every member of Alsato resolves
		/// its Java class and methods through it, so the name must match the Java class exactly,
		/// with slashes in place of dots.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("sdk/alsato/io/Alsato", typeof (Alsato));

		/// <summary>
		/// Raw handle of the resolved Java class reference, read from _members; the new modifier
		/// hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this type's own table, so lookups made through
		/// the base class target the Alsato Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding's Java class and managed type; the
		/// base class compares an object's runtime type against them when it decides how calls are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java Alsato object; transfer states whether the wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		internal Alsato (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/constructor[@name='Alsato' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Alsato () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// After the base call with IntPtr.Zero the handle is normally still zero; a non-zero
			// Handle means a Java object is already bound, and creating a second one would leave
			// two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object for the runtime type, SetHandle
				// takes ownership of the local reference it returns, and only then does
				// FinishCreateInstance run the Java no-argument constructor, so the handle is
				// bound before the constructor runs.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='getAccountId' and count(parameter)=0]"
		public static unsafe string AccountId {
			// The Java method returns a new local reference; GetString turns it into a C# string
			// and, because of TransferLocalRef, releases it. A Java null comes back as null.
			[Register ("getAccountId", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getAccountId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAccountId", "(Ljava/lang/String;)V", "")]
			set {
				// The value is copied into a new Java string, and its local reference is deleted
				// in finally, so it is released even when the Java call throws. A null value
				// passes a zero handle, which Java sees as null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// stackalloc gives a one-slot argument array on the stack that needs no
					// freeing and lasts until this setter returns, which outlives the call it is
					// used for.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod ("setAccountId.(Ljava/lang/String;)V", __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='getDeviceId' and count(parameter)=0]"
		public static unsafe string DeviceId {
			// Only a getter is bound for this value; the string conversion and release follow
			// AccountId.
			[Register ("getDeviceId", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getDeviceId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='getVisitorId' and count(parameter)=0]"
		public static unsafe string VisitorId {
			// Read-only like DeviceId; GetString releases the returned local reference.
			[Register ("getVisitorId", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getVisitorId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='clearVisitor' and count(parameter)=0]"
		[Register ("clearVisitor", "()V", "")]
		public static unsafe void ClearVisitor ()
		{
			// The text before the dot is the Java method name and the text after it the JNI
			// signature: ()V means no arguments and a void result, so null is passed for the
			// argument array.
			_members.StaticMethods.InvokeVoidMethod ("clearVisitor.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='dismissVisibleGuides' and count(parameter)=0]"
		[Register ("dismissVisibleGuides", "()V", "")]
		public static unsafe void DismissVisibleGuides ()
		{
			// Same zero-argument static call as ClearVisitor; nothing is converted and nothing
			// needs releasing.
			_members.StaticMethods.InvokeVoidMethod ("dismissVisibleGuides.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='endSession' and count(parameter)=0]"
		[Register ("endSession", "()V", "")]
		public static unsafe void EndSession ()
		{
			// Zero-argument static call; a Java exception thrown by endSession surfaces as a
			// managed exception from InvokeVoidMethod.
			_members.StaticMethods.InvokeVoidMethod ("endSession.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='initSDK' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='sdk.alsato.io.Alsato.AlsatoInitParams']]"
		[Register ("initSDK", "(Landroid/app/Activity;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoInitParams;)V", "")]
		public static unsafe void InitSDK (global::Android.App.Activity activity, string appKey, global::Sdk.BriveRen.Alsato.AlsatoInitParams @params)
		{
			// Only appKey needs a new local reference; activity and params already have peer
			// handles, which are passed as they are.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null activity becomes IntPtr.Zero, which Java receives as null; whether that
				// is accepted is decided by the Java method.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				// Overloads that share the Java name initSDK are told apart only by this signature
				// string. This Activity form and the Application form below differ only in their
				// first parameter type, so the string must match the Java declaration character
				// for character.
				_members.StaticMethods.InvokeVoidMethod ("initSDK.(Landroid/app/Activity;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoInitParams;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				// KeepAlive keeps the managed wrappers reachable until the Java call has returned;
				// without it the collector could finalize a wrapper after its Handle was read,
				// releasing the reference Java is still using.
				GC.KeepAlive (activity);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='initSDK' and count(parameter)=3 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='sdk.alsato.io.Alsato.AlsatoInitParams']]"
		[Register ("initSDK", "(Landroid/app/Application;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoInitParams;)V", "")]
		public static unsafe void InitSDK (global::Android.App.Application app, string appKey, global::Sdk.BriveRen.Alsato.AlsatoInitParams @params)
		{
			// Same conversion, call and release as the Activity overload, bound to the Java
			// overload whose first parameter is an Application.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (app == null ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initSDK.(Landroid/app/Application;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoInitParams;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				GC.KeepAlive (app);
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='initSdkWithoutVisitor' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='sdk.alsato.io.Alsato.AlsatoOptions']]"
		[Register ("initSdkWithoutVisitor", "(Landroid/app/Activity;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoOptions;)V", "")]
		public static unsafe void InitSdkWithoutVisitor (global::Android.App.Activity activity, string appKey, global::Sdk.BriveRen.Alsato.AlsatoOptions options)
		{
			// Takes an AlsatoOptions directly instead of an AlsatoInitParams; otherwise it
			// converts, calls and releases exactly as InitSDK does.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// JNI names nested classes with a dollar sign, so the nested options type appears
				// as Alsato$AlsatoOptions in the signature.
				_members.StaticMethods.InvokeVoidMethod ("initSdkWithoutVisitor.(Landroid/app/Activity;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoOptions;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				GC.KeepAlive (activity);
				GC.KeepAlive (options);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='initSdkWithoutVisitor' and count(parameter)=3 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='sdk.alsato.io.Alsato.AlsatoOptions']]"
		[Register ("initSdkWithoutVisitor", "(Landroid/app/Application;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoOptions;)V", "")]
		public static unsafe void InitSdkWithoutVisitor (global::Android.App.Application app, string appKey, global::Sdk.BriveRen.Alsato.AlsatoOptions options)
		{
			// Application form of the three-argument call; only the first type in the signature
			// differs from the Activity form.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (app == null ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initSdkWithoutVisitor.(Landroid/app/Application;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoOptions;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				GC.KeepAlive (app);
				GC.KeepAlive (options);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='initSdkWithoutVisitor' and count(parameter)=4 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='sdk.alsato.io.Alsato.AlsatoOptions'] and parameter[4][@type='sdk.alsato.io.AlsatoPhasesCallbackInterface']]"
		[Register ("initSdkWithoutVisitor", "(Landroid/app/Application;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoOptions;Lsdk/alsato/io/AlsatoPhasesCallbackInterface;)V", "")]
		public static unsafe void InitSdkWithoutVisitor (global::Android.App.Application app, string appKey, global::Sdk.BriveRen.Alsato.AlsatoOptions options, global::Sdk.BriveRen.IAlsatoPhasesCallbackInterface p3)
		{
			// Adds a fourth argument, a callback object, to the Application form; among these
			// overloads only the Application form takes four arguments.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (app == null ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// p3 is cast to Java.Lang.Object to read its Handle, so an
				// IAlsatoPhasesCallbackInterface implementation that does not derive from
				// Java.Lang.Object makes this cast throw InvalidCastException before Java is
				// called; null is passed as a Java null.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initSdkWithoutVisitor.(Landroid/app/Application;Ljava/lang/String;Lsdk/alsato/io/Alsato$AlsatoOptions;Lsdk/alsato/io/AlsatoPhasesCallbackInterface;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				GC.KeepAlive (app);
				GC.KeepAlive (options);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='pauseGuides' and count(parameter)=0]"
		[Register ("pauseGuides", "()V", "")]
		public static unsafe void PauseGuides ()
		{
			// Overloaded by signature: ()V here takes nothing, while (Z)V below takes one boolean.
			_members.StaticMethods.InvokeVoidMethod ("pauseGuides.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='pauseGuides' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("pauseGuides", "(Z)V", "")]
		public static unsafe void PauseGuides (bool p0)
		{
			// A bool maps to the JNI boolean type Z and is stored directly in the slot, so no
			// reference is created and nothing needs releasing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("pauseGuides.(Z)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='resumeGuides' and count(parameter)=0]"
		[Register ("resumeGuides", "()V", "")]
		public static unsafe void ResumeGuides ()
		{
			// Zero-argument static call; the managed side keeps no pause state, so the call goes
			// to Java whether or not PauseGuides came first.
			_members.StaticMethods.InvokeVoidMethod ("resumeGuides.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='setAccountData' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("setAccountData", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetAccountData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> accountData)
		{
			// ToLocalJniHandle turns the dictionary into a local reference to a Java Map. Values
			// must already be Java.Lang.Object instances, so C# numbers or bools have to be
			// wrapped, for example in Java.Lang.Integer, before they are added.
			IntPtr native_accountData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (accountData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_accountData);
				_members.StaticMethods.InvokeVoidMethod ("setAccountData.(Ljava/util/Map;)V", __args);
			} finally {
				// The Map reference is deleted once the call returns or throws, and the dictionary
				// is kept reachable until then.
				JNIEnv.DeleteLocalRef (native_accountData);
				GC.KeepAlive (accountData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("setUserData", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetUserData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			// Same Map conversion and release as SetAccountData, sent to the Java setUserData
			// method.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setUserData.(Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='setVisitorData' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("setVisitorData", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetVisitorData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> visitorData)
		{
			// Same Map conversion and release as SetAccountData, sent to the Java setVisitorData
			// method.
			IntPtr native_visitorData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (visitorData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_visitorData);
				_members.StaticMethods.InvokeVoidMethod ("setVisitorData.(Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_visitorData);
				GC.KeepAlive (visitorData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='switchVisitor' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("switchVisitor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", "")]
		public static unsafe void SwitchVisitor (string visitorId, string accountId, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> visitorData, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> accountData)
		{
			// All four arguments are converted before the try block: two new Java strings and two
			// Java Maps, each with its own local reference, and all four are deleted in finally.
			IntPtr native_visitorId = JNIEnv.NewString (visitorId);
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			IntPtr native_visitorData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (visitorData);
			IntPtr native_accountData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (accountData);
			try {
				// Slot order must follow the signature: visitorId, accountId, visitorData,
				// accountData. Swapping the two strings or the two maps would still match the Java
				// types but send each value to the wrong parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_visitorId);
				__args [1] = new JniArgumentValue (native_accountId);
				__args [2] = new JniArgumentValue (native_visitorData);
				__args [3] = new JniArgumentValue (native_accountData);
				_members.StaticMethods.InvokeVoidMethod ("switchVisitor.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_visitorId);
				JNIEnv.DeleteLocalRef (native_accountId);
				JNIEnv.DeleteLocalRef (native_visitorData);
				JNIEnv.DeleteLocalRef (native_accountData);
				// Only the dictionaries get KeepAlive; the two strings were copied into new Java
				// strings, so their managed originals play no further part in the call.
				GC.KeepAlive (visitorData);
				GC.KeepAlive (accountData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato']/method[@name='track' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("track", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void Track (string eventName, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> properties)
		{
			// eventName becomes a Java string and properties a Java Map; both local references are
			// released in finally. Track("signup", dict) sends one string reference and one Map
			// reference in that order.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (properties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue (native_properties);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_properties);
				GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']"
		[global::Android.Runtime.Register ("sdk/alsato/io/Alsato$AlsatoInitParams", DoNotGenerateAcw=true)]
		public class AlsatoInitParams : global::Java.Lang.Object {


			/// <summary>
			/// Separate table for the nested Java class Alsato$AlsatoInitParams, because the outer
			/// table resolves methods only on the outer Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("sdk/alsato/io/Alsato$AlsatoInitParams", typeof (AlsatoInitParams));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The threshold values matter here because AlsatoInitParams is not sealed: they let
			/// the base class tell a plain instance of this binding from an instance of a managed
			/// subclass whose overrides must be reachable.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This constructor is used when the runtime wraps an existing Java AlsatoInitParams. It
			/// is protected so that subclasses can do the same.
			/// </summary>
			protected AlsatoInitParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/constructor[@name='Alsato.AlsatoInitParams' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe AlsatoInitParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same two-step creation as Alsato's constructor. Because the class is not sealed,
				// GetType makes the allocated Java class follow a managed subclass rather than
				// this binding type.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/method[@name='setAccountData' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
			[Register ("setAccountData", "(Ljava/util/Map;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", "GetSetAccountData_Ljava_util_Map_Handler")]
			public virtual unsafe global::Sdk.BriveRen.Alsato.AlsatoInitParams SetAccountData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> accountData)
			{
				// Fluent setter: the map goes to Java, and the AlsatoInitParams that Java returns
				// is handed back so calls can be chained.
				IntPtr native_accountData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (accountData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_accountData);
					// This is a virtual dispatch because AlsatoInitParams is not sealed. A managed
					// subclass override is reached through the registered connector handler.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAccountData.(Ljava/util/Map;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", this, __args);
					// GetObject returns the managed wrapper for the returned Java object, reusing
					// one that is already registered for it, and TransferLocalRef releases the
					// call's reference. A Java null yields null, and the next chained call would
					// then throw NullReferenceException.
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_accountData);
					GC.KeepAlive (accountData);
				}
			}

			/// <summary>
			/// Cached delegate for calls from Java into setAccountData; it stays null until the
			/// handler is first requested and is reused afterward.
			/// </summary>
			static Delegate cb_setAccountData_Ljava_util_Map_;
			/// <summary>
			/// The runtime finds this handler by the name written in the Register attribute above
			/// SetAccountData, so the two names must stay identical.
			/// JNINativeWrapper.CreateDelegate wraps the n_ method so managed exceptions are
			/// handled at the native boundary.
			/// </summary>
			static Delegate GetSetAccountData_Ljava_util_Map_Handler ()
			{
				if (cb_setAccountData_Ljava_util_Map_ == null)
					cb_setAccountData_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAccountData_Ljava_util_Map_);
				return cb_setAccountData_Ljava_util_Map_;
			}

			/// <summary>
			/// Entry point from Java: it finds the managed object for native__this and wraps the
			/// incoming Map without taking over the caller's reference. It then runs the virtual
			/// SetAccountData so a subclass override executes, and returns the result as a new
			/// local reference for Java.
			/// </summary>
			static IntPtr n_SetAccountData_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountData)
			{
				global::Sdk.BriveRen.Alsato.AlsatoInitParams __this = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var del = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (native_accountData, JniHandleOwnership.DoNotTransfer);
				// If the managed method returns null, ToLocalJniHandle gives a zero handle and
				// Java receives null.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAccountData (del));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/method[@name='setAccountId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAccountId", "(Ljava/lang/String;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", "GetSetAccountId_Ljava_lang_String_Handler")]
			public virtual unsafe global::Sdk.BriveRen.Alsato.AlsatoInitParams SetAccountId (string p0)
			{
				// Same fluent pattern with a string. The Java string reference is deleted in
				// finally, and no KeepAlive is needed because no peer handle is passed.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAccountId.(Ljava/lang/String;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached connector delegate for setAccountId, built on first request.
			/// </summary>
			static Delegate cb_setAccountId_Ljava_lang_String_;
			static Delegate GetSetAccountId_Ljava_lang_String_Handler ()
			{
				if (cb_setAccountId_Ljava_lang_String_ == null)
					cb_setAccountId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAccountId_Ljava_lang_String_);
				return cb_setAccountId_Ljava_lang_String_;
			}

			/// <summary>
			/// Path for calls from Java: the incoming string is read with DoNotTransfer, because
			/// the caller still owns that reference. Then the managed SetAccountId runs, and its
			/// result goes back to Java as a local reference.
			/// </summary>
			static IntPtr n_SetAccountId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Sdk.BriveRen.Alsato.AlsatoInitParams __this = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAccountId (p0));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/method[@name='setCallbackInterface' and count(parameter)=1 and parameter[1][@type='sdk.alsato.io.AlsatoPhasesCallbackInterface']]"
			[Register ("setCallbackInterface", "(Lsdk/alsato/io/AlsatoPhasesCallbackInterface;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", "GetSetCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_Handler")]
			public virtual unsafe global::Sdk.BriveRen.Alsato.AlsatoInitParams SetCallbackInterface (global::Sdk.BriveRen.IAlsatoPhasesCallbackInterface p0)
			{
				// No local reference is created because the callback already has a handle, and the
				// try block exists only so KeepAlive runs after the call. The same
				// Java.Lang.Object cast rule as in InitSdkWithoutVisitor applies, and null is
				// passed as a Java null.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCallbackInterface.(Lsdk/alsato/io/AlsatoPhasesCallbackInterface;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached connector delegate for setCallbackInterface; the handler below must keep the
			/// exact name given in the Register attribute.
			/// </summary>
			static Delegate cb_setCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_;
			static Delegate GetSetCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_Handler ()
			{
				if (cb_setCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_ == null)
					cb_setCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_);
				return cb_setCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_;
			}

			/// <summary>
			/// GetObject for the interface type gives a managed view of the Java callback, which
			/// may be an object implemented on the Java side.
			/// </summary>
			static IntPtr n_SetCallbackInterface_Lsdk_briveren_AlsatoPhasesCallbackInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Sdk.BriveRen.Alsato.AlsatoInitParams __this = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Sdk.BriveRen.IAlsatoPhasesCallbackInterface p0 = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.IAlsatoPhasesCallbackInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCallbackInterface (p0));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/method[@name='setAlsatoOptions' and count(parameter)=1 and parameter[1][@type='sdk.alsato.io.Alsato.AlsatoOptions']]"
			[Register ("setAlsatoOptions", "(Lsdk/alsato/io/Alsato$AlsatoOptions;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", "GetSetAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_Handler")]
			public virtual unsafe global::Sdk.BriveRen.Alsato.AlsatoInitParams SetAlsatoOptions (global::Sdk.BriveRen.Alsato.AlsatoOptions options)
			{
				// Attaches an AlsatoOptions built by Builder.Build; like SetCallbackInterface it
				// passes an existing handle, so only KeepAlive is needed.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAlsatoOptions.(Lsdk/alsato/io/Alsato$AlsatoOptions;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (options);
				}
			}

			/// <summary>
			/// Cached connector delegate for setAlsatoOptions.
			/// </summary>
			static Delegate cb_setAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_;
			static Delegate GetSetAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_Handler ()
			{
				if (cb_setAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_ == null)
					cb_setAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_);
				return cb_setAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_;
			}

			/// <summary>
			/// Path for calls from Java: both the receiver and the options argument are looked up
			/// with DoNotTransfer, so neither reference is released here.
			/// </summary>
			static IntPtr n_SetAlsatoOptions_Lsdk_briveren_Alsato_AlsatoOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
			{
				global::Sdk.BriveRen.Alsato.AlsatoInitParams __this = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Sdk.BriveRen.Alsato.AlsatoOptions options = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions> (native_options, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAlsatoOptions (options));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/method[@name='setVisitorData' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
			[Register ("setVisitorData", "(Ljava/util/Map;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", "GetSetVisitorData_Ljava_util_Map_Handler")]
			public virtual unsafe global::Sdk.BriveRen.Alsato.AlsatoInitParams SetVisitorData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> visitorData)
			{
				// Visitor counterpart of SetAccountData: the dictionary becomes a Java Map local
				// reference, which is released in finally.
				IntPtr native_visitorData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (visitorData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_visitorData);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setVisitorData.(Ljava/util/Map;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_visitorData);
					GC.KeepAlive (visitorData);
				}
			}

			/// <summary>
			/// Cached connector delegate for setVisitorData.
			/// </summary>
			static Delegate cb_setVisitorData_Ljava_util_Map_;
			static Delegate GetSetVisitorData_Ljava_util_Map_Handler ()
			{
				if (cb_setVisitorData_Ljava_util_Map_ == null)
					cb_setVisitorData_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetVisitorData_Ljava_util_Map_);
				return cb_setVisitorData_Ljava_util_Map_;
			}

			/// <summary>
			/// FromJniHandle with DoNotTransfer wraps the caller's Java Map for the managed
			/// override without taking over its reference.
			/// </summary>
			static IntPtr n_SetVisitorData_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitorData)
			{
				global::Sdk.BriveRen.Alsato.AlsatoInitParams __this = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var del = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (native_visitorData, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetVisitorData (del));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoInitParams']/method[@name='setVisitorId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setVisitorId", "(Ljava/lang/String;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", "GetSetVisitorId_Ljava_lang_String_Handler")]
			public virtual unsafe global::Sdk.BriveRen.Alsato.AlsatoInitParams SetVisitorId (string p0)
			{
				// String form of the fluent setters; a null p0 is passed as a Java null.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setVisitorId.(Ljava/lang/String;)Lsdk/alsato/io/Alsato$AlsatoInitParams;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached connector delegate for setVisitorId.
			/// </summary>
			static Delegate cb_setVisitorId_Ljava_lang_String_;
			static Delegate GetSetVisitorId_Ljava_lang_String_Handler ()
			{
				if (cb_setVisitorId_Ljava_lang_String_ == null)
					cb_setVisitorId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetVisitorId_Ljava_lang_String_);
				return cb_setVisitorId_Ljava_lang_String_;
			}

			/// <summary>
			/// Path for calls from Java: it converts the borrowed string reference and returns the
			/// managed result to Java as a new local reference.
			/// </summary>
			static IntPtr n_SetVisitorId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Sdk.BriveRen.Alsato.AlsatoInitParams __this = global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetVisitorId (p0));
				return __ret;
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']"
		[global::Android.Runtime.Register ("sdk/alsato/io/Alsato$AlsatoOptions", DoNotGenerateAcw=true)]
		public sealed class AlsatoOptions : global::Java.Lang.Object {


			/// <summary>
			/// Table for the Java class Alsato$AlsatoOptions; the getters below are resolved
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("sdk/alsato/io/Alsato$AlsatoOptions", typeof (AlsatoOptions));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold values for this sealed type; they name the binding's own Java class and
			/// managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// AlsatoOptions has no public constructor and is obtained only from Builder.Build.
			/// </summary>
			internal AlsatoOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath class reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']"
			[global::Android.Runtime.Register ("sdk/alsato/io/Alsato$AlsatoOptions$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object {


				/// <summary>
				/// Table for the nested Java class Alsato$AlsatoOptions$Builder; its setters'
				/// signatures name that same dollar-separated class as their return type.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("sdk/alsato/io/Alsato$AlsatoOptions$Builder", typeof (Builder));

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

				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/constructor[@name='Alsato.AlsatoOptions.Builder' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Same two-step creation as the other constructors; each new Builder creates a
					// fresh Java builder object.
					if (Handle != IntPtr.Zero)
						return;

					try {
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='build' and count(parameter)=0]"
				[Register ("build", "()Lsdk/alsato/io/Alsato$AlsatoOptions;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions Build ()
				{
					// Calls build on the Java builder through the object's own class; the returned
					// reference becomes an AlsatoOptions wrapper, and the local reference is
					// released.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lsdk/alsato/io/Alsato$AlsatoOptions;", this, null);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='setAdditionalOptions' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
				[Register ("setAdditionalOptions", "(Ljava/util/Map;)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder SetAdditionalOptions (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
				{
					// Extra settings passed as a Map. As with the other Map arguments, values must
					// be Java.Lang.Object instances, and the Map reference is released after the
					// call.
					IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// Each setter returns the Builder that Java hands back, so new
						// Builder().SetIsRNApp(true).SetIgnoreFirstOnCreate(false).Build() works
						// through each returned wrapper; whether it is the same Java object is
						// decided by Java.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAdditionalOptions.(Ljava/util/Map;)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", this, __args);
						return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
						GC.KeepAlive (p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='setEnableAutoSessionEndDetection' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setEnableAutoSessionEndDetection", "(Z)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder SetEnableAutoSessionEndDetection (bool p0)
				{
					// The boolean goes straight into the argument slot, so there is no reference
					// to free.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setEnableAutoSessionEndDetection.(Z)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='setEnvironmentDebugOnly' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setEnvironmentDebugOnly", "(Ljava/lang/String;)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder SetEnvironmentDebugOnly (string p0)
				{
					// The string becomes a Java string local reference, which is deleted after the
					// call whether or not it throws.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setEnvironmentDebugOnly.(Ljava/lang/String;)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", this, __args);
						return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='setIgnoreFirstOnCreate' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setIgnoreFirstOnCreate", "(Z)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder SetIgnoreFirstOnCreate (bool p0)
				{
					// Boolean setter with the same shape as SetEnableAutoSessionEndDetection.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setIgnoreFirstOnCreate.(Z)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='setIsRNApp' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setIsRNApp", "(Z)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder SetIsRNApp (bool p0)
				{
					// Boolean setter; the value is stored directly in the slot with no reference
					// created.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setIsRNApp.(Z)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions.Builder']/method[@name='setReactNavigationType' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
				[Register ("setReactNavigationType", "(Ljava/lang/Integer;)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", "")]
				public unsafe global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder SetReactNavigationType (global::Java.Lang.Integer p0)
				{
					// Takes a boxed Java.Lang.Integer rather than int, so null can be passed and
					// reaches Java as null; to pass 2, supply new Java.Lang.Integer(2).
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setReactNavigationType.(Ljava/lang/Integer;)Lsdk/alsato/io/Alsato$AlsatoOptions$Builder;", this, __args);
						return global::Java.Lang.Object.GetObject<global::Sdk.BriveRen.Alsato.AlsatoOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						GC.KeepAlive (p0);
					}
				}

			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']/method[@name='getEnableAutoSessionEndDetection' and count(parameter)=0]"
			public unsafe bool EnableAutoSessionEndDetection {
				// Each getter calls the matching Java getter on this options object every time it
				// is read; no value is cached on the managed side.
				[Register ("getEnableAutoSessionEndDetection", "()Z", "")]
				get {
					// __id joins the Java name with the JNI signature ()Z, a no-argument method
					// returning boolean, and the method is looked up by this exact key.
					const string __id = "getEnableAutoSessionEndDetection.()Z";
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']/method[@name='getEnvironment' and count(parameter)=0]"
			public unsafe string Environment {
				// Returns the Java string as a C# string and releases the local reference; a Java
				// null gives null.
				[Register ("getEnvironment", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getEnvironment.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']/method[@name='getIgnoreFirstOnCreate' and count(parameter)=0]"
			public unsafe bool IgnoreFirstOnCreate {
				[Register ("getIgnoreFirstOnCreate", "()Z", "")]
				get {
					const string __id = "getIgnoreFirstOnCreate.()Z";
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']/method[@name='getIsInitedFromActivity' and count(parameter)=0]"
			public unsafe bool IsInitedFromActivity {
				// Only a getter is bound for this value, and no Builder method shown sets it.
				[Register ("getIsInitedFromActivity", "()Z", "")]
				get {
					const string __id = "getIsInitedFromActivity.()Z";
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']/method[@name='getIsRNApp' and count(parameter)=0]"
			public unsafe bool IsRNApp {
				[Register ("getIsRNApp", "()Z", "")]
				get {
					const string __id = "getIsRNApp.()Z";
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='sdk.alsato.io']/class[@name='Alsato.AlsatoOptions']/method[@name='getReactNavigationType' and count(parameter)=0]"
			public unsafe global::Java.Lang.Integer ReactNavigationType {
				// Returned as Java.Lang.Integer, so the result is null whenever Java returns null;
				// check for null before calling IntValue().
				[Register ("getReactNavigationType", "()Ljava/lang/Integer;", "")]
				get {
					const string __id = "getReactNavigationType.()Ljava/lang/Integer;";
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
