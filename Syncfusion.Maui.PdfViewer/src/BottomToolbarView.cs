/*
 * Builds the mobile bottom annotation toolbar of SfPdfViewer. It places eight icon buttons, taken
 * from the constructor's dictionary, as trailing items of a scrollable toolbar and mirrors each
 * one into a ToolbarItemCollection. A tap on an icon switches the viewer's AnnotationMode and
 * lazily creates, registers and shows the matching secondary toolbar or dialog. Touch, long-press,
 * scroll and size events drive the pressed highlight, localized tooltips and the icon spacing. The
 * scroll offset recorded from ScrollChanged feeds the tooltip placement. DisposeItem detaches
 * every handler and drops the item views, collections and viewer reference.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Media;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using Aspect = Microsoft.Maui.Aspect;
using Colors = Microsoft.Maui.Graphics.Colors;
using GridLength = Microsoft.Maui.GridLength;
using Rect = Microsoft.Maui.Graphics.Rect;
using RoundRectangle = Microsoft.Maui.Controls.Shapes.RoundRectangle;
using Thickness = Microsoft.Maui.Thickness;
using View = Microsoft.Maui.Controls.View;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.PdfViewer
{
	/// <summary>
	/// Represents the  bottom toolbar.
	/// </summary>
	internal class BottomToolbarView : Toolbar
	{		
		/// <summary>
		/// Represents the SfPdfViewer instance.
		/// </summary>
		SfPdfViewer pdfViewer;

		/// <summary>
		/// Represents the item's icon view.
		/// </summary>
		View iconView;

		/// <summary>
		/// Represents the scrollable state of the toolbar.
		/// </summary>
		bool isScrollable;

		/// <summary>
		/// Last horizontal scroll offset reported by ScrollChanged. ShowTooltip subtracts it from,
		/// or in right-to-left layout combines it with, an icon's layout X to get its on-screen X.
		/// </summary>
		double scrollX;

		/// <summary>
		/// Initializes a new instance of the <see cref="BottomToolbarView"/> class.
		/// </summary>
		internal BottomToolbarView(SfPdfViewer pdfviewer)
		{
			this.Name = "BottomToolbar";
			
			this.pdfViewer = pdfviewer;

			// The item collections are created before AddItems runs. AddItems uses
			// null-conditional adds, so without these collections the icons would be silently
			// skipped.
			if (this.ScrollableToolbar is not null)
			{
				this.ScrollableToolbar.LeadingItems = new ObservableCollection<SfToolbarItem>();
				this.ScrollableToolbar.TrailingItems = new ObservableCollection<SfToolbarItem>();
			}

			// Each icon is registered both as an SfToolbarItem in TrailingItems and as a
			// ToolbarItem in this collection, and both wrap the same view instance.
			this.Items = new ToolbarItemCollection(this);
			// Keys are the item names that BottomToolbar_Tapped and ShowTooltip compare against.
			// Values are the icon-font glyph names passed to ToolbarButtonIcon.
			Dictionary<string, string> toolbarIconItems = new()
			{
				{ ToolbarConstants.TextMarkup, ToolbarMaterialFontName.TextMarkup },
				{ ToolbarConstants.FreeText, ToolbarMaterialFontName.FreeText },
				{ ToolbarConstants.Ink, ToolbarMaterialFontName.Ink },
				{ ToolbarConstants.Eraser, ToolbarMaterialFontName.Eraser },
				{ ToolbarConstants.Shape, ToolbarMaterialFontName.Shape },
				{ ToolbarConstants.Stamp, ToolbarMaterialFontName.Stamp },
				{ ToolbarConstants.Signature, ToolbarMaterialFontName.Signature },
				{ ToolbarConstants.StickyNote, ToolbarMaterialFontName.Notes },
			};
			// Runs after the collections exist and before the handlers are attached, so building
			// the items raises none of this class's handlers.
			AddItems(toolbarIconItems);

			// Handlers are attached only when the toolbar exists, and DisposeItem detaches these
			// same five.
			if (this.ScrollableToolbar is not null)
			{
				this.ScrollableToolbar.Background = this.pdfViewer.MobileToolbarBackgroundColor;
				this.ScrollableToolbar.Tapped += BottomToolbar_Tapped;
				this.ScrollableToolbar.Touch += BottomToolbar_Touch;
				this.ScrollableToolbar.LongPressed += BottomToolbar_LongPressed;
				this.ScrollableToolbar.ScrollChanged += ScrollableToolbar_ScrollChanged;
				this.ScrollableToolbar.SizeChanged += ScrollableToolbar_SizeChanged;
			}

			// Every icon starts disabled; EnableBottomToolbarIcons is the counterpart that turns
			// them on.
			this.DisableBottomToolbarIcons();
		}

		/// <summary>
		/// Handles the size change of the scrollable toolbar.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScrollableToolbar_SizeChanged(object sender, EventArgs e)
		{
			// Splits the free width evenly around the icons while they fit, and falls back to
			// fixed margins when the content is wider than the viewer.
			if (this.pdfViewer != null && this.pdfViewer.ToolbarGridView != null && this.ScrollableToolbar != null)
			{
				// Measured content width of the laid-out items, including their current margins.
				// It stays 0 when there is no layout, which always selects the computed spacing.
				double contentWidth = 0;
				if (this.ScrollableToolbar.ToolbarLayout != null)
				{
					contentWidth = this.ScrollableToolbar.ToolbarLayout.GetContentSize().Width;
				}

				// Total icon width, counting IconSize once per trailing item that has a view.
				double buttonsWidth = 0;

				if (this.ScrollableToolbar.TrailingItems != null)
				{
					foreach (var item in this.ScrollableToolbar.TrailingItems)
					{
						if (item.View != null)
						{
							buttonsWidth = buttonsWidth + ToolbarConstants.IconSize;
						}
					}
				}

				// Default spacing, used only when there are no trailing items to divide by.
				double spaceBetweenButtons = 12;

				if (this.ScrollableToolbar.TrailingItems != null && this.ScrollableToolbar.TrailingItems.Count > 0)
				{
					// Half of each item's share of the free width, because it is applied as both
					// the left and right margin. For example, a viewer 400 wide with 8 items and
					// 240 of icon width gives (400 - 240) / 8 / 2 = 10 on each side.
					spaceBetweenButtons = (this.pdfViewer.Width - buttonsWidth) / this.ScrollableToolbar.TrailingItems.Count / 2;
				}

				if (this.ScrollableToolbar.TrailingItems != null)
				{
					foreach (var item in this.ScrollableToolbar.TrailingItems)
					{
						if (item.View == null)
							continue;
						// When the content is wider than the viewer, fixed margins are used and
						// the toolbar scrolls to show the rest. The computed spacing is used when
						// everything fits.
						if (contentWidth > this.pdfViewer.Width)
						{
							// Same margins that AddItems gives each icon when it is created.
							item.View.Margin = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? new Thickness(40.0, 12.0, 40.0, 12.0) : new Thickness(12.0);
						}
						else
						{
							// Only the horizontal margins change; the top and bottom margins are
							// kept as they were.
							item.View.Margin = new Thickness(spaceBetweenButtons, item.View.Margin.Top, spaceBetweenButtons, item.View.Margin.Bottom);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the scrollable toolbar scroll changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ScrollableToolbar_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Stored so a later long-press tooltip can convert the icon's layout position into a
			// screen position.
			scrollX = e.ScrollX;
			// Any non-negative offset, including 0, marks the toolbar as scrollable for
			// ShowTooltip.
			isScrollable = e.ScrollX >= 0;
		}

		/// <summary>
		/// Disposes all the toolbar resources.
		/// </summary>
		internal void DisposeItem()
		{
			// Handlers are detached first, so no tap, touch or size callback runs against the
			// half-cleared state below.
			if (this.ScrollableToolbar != null)
			{
				this.ScrollableToolbar.Tapped -= BottomToolbar_Tapped;
				this.ScrollableToolbar.Touch -= BottomToolbar_Touch;
				this.ScrollableToolbar.LongPressed -= BottomToolbar_LongPressed;
				this.ScrollableToolbar.ScrollChanged -= ScrollableToolbar_ScrollChanged;
				this.ScrollableToolbar.SizeChanged -= ScrollableToolbar_SizeChanged;
			}

			// Each item's view is detached before the collections are cleared, so the views are no
			// longer referenced through these items. The same pattern repeats for the fixed and
			// overlay toolbars.
			if (this.ScrollableToolbar?.TrailingItems != null && this.ScrollableToolbar.LeadingItems != null && this.ScrollableToolbar.Items != null)
			{
				for (int i = 0; i < this.ScrollableToolbar.TrailingItems.Count; i++)
				{
					var toolbarItem = this.ScrollableToolbar.TrailingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}

				for (int i = 0; i < this.ScrollableToolbar.LeadingItems.Count; i++)
				{
					var toolbarItem = this.ScrollableToolbar.LeadingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}

				for (int i = 0; i < this.ScrollableToolbar.Items.Count; i++)
				{
					var toolbarItem = this.ScrollableToolbar.Items[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}
			}

			// The collections are emptied and then the properties are set to null. The null checks
			// around the property resets keep these steps from failing when a collection was never
			// created.
			this.ScrollableToolbar?.Items?.Clear();
			this.ScrollableToolbar?.TrailingItems?.Clear();
			this.ScrollableToolbar?.LeadingItems?.Clear();
			if (this.ScrollableToolbar?.Items != null)
			{
				this.ScrollableToolbar.Items = null;
			}

			if (this.ScrollableToolbar?.TrailingItems != null)
			{
				this.ScrollableToolbar.TrailingItems = null;
			}

			if (this.ScrollableToolbar?.LeadingItems != null)
			{
				this.ScrollableToolbar.LeadingItems = null;
			}
			
			// The scrollable toolbar is disposed, emptied and disconnected from its platform
			// handler before the reference is dropped.
			this.ScrollableToolbar?.Dispose();
			this.ScrollableToolbar?.Children.Clear();
			this.ScrollableToolbar?.Clear();
			this.ScrollableToolbar?.Handler?.DisconnectHandler();
			if (this.ScrollableToolbar != null) this.ScrollableToolbar.Handler = null;
			this.ScrollableToolbar = null;

			// The fixed toolbar is cleaned up like the scrollable one, but it is not disposed and
			// its handler is not disconnected.
			if (this.FixedToolbar?.TrailingItems != null && this.FixedToolbar.LeadingItems != null && this.FixedToolbar.Items != null)
			{
				for (int i = 0; i < this.FixedToolbar.TrailingItems.Count; i++)
				{
					var toolbarItem = this.FixedToolbar.TrailingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}

				for (int i = 0; i < this.FixedToolbar.LeadingItems.Count; i++)
				{
					var toolbarItem = this.FixedToolbar.LeadingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}

				for (int i = 0; i < this.FixedToolbar.Items.Count; i++)
				{
					var toolbarItem = this.FixedToolbar.Items[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}
			}

			this.FixedToolbar?.Items?.Clear();
			this.FixedToolbar?.TrailingItems?.Clear();
			this.FixedToolbar?.LeadingItems?.Clear();
			this.FixedToolbar?.Clear();
			this.FixedToolbar = null;

			if (this.OverlayToolbar?.TrailingItems != null && this.OverlayToolbar.LeadingItems != null && this.OverlayToolbar.Items != null)
			{
				for (int i = 0; i < this.OverlayToolbar.TrailingItems.Count; i++)
				{
					var toolbarItem = this.OverlayToolbar.TrailingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}

				for (int i = 0; i < this.OverlayToolbar.LeadingItems.Count; i++)
				{
					var toolbarItem = this.OverlayToolbar.LeadingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}

				for (int i = 0; i < this.OverlayToolbar.Items.Count; i++)
				{
					var toolbarItem = this.OverlayToolbar.Items[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View = null;
						toolbarItem = null;
					}
				}
			}

			this.OverlayToolbar?.Items?.Clear();
			this.OverlayToolbar?.TrailingItems?.Clear();
			this.OverlayToolbar?.LeadingItems?.Clear();
			this.OverlayToolbar?.Clear();
			this.OverlayToolbar = null;

			// Clearing iconView drops the reference to the last pressed icon, which
			// BottomToolbar_Touch would otherwise recolor.
			this.FixedToolbarView = null;
			this.iconView = null;

			// The loop re-reads the count after each removal, and the Clear below then empties
			// whatever is left in the collection.
			for (int i = 0; i < this.Items?.toolbarItems.Count; i++)
			{
				var item = this.Items?.toolbarItems[i];
				this.Items?.toolbarItems.Remove(item);
			}

			this.Items?.toolbarItems.Clear();

			this.Items = null;
			this.Name = null;
			// After this, BottomToolbar_Tapped returns early, and the other paths use
			// null-conditional access on pdfViewer.
			this.pdfViewer = null;
		}


		/// <summary>
		/// Adds the item to toolbar.
		/// </summary>
		internal void AddItems(Dictionary<string, string> ToolbarIconsItems)
		{
			// Each entry becomes one icon. The key becomes the item Name and the value becomes the
			// icon glyph.
			foreach (KeyValuePair<string, string> toolbarIcon in ToolbarIconsItems)
			{
				ToolbarButtonIcon toolbarButtonIcon = new ToolbarButtonIcon(toolbarIcon.Value);
				// Tablets get wider horizontal padding (40 left and right, 12 top and bottom) than
				// phones (12 on every side). ScrollableToolbar_SizeChanged later replaces the
				// horizontal part when all icons fit.
				toolbarButtonIcon.Margin = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? new Thickness(40.0, 12.0, 40.0, 12.0) : new Thickness(12.0);
				// The item is added only when the scrollable toolbar and its TrailingItems exist.
				this.ScrollableToolbar?.TrailingItems?.Add(new SfToolbarItem() { View = toolbarButtonIcon, Name = toolbarIcon.Key });
				// The wrapper shares toolbarButtonIcon with the SfToolbarItem above, so enabling
				// or disabling one view affects both entries.
				ToolbarItem toolbarItem = new ToolbarItem(toolbarButtonIcon, toolbarIcon.Key);
				Items?.AddExistingItem(toolbarItem);
			}
		}

		/// <summary>
		/// Method to disable the BottomToolbarItem.
		/// </summary>
		public void DisableBottomToolbarIcons()
		{
			// Only trailing items are affected, which is where AddItems places every
			// bottom-toolbar icon. Items without a view are skipped.
			if (ScrollableToolbar?.TrailingItems != null)
			{
				for (int i = 0; i < this.ScrollableToolbar.TrailingItems.Count; i++)
				{
					var toolbarItem = this.ScrollableToolbar.TrailingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View.IsEnabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Method to enable the BottomToolbarItem.
		/// </summary>
		public void EnableBottomToolbarIcons()
		{
			if (ScrollableToolbar?.TrailingItems != null)
			{
				for (int i = 0; i < this.ScrollableToolbar.TrailingItems.Count; i++)
				{
					var toolbarItem = this.ScrollableToolbar.TrailingItems[i];
					if (toolbarItem != null && toolbarItem.View != null)
					{
						toolbarItem.View.IsEnabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Handles the long press of a toolbar item.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BottomToolbar_LongPressed(object sender, ToolbarLongPressEventArgs e)
		{
			// Items without a view have nothing to anchor a tooltip to, so they are ignored.
			if (e.ToolbarItem?.View == null)
				return;
			this.ShowTooltip(e.ToolbarItem, e.ToolbarItem.Name);
		}

		/// <summary>
		/// Shows the tooltip for a specified toolbar item.
		/// </summary>
		/// <param name="toolbarItem"></param>
		/// <param name="name"></param>
		void ShowTooltip(SfToolbarItem toolbarItem, string name)
		{
			View? toolTipView = null;

			if (toolbarItem.View is not null)
			{
				toolTipView = toolbarItem.View;
			}

			// Four item names are replaced by a different resource key before localization; any
			// other name is looked up as it is.
			if (name == ToolbarConstants.Shape)
			{
				name = ToolbarConstants.Shapes;
			}
			else if (name == ToolbarConstants.Stamp)
			{
				name = ToolbarConstants.Stamps;
			}
			else if (name == ToolbarConstants.Eraser)
			{
				name = ToolbarConstants.InkEraser;
			}
			else if (name == ToolbarConstants.TextMarkup)
			{
				name= ToolbarConstants.TextMarkups;
			}

			double toolTipViewX = 0;
			double toolTipViewY = 0;
			double contentWidth = 0;
			if (this.ScrollableToolbar != null && this.ScrollableToolbar.ToolbarLayout != null)
			{
				contentWidth = this.ScrollableToolbar.ToolbarLayout.GetContentSize().Width;
			}

			if (this.pdfViewer != null && this.pdfViewer.BottomToolbarGridViewMobile != null && toolTipView != null)
			{
				// The tooltip's Y is the top edge of the bottom toolbar grid, measured from the
				// viewer's top. For example, a viewer 800 high with a 64-high grid gives 736.
				toolTipViewY = this.pdfViewer.Height - this.pdfViewer.BottomToolbarGridViewMobile.Height;
				toolTipViewX = toolTipView.X;
			}

			// When no localized text exists for the key, the key itself is shown as the tooltip
			// text.
			string tooltipText = SfPdfViewerResources.GetLocalizedString(name);

			if (string.IsNullOrEmpty(tooltipText))
			{
				tooltipText = name;
			}

			var isHorizontal = ScrollableToolbar?.Orientation == ToolbarOrientation.Horizontal;

			TooltipPosition tooltipPosition;
			Rect screenRect;

			if (toolTipView is View item)
			{
				screenRect = new Rect()
				{
					X = toolTipViewX,
					Y = toolTipViewY,
					Width = item.Width,
					Height = item.Height
				};

				// In right-to-left layout the X measured from the left is mirrored to a distance
				// from the right edge, and the scroll offset is applied in that mirrored frame.
				if (pdfViewer != null && pdfViewer.FlowDirection == FlowDirection.RightToLeft)
				{
					// The field scrollX is reused as a scratch value for the adjusted offset and
					// restored afterwards, so the recorded offset survives this call.
					double scrollX1 = scrollX;
					if (isScrollable)
					{
						// Content width minus viewer width is the largest possible scroll offset.
						// An offset of 0 is taken as that maximum, and any other offset is
						// measured back from it.
						contentWidth -= pdfViewer.Width;
						if (scrollX == 0)
							scrollX = contentWidth;
						else
							scrollX = contentWidth - scrollX;
						// Example: viewer 400, item X 100, width 40, content 600 and a stored
						// offset of 50. The maximum offset is 600 - 400 = 200, the adjusted offset
						// is 200 - 50 = 150, and the screen X is 400 - 140 + 150 = 410.
						screenRect.X = pdfViewer.Width - (screenRect.X + screenRect.Width) + scrollX;
						scrollX = scrollX1;
					}
					else
					{
						// Without scrolling the X is only mirrored. For example, 400 - (100 + 40)
						// = 260.
						screenRect.X = pdfViewer.Width - (screenRect.X + screenRect.Width);
					}
				}
				else
				{
					if (isScrollable)
					{
						// In left-to-right layout the scrolled distance is subtracted. For
						// example, an item at X 300 scrolled by 120 appears at 180.
						screenRect.X -= scrollX;
					}
				}

				// The tooltip opens above the icon on a horizontal toolbar and to the left of it
				// otherwise.
				tooltipPosition = isHorizontal ? TooltipPosition.Top : TooltipPosition.Left;

				this.pdfViewer?.ShowToolTip(tooltipText, screenRect, tooltipPosition);
			}
		}

		/// <summary>
		/// Handles the bottom toolbar touch.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BottomToolbar_Touch(object sender, ToolbarTouchEventArgs e)
		{
			// The previously touched icon is reset first, so at most one icon shows the pressed
			// color at a time.
			if (iconView != null)
			{
				iconView.BackgroundColor = Colors.Transparent;
			}

			// A null event or an item without a view clears the tracked icon.
			this.iconView = e == null || e.ToolbarItem?.View == null ? null : e.ToolbarItem?.View;

			// Only the Pressed action colors the icon. Every other pointer action on a tracked
			// icon leaves it transparent.
			if (this.iconView != null && e != null && e.PointerAction == PointerActions.Pressed)
			{
				iconView.BackgroundColor = pdfViewer?.MobileToolbarIconIsPressedColor;
			}
			else if (this.iconView != null)
			{
				iconView.BackgroundColor = Colors.Transparent;
			}
		}

		/// <summary>
		/// Handles the bottom toolbar tapped event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void BottomToolbar_Tapped(object sender, ToolbarTappedEventArgs e)
		{
			// Item names are the dictionary keys from the constructor. A tap that carries no name,
			// or arrives after DisposeItem has cleared pdfViewer, does nothing.
			string? selectedItem = e.NewToolbarItem?.Name;

			if (selectedItem == null || pdfViewer == null)
			{
				return;
			}

			// The view's accessibility is set to the item name when it is tapped.
			if (e?.NewToolbarItem?.View != null)
			{
				e.NewToolbarItem.View.SetAccessibility(selectedItem);
			}

			// Most branches share one pattern. They create the secondary toolbar on first use and
			// add it to Toolbars once, set AnnotationMode, render that toolbar, and hide the
			// more-options, page-settings, zoom-mode and search views.
			if (selectedItem.Equals(ToolbarConstants.TextMarkup))
			{
				this.pdfViewer.CloseSignatureDialog();
				// Text markup closes the signature dialog first and sets AnnotationMode to None
				// rather than to a markup mode.
				if (this.pdfViewer.TextMarkupToolbarViewMobile == null)
				{
					this.pdfViewer.TextMarkupToolbarViewMobile = new TextMarkupToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.TextMarkupToolbarViewMobile);
				}
				
				this.pdfViewer.AnnotationMode = AnnotationMode.None;
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				this.pdfViewer.RenderToolbarView(this.pdfViewer.TextMarkupToolbarViewMobile, true);
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.ZoomModeViewMobile != null) this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}
			else if (selectedItem.Equals(ToolbarConstants.FreeText))
			{
				if (this.pdfViewer.FreeTextEditToolbarViewMobile == null)
				{
					this.pdfViewer.FreeTextEditToolbarViewMobile = new FreeTextSecondaryAnnotationToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.FreeTextEditToolbarViewMobile);
				}
				
				this.pdfViewer.AnnotationMode = AnnotationMode.FreeText;
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				this.pdfViewer.RenderToolbarView(this.pdfViewer.FreeTextEditToolbarViewMobile, true);
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.ZoomModeViewMobile != null) this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}
			else if (selectedItem.Equals(ToolbarConstants.Ink))
			{
				if (this.pdfViewer.InkEditToolbarViewMobile == null)
				{
					this.pdfViewer.InkEditToolbarViewMobile = new InkSecondaryAnnotationToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.InkEditToolbarViewMobile);
				}
				
				this.pdfViewer.AnnotationMode = AnnotationMode.Ink;
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				this.pdfViewer.RenderToolbarView(this.pdfViewer.InkEditToolbarViewMobile, true);
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.ZoomModeViewMobile != null) this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}
			else if (selectedItem.Equals(ToolbarConstants.Eraser))
			{
				if (this.pdfViewer.EraserEditToolbarViewMobile == null)
				{
					this.pdfViewer.EraserEditToolbarViewMobile = new EraserSecondaryAnnotationToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.EraserEditToolbarViewMobile);
				}
				
				this.pdfViewer.AnnotationMode = AnnotationMode.InkEraser;
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				this.pdfViewer.RenderToolbarView(this.pdfViewer.EraserEditToolbarViewMobile, true);
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}
			else if (selectedItem.Equals(ToolbarConstants.Shape))
			{
				// Like text markup, shapes close the signature dialog and set AnnotationMode to
				// None when the shape toolbar is shown.
				this.pdfViewer.CloseSignatureDialog();
				if (this.pdfViewer.ShapeAnnotationsToolbarViewMobile == null)
				{
					this.pdfViewer.ShapeAnnotationsToolbarViewMobile = new ShapeAnnotationsToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.ShapeAnnotationsToolbarViewMobile);
				}
				
				this.pdfViewer.AnnotationMode = AnnotationMode.None;
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				this.pdfViewer.RenderToolbarView(this.pdfViewer.ShapeAnnotationsToolbarViewMobile, true);
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.ZoomModeViewMobile != null) this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}
			else if (selectedItem.Equals(ToolbarConstants.Stamp))
			{
				this.pdfViewer.CloseSignatureDialog();
				if (this.pdfViewer.StampEditToolbarViewMobile == null)
				{
					this.pdfViewer.StampEditToolbarViewMobile = new StampSecondaryAnnotationToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.StampEditToolbarViewMobile);
				}
				
				// The stamp dialog is created once, spans three grid rows, is flagged as added and
				// starts hidden. The toggle below then makes it visible on this same first tap.
				if (this.pdfViewer.StampViewDialogMobile == null)
				{
					this.pdfViewer.StampViewDialogMobile = new StampViewDialog(this.pdfViewer);
					this.pdfViewer.StampViewDialogMobile.IsAddedInView = true;
					Grid.SetRowSpan(this.pdfViewer.StampViewDialogMobile, 3);
					this.pdfViewer.ToolbarGridView?.Children.Add(this.pdfViewer.StampViewDialogMobile);
					this.pdfViewer.StampViewDialogMobile.IsVisible = false;
				}

				// Tablets use CustomStampDialog and phones use CustomStampDialogMobile. Each is
				// created and subscribed to OnCustomStampCreated only once, so the handler is not
				// attached twice.
				if (DeviceInfo.Current.Idiom == DeviceIdiom.Tablet)
				{
					if (this.pdfViewer.CustomStampViewDialog == null)
					{
						this.pdfViewer.CustomStampViewDialog = new CustomStampDialog(this.pdfViewer);
						this.pdfViewer.CustomStampViewDialog.CustomStampCreated += OnCustomStampCreated;
					}
				}
				else
				{
					if (this.pdfViewer.CustomStampViewDialogMobile == null)
					{
						this.pdfViewer.CustomStampViewDialogMobile = new CustomStampDialogMobile(this.pdfViewer);
						this.pdfViewer.CustomStampViewDialogMobile.CustomStampCreated += OnCustomStampCreated;
					}
				}

				// This branch runs only when IsAddedInView is false. Creation above sets the flag
				// to true, so on the usual path the else branch toggles the dialog.
				if (!this.pdfViewer.StampViewDialogMobile.IsAddedInView)
				{
					this.pdfViewer.AnnotationMode = AnnotationMode.Stamp;
					this.pdfViewer.StampViewDialogMobile.IsAddedInView = true;
				}
				else
				{
					// Each tap flips the dialog's visibility. The mode is Stamp while the dialog
					// is shown and None once it is hidden again, so the first tap shows it and the
					// second hides it.
					this.pdfViewer.StampViewDialogMobile.IsVisible = !this.pdfViewer.StampViewDialogMobile.IsVisible;
					this.pdfViewer.AnnotationMode = this.pdfViewer.StampViewDialogMobile.IsVisible ? AnnotationMode.Stamp : AnnotationMode.None;
				}
			}
			else if (selectedItem.Equals(ToolbarConstants.StickyNote))
			{
				if (this.pdfViewer.StickyNoteEditToolbarViewMobile == null)
				{
					this.pdfViewer.StickyNoteEditToolbarViewMobile = new StickyNoteSecondaryAnnotationToolbarView(this.pdfViewer);
					this.pdfViewer.Toolbars?.Add(this.pdfViewer.StickyNoteEditToolbarViewMobile);
				}
				
				this.pdfViewer.AnnotationMode = AnnotationMode.StickyNote;
				this.pdfViewer.ShowToast(SfPdfViewerResources.GetLocalizedString("AddStickyNoteToastMessage"), LayoutOptions.Center);
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				this.pdfViewer.RenderToolbarView(this.pdfViewer.StickyNoteEditToolbarViewMobile, true);
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.ZoomModeViewMobile != null) this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}

			// Signature is checked in its own if statement rather than in the else-if chain.
			// Because item names differ, it still runs only for the signature icon.
			if (selectedItem.Equals(ToolbarConstants.Signature))
			{
				// The stamp dialog is hidden before the signature view is toggled, so the two do
				// not show together.
				this.pdfViewer.AnnotationMode = AnnotationMode.None;
				if (this.pdfViewer.StampViewDialogMobile != null) this.pdfViewer.StampViewDialogMobile.IsVisible = false;
				this.pdfViewer.ToggleSignatureViewVisibility();
				if (this.pdfViewer.MoreOptionToolbarLayoutViewMobile != null) this.pdfViewer.MoreOptionToolbarLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.PageSettingsLayoutViewMobile != null) this.pdfViewer.PageSettingsLayoutViewMobile.IsVisible = false;
				if (this.pdfViewer.ZoomModeViewMobile != null) this.pdfViewer.ZoomModeViewMobile.IsVisible = false;
				if (this.pdfViewer.SearchToolbarViewMobile != null && this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar != null) this.pdfViewer.SearchToolbarViewMobile.ScrollableToolbar.IsVisible = false;
			}
		}

		/// <summary>
		/// Handles the creation of custom stamp created.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		async void OnCustomStampCreated(object sender, CustomStampEventArgs e)
		{
			// A missing label falls back to an empty Label, so the stamp's text and text color
			// come from a default label.
			Label customStampLabel = e?.CustomStampLabel ?? new Label();
			var streamFromStampView = new MemoryStream();
			StampImage stampImage = new StampImage();
			RoundRectangle borderStroke = new RoundRectangle();
			// A zero corner radius gives the stamp view a square border before it is captured.
			borderStroke.CornerRadius = 0;

			if (e?.StampView != null)
			{
				e.StampView.StrokeShape = borderStroke;
			}
			
			// Nothing is created when there is no stamp view or the capture returns null, and the
			// custom stamp dialog stays visible.
			if (e != null && e.StampView != null)
			{
				var screenshot = await e.StampView.CaptureAsync();
				if (screenshot != null)
				{
					await screenshot.CopyToAsync(streamFromStampView);
					// The stream is rewound so readers of ImageStream start at the first captured
					// byte.
					streamFromStampView.Position = 0;
					stampImage.ImageStream = streamFromStampView;
					// A second stream is opened for StampImageStream. The image source gets a
					// fresh copy of the captured bytes on every call.
					var stream = await screenshot.OpenReadAsync();

					var streamFromScreenshot = stream;
					stampImage.Source = ImageSource.FromStream(() => new MemoryStream(streamFromStampView.ToArray()));
					stampImage.HeightRequest = 50;
					stampImage.Aspect = Aspect.AspectFit;
					stampImage.Margin = new Thickness(5);

					if (this.pdfViewer != null)
					{
						// The new stamp has a fixed border height of 36, uses the label's text
						// color for its border, and takes its width and background from the
						// captured stamp view.
						this.pdfViewer.CreatedCustomStamp = new StandardStamps()
						{
							BorderBackground = e?.StampView?.BackgroundColor,
							LabelText = customStampLabel.Text,
							LabelTextColor = customStampLabel.TextColor,
							BorderHeight = 36,
							BorderColor = customStampLabel.TextColor,
							BorderWidth = e?.StampView?.Width,
							StampImageStream = streamFromScreenshot
						};

						// The same stamp object is added to the stamp dialog's list and to the
						// custom stamp list view, and both are flagged as holding a custom stamp.
						this.pdfViewer.StampViewDialogMobile?.StampsData?.CustomStampItems?.Add(this.pdfViewer.CreatedCustomStamp);
						if (this.pdfViewer.StampViewDialogMobile != null) this.pdfViewer.StampViewDialogMobile.CustomStamp = true;
						this.pdfViewer.CustomStampListView?.StampsData?.CustomStampItems?.Add(this.pdfViewer.CreatedCustomStamp);
						if (this.pdfViewer.CustomStampListView != null) this.pdfViewer.CustomStampListView.CustomStamp = true;
						
						// When the sender is the dialog's view, the viewer is notified that the
						// modal is disappearing and the dialog is hidden.
						if (sender is View customStampView)
						{
							this.pdfViewer.OnCustomStampModalViewDisappearing(EventArgs.Empty);
							customStampView.IsVisible = false;
						}

						// Stamp mode is set last, after the new stamp is registered.
						this.pdfViewer.AnnotationMode = AnnotationMode.Stamp;
					}
				}
			}
		}


		/// <summary>
		/// Toggles the visibility of the bottom toolbar. Makes the bottom toolbar visible or invisible.
		/// </summary>
		/// <param name="isVisible"></param>
		internal override void ChangeVisibility(bool isVisible)
		{
			// Visibility is applied to the scrollable toolbar, and grid row 2 of ToolbarGridView
			// is sized to match. ToolbarGridView must define at least three rows.
			if (this.ScrollableToolbar != null)
				this.ScrollableToolbar.IsVisible = isVisible;
			if (this.pdfViewer?.ToolbarGridView != null)
			{
				if (!isVisible)
				{
					// Hiding both removes the toolbar from the grid and collapses its row to 0.
					this.pdfViewer.ToolbarGridView.Children.Remove(this.ScrollableToolbar);
					this.pdfViewer.ToolbarGridView.RowDefinitions[2].Height = new GridLength(0);
				}
				else
				{
					// Showing only restores the row to 64; the toolbar is not added back to the
					// grid here.
					this.pdfViewer.ToolbarGridView.RowDefinitions[2].Height = new GridLength(64);
				}
			}
		}

		/// <summary>
		/// Method to add a toolbar item to a specific index. Index are calculate based on the toolbar items.
		/// </summary>
		/// <param name="toolbarItem"></param>
		/// <param name="i"></param>
		internal override void AddItemInToolbar(ToolbarItem toolbarItem, int i)
		{
			// A negative index appends the item after all existing trailing items.
			if (i < 0)
			{
				this.ScrollableToolbar?.TrailingItems?.Add(new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
				return;
			}
			// The index runs across leading items, then Items, then trailing items. For example,
			// with 2 leading, 3 middle and 8 trailing items, i = 1 goes to leading[1], i = 3 to
			// Items[1] and i = 6 to trailing[1].
			if (ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count > i)
			{
				this.ScrollableToolbar?.LeadingItems?.Insert(i, new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
			}
			else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && this.ScrollableToolbar.LeadingItems.Count + this.ScrollableToolbar.Items.Count > i)
			{
				// In this branch i is at least the leading count, so the difference is the
				// position within Items and Math.Abs leaves it unchanged.
				this.ScrollableToolbar?.Items?.Insert(Math.Abs(i - this.ScrollableToolbar.LeadingItems.Count), new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
			}
			else if (ScrollableToolbar?.Items != null && ScrollableToolbar?.LeadingItems != null && ScrollableToolbar?.TrailingItems != null)
			{
				// An index past the combined end gives a trailing position beyond
				// TrailingItems.Count, and Insert then throws ArgumentOutOfRangeException.
				this.ScrollableToolbar.TrailingItems.Insert(Math.Abs(i - this.ScrollableToolbar.LeadingItems.Count - this.ScrollableToolbar.Items.Count), new SfToolbarItem() { View = toolbarItem.View, Name = toolbarItem.Name });
			}
		}

	}
}
