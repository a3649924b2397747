/*
 * Exposes the Java class com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment to C# as an AndroidX
 * Fragment that implements a long list of tab, toolbar, search, thumbnail, crop, bookmark,
 * view-mode and quick-menu listener interfaces. The Register attributes tie each C# constant and
 * property to the Java member of the same registered name. The string constants hold bundle keys
 * and the int constants hold animation durations. The static cb_ delegate fields are per-method
 * callback slots shared by every instance. The protected properties hold no state of their own:
 * each get and set goes through _members.InstanceFields to the Java object's field.
 */
namespace pdftron.PDF.Controls {
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment", DoNotGenerateAcw=true)]
	public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, global::NativeAnnotationToolbar.IAnnotationToolbarListener, global::BookmarksTabLayout.IBookmarksTabsListener, global::PdfViewCtrlTabFragment.ITabListener, global::SearchResultsView.ISearchResultsListener, global::ThumbnailsViewFragment.IOnExportThumbnailsListener, global::ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::UserCropDialogFragment.IOnUserCropDialogDismissListener, global::UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener {
		/// <summary>
		/// Durations for hiding and showing, copied from the Java constants. Both are 250, and the
		/// code gives them no unit. Because they are C# const, code that uses them gets the number
		/// baked in when it is built. A different value on the Java side is not picked up until
		/// that code is rebuilt against a changed binding.
		/// </summary>
		[global::Android.Runtime.Register ("ANIMATE_DURATION_HIDE")]
		public const int AnimateDurationHide = 250;

		/// <summary>
		/// Equal to AnimateDurationHide, so hiding and showing animations take the same time.
		/// Changing one does not change the other.
		/// </summary>
		[global::Android.Runtime.Register ("ANIMATE_DURATION_SHOW")]
		public const int AnimateDurationShow = 250;

		/// <summary>
		/// Bundle key strings. Each one is registered under the Java constant name, so C# and Java
		/// callers that put values into the same Bundle agree on the key text. This one names the
		/// tab host configuration entry.
		/// </summary>
		[global::Android.Runtime.Register ("BUNDLE_TAB_HOST_CONFIG")]
		public const string BundleTabHostConfig = "bundle_tab_host_config";

		/// <summary>
		/// Key under which the navigation icon setting is stored in the Bundle. Like the other keys
		/// it is a const, so renaming the Java text needs a matching edit here.
		/// </summary>
		[global::Android.Runtime.Register ("BUNDLE_TAB_HOST_NAV_ICON")]
		public const string BundleTabHostNavIcon = "bundle_tab_host_nav_icon";

		/// <summary>
		/// Key for the quit-when-done flag in the Bundle. The MQuitAppWhenDoneViewing field further
		/// down has a related name, but nothing shown here links the two.
		/// </summary>
		[global::Android.Runtime.Register ("BUNDLE_TAB_HOST_QUIT_APP_WHEN_DONE_VIEWING")]
		public const string BundleTabHostQuitAppWhenDoneViewing = "bundle_tab_host_quit_app_when_done_viewing";

		/// <summary>
		/// Key for the toolbar menu entry in the Bundle.
		/// </summary>
		[global::Android.Runtime.Register ("BUNDLE_TAB_HOST_TOOLBAR_MENU")]
		public const string BundleTabHostToolbarMenu = "bundle_tab_host_toolbar_menu";

		static global::System.Delegate cb_getCurrentPdfViewCtrlFragment;
		static global::System.Delegate cb_getCurrentTabTag;
		static global::System.Delegate cb_getTabCount;
		static global::System.Delegate cb_getToolbarHeight;
		static global::System.Delegate cb_addHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_;
		static global::System.Delegate cb_addNewPage;
		static global::System.Delegate cb_addTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		static global::System.Delegate cb_adjustConfiguration;
		static global::System.Delegate cb_canAddNewDocumentToTabList_I;
		static global::System.Delegate cb_canRecreateActivity;
		/// <summary>
		/// The two checkTabConversionAndAlert slots differ only by suffix: IZ is (int, boolean) and
		/// IZZ (next line) is (int, boolean, boolean). Merging them would route both overloads to
		/// one delegate.
		/// </summary>
		static global::System.Delegate cb_checkTabConversionAndAlert_IZ;
		static global::System.Delegate cb_checkTabConversionAndAlert_IZZ;
		static global::System.Delegate cb_clearHostListeners;
		static global::System.Delegate cb_createAnnotationDialogTab;
		static global::System.Delegate cb_createBookmarkDialogFragmentInstance;
		static global::System.Delegate cb_createOutlineDialogTab;
		static global::System.Delegate cb_createTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		static global::System.Delegate cb_createTabs_Landroid_os_Bundle_;
		static global::System.Delegate cb_createUserBookmarkDialogTab;
		static global::System.Delegate cb_exitSearchMode;
		static global::System.Delegate cb_handleBackPressed;
		static global::System.Delegate cb_handleKeyUp_ILandroid_view_KeyEvent_;
		static global::System.Delegate cb_handleNavIconClick;
		static global::System.Delegate cb_handleOpenFileFailed_I;
		static global::System.Delegate cb_handleOpenFileFailed_ILjava_lang_String_;
		static global::System.Delegate cb_handleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
		static global::System.Delegate cb_handleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_;
		static global::System.Delegate cb_handleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_;
		static global::System.Delegate cb_hideSearchResults;
		static global::System.Delegate cb_hideSystemUI;
		static global::System.Delegate cb_hideUI;
		static global::System.Delegate cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
		static global::System.Delegate cb_onAnnotationToolbarClosed;
		static global::System.Delegate cb_onAnnotationToolbarShown;
		static global::System.Delegate cb_onAutoCropTaskDone;
		static global::System.Delegate cb_onBackPressed;
		static global::System.Delegate cb_onBookmarksDialogDismissed_I;
		static global::System.Delegate cb_onCustomColorModeSelected_II;
		static global::System.Delegate cb_onDownloadedSuccessful;
		static global::System.Delegate cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
		static global::System.Delegate cb_onExportThumbnails_Landroid_util_SparseBooleanArray_;
		static global::System.Delegate cb_onFullTextSearchStart;
		static global::System.Delegate cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
		/// <summary>
		/// The eight I's match the eight int parameters that View.IOnLayoutChangeListener passes
		/// after the View: the new left, top, right and bottom, then the old four.
		/// </summary>
		static global::System.Delegate cb_onLayoutChange_Landroid_view_View_IIIIIIII;
		static global::System.Delegate cb_onListAllOptionSelected_Ljava_lang_String_;
		static global::System.Delegate cb_onOpenAddNewTab_Landroid_os_Bundle_;
		static global::System.Delegate cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static global::System.Delegate cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		static global::System.Delegate cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		static global::System.Delegate cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
		static global::System.Delegate cb_onOutlineOptionSelected;
		static global::System.Delegate cb_onOutlineOptionSelected_I;
		/// <summary>
		/// Z then Ljava_lang_Integer_ means a boolean followed by a boxed Integer object rather
		/// than a primitive int. The Java side can therefore pass null for the second argument.
		/// </summary>
		static global::System.Delegate cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_;
		static global::System.Delegate cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
		static global::System.Delegate cb_onQuickMenuDismissed;
		static global::System.Delegate cb_onQuickMenuShown;
		static global::System.Delegate cb_onReflowZoomInOut_Z;
		static global::System.Delegate cb_onSearchMatchCaseOptionSelected_Z;
		static global::System.Delegate cb_onSearchProgressHide;
		static global::System.Delegate cb_onSearchProgressShow;
		static global::System.Delegate cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_;
		static global::System.Delegate cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_;
		static global::System.Delegate cb_onSearchWholeWordOptionSelected_Z;
		static global::System.Delegate cb_onShareOptionSelected;
		static global::System.Delegate cb_onShowAnnotationToolbarByShortcut_I;
		static global::System.Delegate cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
		static global::System.Delegate cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
		static global::System.Delegate cb_onSystemUiVisibilityChange_I;
		static global::System.Delegate cb_onTabDocumentLoaded_Ljava_lang_String_;
		static global::System.Delegate cb_onTabError_ILjava_lang_String_;
		static global::System.Delegate cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		static global::System.Delegate cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
		static global::System.Delegate cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_;
		static global::System.Delegate cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_;
		static global::System.Delegate cb_onTabSingleTapConfirmed;
		static global::System.Delegate cb_onTabThumbSliderStopTrackingTouch;
		static global::System.Delegate cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_;
		static global::System.Delegate cb_onThumbnailsEditAttemptWhileReadOnly;
		static global::System.Delegate cb_onThumbnailsViewDialogDismiss_IZ;
		static global::System.Delegate cb_onToggleReflow;
		static global::System.Delegate cb_onUndoRedoPopupClosed;
		static global::System.Delegate cb_onUpdateOptionsMenu;
		static global::System.Delegate cb_onUserBookmarkClick_I;
		static global::System.Delegate cb_onUserCropDialogDismiss_I;
		static global::System.Delegate cb_onUserCropMethodSelected_I;
		static global::System.Delegate cb_onUserCropSelectionDialogFragmentDismiss;
		static global::System.Delegate cb_onViewModeColorSelected_I;
		static global::System.Delegate cb_onViewModeOptionSelected;
		static global::System.Delegate cb_onViewModePickerDialogFragmentDismiss;
		static global::System.Delegate cb_onViewModeSelected_Ljava_lang_String_;
		/// <summary>
		/// This is the three-argument overload of onViewModeSelected, taking a String, a boolean
		/// and a boxed Integer. The one-argument String form uses the slot just above.
		/// </summary>
		static global::System.Delegate cb_onViewModeSelected_Ljava_lang_String_ZLjava_lang_Integer_;
		static global::System.Delegate cb_pauseFragment;
		static global::System.Delegate cb_readAndUnsetFileSystemChanged;
		static global::System.Delegate cb_redo;
		static global::System.Delegate cb_removeExtraTabs;
		/// <summary>
		/// setFragmentListeners and removeFragmentListeners are keyed by the same Fragment
		/// parameter type. That type is written in the suffix with its package path.
		/// </summary>
		static global::System.Delegate cb_removeFragmentListeners_Landroid_support_v4_app_Fragment_;
		static global::System.Delegate cb_removeHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_;
		static global::System.Delegate cb_removeTab_Ljava_lang_String_;
		static global::System.Delegate cb_removeTab_Ljava_lang_String_Ljava_lang_String_;
		static global::System.Delegate cb_requestDeleteCurrentPage;
		static global::System.Delegate cb_resetHideToolbarsTimer;
		static global::System.Delegate cb_resumeFragment;
		static global::System.Delegate cb_setCurrentTabByTag_Ljava_lang_String_;
		static global::System.Delegate cb_setFragmentListeners_Landroid_support_v4_app_Fragment_;
		static global::System.Delegate cb_setLongPressEnabled_Z;
		static global::System.Delegate cb_setOptionsMenuVisible_Z;
		static global::System.Delegate cb_setTabLayoutVisible_Z;
		static global::System.Delegate cb_setTabView_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		/// <summary>
		/// The ZZ suffix means two boolean parameters. setToolbarsVisible has both a Z and a ZZ
		/// overload, each with its own slot below.
		/// </summary>
		static global::System.Delegate cb_setThumbSliderVisibility_ZZ;
		static global::System.Delegate cb_setToolbarsVisible_Z;
		static global::System.Delegate cb_setToolbarsVisible_ZZ;
		static global::System.Delegate cb_setViewerOverlayUIVisible_Z;
		static global::System.Delegate cb_shortenTitle_Ljava_lang_String_;
		static global::System.Delegate cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		static global::System.Delegate cb_showExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_;
		static global::System.Delegate cb_showRotateDialog;
		static global::System.Delegate cb_showSystemStatusBar;
		static global::System.Delegate cb_showSystemUI;
		static global::System.Delegate cb_showTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
		static global::System.Delegate cb_showUI;
		static global::System.Delegate cb_stopHideToolbarsTimer;
		static global::System.Delegate cb_undo;
		static global::System.Delegate cb_updateCloseTabButtonVisibility_Z;
		static global::System.Delegate cb_updateColorMode;
		static global::System.Delegate cb_updateIconsInReflowMode;
		static global::System.Delegate cb_updateShareButtonVisibility_Z;
		/// <summary>
		/// Last of the callback slots. A new overridable Java method needs a slot named the same
		/// way, or its overloads can collide.
		/// </summary>
		static global::System.Delegate cb_updateToolbarDrawable;

		/// <summary>
		/// A WeakReference does not keep its target alive. Whatever it points at can be collected,
		/// so code reading it must allow for Target being null.
		/// </summary>
		global::System.WeakReference weak_implementor_AddHostListener;

		/// <summary>
		/// Wraps the Java field mAppBarLayout. The getter and setter call into Java on each access;
		/// nothing is cached in C#.
		/// </summary>
		[global::Android.Runtime.Register ("mAppBarLayout")]
		protected global::pdftron.PDF.Widget.AppBarLayout MAppBarLayout {
			// The string passed to GetObjectValue is the field name, a dot, and the JNI type
			// descriptor. Here the descriptor Lcom/pdftron/pdf/widget/AppBarLayout; selects the
			// field by both name and type.
			get {
				// GetObjectValue returns a local reference, and TransferLocalRef hands ownership
				// of it to GetObject, which disposes of it. Callers must not delete it again. A
				// null Java field gives a zero handle, which comes back as null.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AppBarLayout> (_members.InstanceFields.GetObjectValue ("mAppBarLayout.Lcom/pdftron/pdf/widget/AppBarLayout;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// Setting stores a reference to the given object in the Java field, replacing whatever
			// it held.
			set {
				// ToLocalJniHandle makes a new local reference for the value, and that reference
				// must be freed. A null value gives a zero handle, which writes null into the
				// field.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				// The try block makes sure the local reference is released even when SetValue
				// throws.
				try {
					// JniObjectReferenceType.Invalid marks the wrapper as not owning the handle,
					// so only the explicit DeleteLocalRef in the finally block frees it.
					_members.InstanceFields.SetValue ("mAppBarLayout.Lcom/pdftron/pdf/widget/AppBarLayout;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					// Local references are limited per JNI frame. Skipping this delete in a loop
					// of sets could use them up.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Primitive fields such as this boolean go through GetBooleanValue and SetValue directly.
		/// They pass by value, with no JNI references to create or free.
		/// </summary>
		[global::Android.Runtime.Register ("mAutoHideEnabled")]
		protected bool MAutoHideEnabled {
			get {
				// The descriptor Z after the dot selects a Java boolean field named
				// mAutoHideEnabled.
				return _members.InstanceFields.GetBooleanValue ("mAutoHideEnabled.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mAutoHideEnabled.Z", this, value);
			}
		}

		/// <summary>
		/// Same object-field pattern as MAppBarLayout, with descriptor
		/// Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;.
		/// </summary>
		[global::Android.Runtime.Register ("mBookmarksDialog")]
		protected global::pdftron.PDF.Dialog.BookmarksDialogFragment MBookmarksDialog {
			get {
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.BookmarksDialogFragment> (_members.InstanceFields.GetObjectValue ("mBookmarksDialog.Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mBookmarksDialog.Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The C# type is ixratra.PDF.Bookmark while the field descriptor names
		/// com/pdftron/pdf/Bookmark. The descriptor is what selects the Java field.
		/// </summary>
		[global::Android.Runtime.Register ("mCurrentBookmark")]
		protected global::ixratra.PDF.Bookmark MCurrentBookmark {
			get {
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (_members.InstanceFields.GetObjectValue ("mCurrentBookmark.Lcom/pdftron/pdf/Bookmark;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mCurrentBookmark.Lcom/pdftron/pdf/Bookmark;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The getter returns a wrapper over the AtomicBoolean held in the Java field. Changing its
		/// value through that wrapper is what Java code reading the field then sees. The setter
		/// instead replaces which AtomicBoolean the field holds.
		/// </summary>
		[global::Android.Runtime.Register ("mFileSystemChanged")]
		protected global::Java.Util.Concurrent.Atomic.AtomicBoolean MFileSystemChanged {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (_members.InstanceFields.GetObjectValue ("mFileSystemChanged.Ljava/util/concurrent/atomic/AtomicBoolean;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFileSystemChanged.Ljava/util/concurrent/atomic/AtomicBoolean;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same object-field pattern, holding a FrameLayout. Its descriptor is
		/// Landroid/widget/FrameLayout;.
		/// </summary>
		[global::Android.Runtime.Register ("mFragmentContainer")]
		protected global::Android.Widget.FrameLayout MFragmentContainer {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (_members.InstanceFields.GetObjectValue ("mFragmentContainer.Landroid/widget/FrameLayout;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFragmentContainer.Landroid/widget/FrameLayout;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean field read and written by value. Each get reflects the field's state at the
		/// moment of that call.
		/// </summary>
		[global::Android.Runtime.Register ("mFragmentPaused")]
		protected bool MFragmentPaused {
			get {
				return _members.InstanceFields.GetBooleanValue ("mFragmentPaused.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mFragmentPaused.Z", this, value);
			}
		}

		/// <summary>
		/// Holds an Android View. It follows the same get and set reference handling as
		/// MAppBarLayout.
		/// </summary>
		[global::Android.Runtime.Register ("mFragmentView")]
		protected global::Android.Views.View MFragmentView {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceFields.GetObjectValue ("mFragmentView.Landroid/view/View;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFragmentView.Landroid/view/View;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean field with descriptor Z. A flip such as x = !x through this property is a
		/// separate get and set, not one step.
		/// </summary>
		[global::Android.Runtime.Register ("mIsSearchMode")]
		protected bool MIsSearchMode {
			get {
				return _members.InstanceFields.GetBooleanValue ("mIsSearchMode.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsSearchMode.Z", this, value);
			}
		}

		[global::Android.Runtime.Register ("mLastSystemUIVisibility")]
		protected int MLastSystemUIVisibility {
			get {
				return _members.InstanceFields.GetInt32Value ("mLastSystemUIVisibility.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mLastSystemUIVisibility.I", this, value);
			}
		}

		/// <summary>
		/// The menu item properties all use descriptor Landroid/view/MenuItem; and are exposed as
		/// IMenuItem. Each one refers to whatever MenuItem the matching Java field holds, and is
		/// null when the field is unset.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuAnnotToolbar")]
		protected global::Android.Views.IMenuItem MMenuAnnotToolbar {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuAnnotToolbar.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuAnnotToolbar.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for the field mMenuCloseTab.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuCloseTab")]
		protected global::Android.Views.IMenuItem MMenuCloseTab {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuCloseTab.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuCloseTab.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for the field mMenuEditPages.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuEditPages")]
		protected global::Android.Views.IMenuItem MMenuEditPages {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuEditPages.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuEditPages.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for the field mMenuPrint.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuPrint")]
		protected global::Android.Views.IMenuItem MMenuPrint {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuPrint.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuPrint.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern for mMenuRedo. It is a separate field from mMenuUndo just
		/// below, and each is set on its own.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuRedo")]
		protected global::Android.Views.IMenuItem MMenuRedo {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuRedo.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuRedo.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for the field mMenuSearch.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuSearch")]
		protected global::Android.Views.IMenuItem MMenuSearch {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuSearch.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuSearch.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for the field mMenuShare.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuShare")]
		protected global::Android.Views.IMenuItem MMenuShare {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuShare.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuShare.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for the field mMenuUndo.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuUndo")]
		protected global::Android.Views.IMenuItem MMenuUndo {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuUndo.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuUndo.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same MenuItem field pattern, for mMenuViewMode, the last of the menu item fields.
		/// </summary>
		[global::Android.Runtime.Register ("mMenuViewMode")]
		protected global::Android.Views.IMenuItem MMenuViewMode {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (_members.InstanceFields.GetObjectValue ("mMenuViewMode.Landroid/view/MenuItem;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMenuViewMode.Landroid/view/MenuItem;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean field read and written by value through descriptor Z.
		/// </summary>
		[global::Android.Runtime.Register ("mMultiTabModeEnabled")]
		protected bool MMultiTabModeEnabled {
			get {
				return _members.InstanceFields.GetBooleanValue ("mMultiTabModeEnabled.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mMultiTabModeEnabled.Z", this, value);
			}
		}

		/// <summary>
		/// Boolean field with descriptor Z. Reading it does not consult any Bundle; it returns only
		/// what the Java field currently holds.
		/// </summary>
		[global::Android.Runtime.Register ("mQuitAppWhenDoneViewing")]
		protected bool MQuitAppWhenDoneViewing {
			get {
				return _members.InstanceFields.GetBooleanValue ("mQuitAppWhenDoneViewing.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mQuitAppWhenDoneViewing.Z", this, value);
			}
		}

		/// <summary>
		/// Object field whose descriptor names com/pdftron/pdf/controls/SearchResultsView. It is
		/// exposed as the global SearchResultsView type.
		/// </summary>
		[global::Android.Runtime.Register ("mSearchResultsView")]
		protected global::SearchResultsView MSearchResultsView {
			get {
				return global::Java.Lang.Object.GetObject<global::SearchResultsView> (_members.InstanceFields.GetObjectValue ("mSearchResultsView.Lcom/pdftron/pdf/controls/SearchResultsView;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mSearchResultsView.Lcom/pdftron/pdf/controls/SearchResultsView;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The property type is NativeSearchToolbar, while the descriptor
		/// Lcom/pdftron/pdf/controls/SearchToolbar; decides which Java field is read and written.
		/// </summary>
		[global::Android.Runtime.Register ("mSearchToolbar")]
		protected global::NativeSearchToolbar MSearchToolbar {
			get {
				return global::Java.Lang.Object.GetObject<global::NativeSearchToolbar> (_members.InstanceFields.GetObjectValue ("mSearchToolbar.Lcom/pdftron/pdf/controls/SearchToolbar;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mSearchToolbar.Lcom/pdftron/pdf/controls/SearchToolbar;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
