using System;

using Android.Runtime;
using Android.Views;
using Google.Android.Material.Tabs;
using pdftron.PDF.Tools;
using static pdftron.PDF.Controls.ThumbnailsViewFragment;
using static pdftron.PDF.Controls.UserCropDialogFragment;
using static pdftron.PDF.Controls.UserCropSelectionDialogFragment;

namespace pdftron.PDF.Controls
{
    /// <summary>
    /// A fragment that hosts one or more <see cref="PdfViewCtrlTabFragment"/>
    /// in a tabbed format.
    /// </summary>
    public partial class PdfViewCtrlTabHostFragment : AndroidX.Fragment.App.Fragment
        , TabLayout.IOnTabSelectedListener
                , NativeAnnotationToolbar.IAnnotationToolbarListener
                , BookmarksTabLayout.IBookmarksTabsListener
                , View.IOnLayoutChangeListener
                , View.IOnSystemUiVisibilityChangeListener
                , PdfViewCtrlTabFragment.ITabListener
                , SearchResultsView.ISearchResultsListener
                , IOnExportThumbnailsListener
                , IOnThumbnailsEditAttemptWhileReadOnlyListener
                , IOnThumbnailsViewDialogDismissListener
                , IOnUserCropDialogDismissListener
                , IUserCropSelectionDialogFragmentListener
                , Dialog.BookmarksDialogFragment.IBookmarksDialogListener
                , Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener
                , ToolManager.IQuickMenuListener
    {
        /// <summary>
        /// Listener for tab host actions.
        /// </summary>
        [Register("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment$TabHostListener", "", "pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker")]
        public interface ITabHostListener : IJavaObject, IDisposable
        {
            /// <summary>
            /// Called when a new tab has been selected.
            /// </summary>
            /// <param name="tabTag">The selected tab's tag.</param>
            [Register("onTabChanged", "(Ljava/lang/String;)V", "GetOnTabChanged_Ljava_lang_String_Handler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnTabChanged(string tabTag);

            /// <summary>
            /// Called when a tab is paused in the tab host.
            /// </summary>
            /// <param name="info">The paused tab's file info.</param>
            /// <param name="tabHasErrors">Whether this tab had any errors.</param>
            [Register("onTabPaused", "(Lcom/pdftron/pdf/model/FileInfo;Z)V", "GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnTabPaused(Model.FileInfo info, bool tabHasErrors);

            /// <summary>
            /// Called when the last tab is closed in the tab host.
            /// </summary>
            [Register("onLastTabClosed", "()V", "GetOnLastTabClosedHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnLastTabClosed();

            /// <summary>
            /// Called when search mode is started.
            /// </summary>
            [Register("onStartSearchMode", "()V", "GetOnStartSearchModeHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnStartSearchMode();

            /// <summary>
            /// Called when search mode is exited.
            /// </summary>
            [Register("onExitSearchMode", "()V", "GetOnExitSearchModeHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnExitSearchMode();

            /// <summary>
            /// Called when the tool bar overflow's OnCreateOptionsMenu is called.
            /// Return true to indicate that the event was handled.
            /// </summary>
            /// <param name="menu">The overflow menu to create items in.</param>
            /// <param name="inflate">The menu inflater.</param>
            [Register("onToolbarCreateOptionsMenu", "(Landroid/view/Menu;Landroid/view/MenuInflater;)Z", "GetOnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_Handler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            bool OnToolbarCreateOptionsMenu(IMenu menu, MenuInflater inflate);

            /// <summary>
            /// Called when the tool bar overflow's OnPrepareOptionsMenu is called.
            /// Return true to indicate that the event was handled.
            /// </summary>
            /// <param name="menu">The overflow menu to setup.</param>
            [Register("onToolbarPrepareOptionsMenu", "(Landroid/view/Menu;)Z", "GetOnToolbarPrepareOptionsMenu_Landroid_view_Menu_Handler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            bool OnToolbarPrepareOptionsMenu(IMenu menu);

            /// <summary>
            /// Called when an item in the tool bar overflow is clicked.
            /// Return true to indicate that the event was handled.
            /// </summary>
            /// <param name="menuItem">The item that was pressed.</param>
            [Register("onToolbarOptionsItemSelected", "(Landroid/view/MenuItem;)Z", "GetOnToolbarOptionsItemSelected_Landroid_view_MenuItem_Handler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            bool OnToolbarOptionsItemSelected(IMenuItem menuItem);

            /// <summary>
            /// Called when the navigation button is pressed.
            /// </summary>
            [Register("onNavButtonPressed", "()V", "GetOnNavButtonPressedHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnNavButtonPressed();

            /// <summary>
            /// Called when the tab host is hidden.
            /// </summary>
            [Register("onTabHostHidden", "()V", "GetOnTabHostHiddenHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnTabHostHidden();

            /// <summary>
            /// Called when the tab host is shown.
            /// </summary>
            [Register("onTabHostShown", "()V", "GetOnTabHostShownHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnTabHostShown();

            /// <summary>
            /// Called when opening a document fails.
            /// </summary>
            [Register("onOpenDocError", "()V", "GetOnOpenDocErrorHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnOpenDocError();

            /// <summary>
            /// Called when <see cref="PdfViewCtrlTabHostFragment"/> needs to check whether it can recreate activity
            /// </summary>
            [Register("canRecreateActivity", "()Z", "GetCanRecreateActivityHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            bool CanRecreateActivity();

            /// <summary>
            /// Called when <see cref="PdfViewCtrlTabHostFragment"/> needs to check whether it can show file in folder
            /// </summary>
            [Register("canShowFileInFolder", "()Z", "GetCanShowFileInFolderHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            bool CanShowFileInFolder();

            /// <summary>
            /// Called when <see cref="PdfViewCtrlTabHostFragment"/> needs to show file in folder
            /// </summary>
            [Register("onShowFileInFolder", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_IHandler:pdftron.PDF.Controls.PdfViewCtrlTabHostFragment/ITabHostListenerInvoker, Tools")]
            void OnShowFileInFolder(string bundle, string path, int resultCode);
        }

        internal sealed partial class ITabHostListenerImplementor : Java.Lang.Object, ITabHostListener
        {

            /// <summary>
            /// Turns the onToolbarOptionsItemSelected callback into an event and passes back
            /// whether a subscriber consumed the item.
            /// </summary>
            public bool OnToolbarOptionsItemSelected (global::Android.Views.IMenuItem p0)
            {
                // The handler is copied to a local before the null check so that a subscriber
                // removed between the check and the call cannot turn the call into a null
                // invocation.
                var __h = OnToolbarOptionsItemSelectedHandler;
                // With no subscriber the item click is reported as not handled, so the fragment's
                // own handling of the item still runs.
                if (__h == null)
                    return false;

                // The same args instance goes to every subscriber in the delegate chain, so each
                // one sees Handled as left by those before it.
                var __e = new ToolbarOptionsItemSelectedEventArgs (true, p0);
                __h (sender, __e);

                // Handled is read only after all subscribers have run. With several subscribers,
                // the last one to set it decides what the toolbar is told.
                return __e.Handled;
            }

            /// <summary>
            /// Turns the onToolbarPrepareOptionsMenu callback into an event. The return value
            /// follows the same rule as the item-selected callback.
            /// </summary>
            public bool OnToolbarPrepareOptionsMenu (global::Android.Views.IMenu p0)
            {
                // Copied to a local for the same reason as the item-selected handler, so removing
                // a subscriber between the check and the call cannot null it.
                var __h = OnToolbarPrepareOptionsMenuHandler;
                // No subscriber means the prepare step is reported as not handled.
                if (__h == null)
                    return false;

                var __e = new ToolbarPrepareOptionsMenuEventArgs (true, p0);
                __h (sender, __e);

                return __e.Handled;
            }

            /// <summary>
            /// Turns the onToolbarCreateOptionsMenu callback into an event. The menu and inflater
            /// are passed on unchanged for subscribers to add items with.
            /// </summary>
            public bool OnToolbarCreateOptionsMenu (global::Android.Views.IMenu p0, global::Android.Views.MenuInflater p1)
            {
                // Copied to a local before the check, as in the other toolbar callbacks.
                var __h = OnToolbarCreateOptionsMenuHandler;
                // Without a subscriber the menu creation is reported as not handled, leaving the
                // overflow menu to the fragment.
                if (__h == null)
                    return false;

                var __e = new ToolbarCreateOptionsMenuEventArgs (true, p0, p1);
                __h (sender, __e);

                // As with the other toolbar callbacks, the result is Handled after every
                // subscriber has run.
                return __e.Handled;
            }

            /// <summary>
            /// True only when no event on this implementor has a subscriber; value must not be
            /// null, since each handler field is read straight off it.
            /// </summary>
            internal static bool __IsEmpty (ITabHostListenerImplementor value) {
                // This list must name every callback of ITabHostListener. If a callback is added
                // to the interface but not here, an implementor whose only subscriber is on that
                // callback still counts as empty.
                return
                    value.CanRecreateActivityHandler == null &&
                    value.CanShowFileInFolderHandler == null &&
                    value.OnExitSearchModeHandler == null &&
                    value.OnLastTabClosedHandler == null &&
                    value.OnNavButtonPressedHandler == null &&
                    value.OnOpenDocErrorHandler == null &&
                    value.OnShowFileInFolderHandler == null &&
                    value.OnStartSearchModeHandler == null &&
                    value.OnTabChangedHandler == null &&
                    value.OnTabHostHiddenHandler == null &&
                    value.OnTabHostShownHandler == null &&
                    value.OnTabPausedHandler == null &&
                    value.OnToolbarCreateOptionsMenuHandler == null &&
                    value.OnToolbarOptionsItemSelectedHandler == null &&
                    value.OnToolbarPrepareOptionsMenuHandler == null;
            }
        }
    }
}
