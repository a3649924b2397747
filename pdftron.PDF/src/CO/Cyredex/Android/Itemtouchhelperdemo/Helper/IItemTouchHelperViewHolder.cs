/*
 * Managed form of a Java interface with two void callbacks that take no arguments. Its Register
 * attribute links the Java type name to an invoker class that wraps Java objects implementing it.
 */
using System;
using Android.Runtime;

namespace CO.Cyredex.Android.Itemtouchhelperdemo.Helper
{
	[Register ("co/cyredex/android/itemtouchhelperdemo/helper/ItemTouchHelperViewHolder", "", "CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperViewHolderInvoker")]
	public interface IItemTouchHelperViewHolder : IJavaObject, IDisposable
	{

		[Register ("onItemClear", "()V", "GetOnItemClearHandler:CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperViewHolderInvoker, Tools")]
		void OnItemClear ();

		[Register ("onItemSelected", "()V", "GetOnItemSelectedHandler:CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IItemTouchHelperViewHolderInvoker, Tools")]
		void OnItemSelected ();

	}
}
