/*
 * Managed implementation of IEraserListener that turns each Java strokeErased callback into a call
 * of the Handler delegate. That call passes the sender given at construction and a new EventArgs.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Tools {
	public partial class Eraser {

		[global::Android.Runtime.Register("mono/com/pdftron/pdf/tools/Eraser_EraserListenerImplementor")]
		internal sealed partial class IEraserListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Tools.Eraser.IEraserListener
		{
			object sender;

			public IEraserListenerImplementor(object sender) :
				base(
					global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/pdftron/pdf/tools/Eraser_EraserListenerImplementor", "()V", new JValue[0]),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V", new JValue[0]);

				this.sender = sender;
			}

			public System.EventHandler Handler;
			public void StrokeErased()
			{
				{
					// Copying to a local means a handler removed between the null check and the
					// call cannot cause a call through null.
					global::System.EventHandler __h = Handler;
					if (__h != null)
						__h(sender, new System.EventArgs());
				}
			}

			internal static bool __IsEmpty(IEraserListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
