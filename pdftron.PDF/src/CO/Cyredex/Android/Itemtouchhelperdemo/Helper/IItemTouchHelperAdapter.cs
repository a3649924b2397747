/*
 * Managed form of a Java callback interface. It has one method taking an int, one taking two ints,
 * and one taking two ints that returns a bool. Its Register attribute names the invoker class that
 * wraps Java implementations.
 */
using System;
using Android.Runtime;

namespace CO.Cyredex.Android.Itemtouchhelperdemo.Helper
{
	[Register ("co/cyredex/android/itemtouchhelperdemo/helper/ItemTouchHelperAdapter", "", "CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperAdapterInvoker")]
	public interface IItemTouchHelperAdapter : IJavaObject, IDisposable
	{
		[Register ("onItemDismiss", "(I)V", "GetOnItemDismiss_IHandler:CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperAdapterInvoker, Tools")]
		void OnItemDismiss (int p0);

		[Register ("onItemDrop", "(II)V", "GetOnItemDrop_IIHandler:CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperAdapterInvoker, Tools")]
		void OnItemDrop (int p0, int p1);

		/// <summary>
		/// The JNI signature (II)Z means two int parameters and a Java boolean result, which maps
		/// to the C# bool.
		/// </summary>
		[Register ("onItemMove", "(II)Z", "GetOnItemMove_IIHandler:CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperAdapterInvoker, Tools")]
		bool OnItemMove (int p0, int p1);

	}
}
