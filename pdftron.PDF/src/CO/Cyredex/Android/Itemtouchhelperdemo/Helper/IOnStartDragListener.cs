/*
 * Declares a Java-bound callback that asks a listener to start dragging one RecyclerView row's
 * view holder.
 */
namespace CO.Cyredex.Android.Itemtouchhelperdemo.Helper
{
	/// <summary>
	/// Binds this interface to its Java type and names the invoker class that wraps Java
	/// implementations.
	/// </summary>
	[global::Android.Runtime.Register("co/cyredex/android/itemtouchhelperdemo/helper/OnStartDragListener", "", "CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IOnStartDragListenerInvoker")]
	public interface IOnStartDragListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>
		/// The JNI signature takes one ViewHolder and returns void.
		/// </summary>
		[global::Android.Runtime.Register("onStartDrag", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;)V", "GetOnStartDrag_Landroid_support_v7_widget_RecyclerView_ViewHolder_Handler:CO.Cyredex.Android.Itemtouchhelperdemo.Helper.IOnStartDragListenerInvoker, Tools")]
		void OnStartDrag(global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder p0);
	}
}
