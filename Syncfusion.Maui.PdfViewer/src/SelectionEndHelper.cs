using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Class that used to draw the text selection end points and manipulating the text selection.
    /// </summary>
    internal class SelectionEndHelper
    {
        #region Internal Fields

        /// <summary>
        /// The start handle's path outline is drawn so that the bubble's square corner sits at the
        /// top-right, which is why its AnchorX is set to 1.
        /// </summary>
        internal Microsoft.Maui.Controls.Shapes.Path StartSelectionBubble;

        internal Microsoft.Maui.Controls.Shapes.Path EndSelectionBubble;

        #endregion

        #region Internal Properties

        internal bool IsSelectionBubblesAdded
        {
            get;
            set;
        }

        internal Microsoft.Maui.Controls.Shapes.Path? SelectedEnd 
        { 
            get
            {
                return selectedEnd;
            }
            set
            {
                selectedEnd = value;
            }  
        }

        /// <summary>
        /// This is the size in pixels of each handle's square. Handle bounds use this size and not
        /// the text rectangle's size.
        /// </summary>
        internal double PathSize { get; } = 17;

        internal double Rotation { get; private set; } = 0;

        #endregion

        #region Private Fields

        private Microsoft.Maui.Controls.Shapes.Path? selectedEnd;
        private TextInfoManager? textInfoManager;
        private double zoomFactor = 0;

        #endregion

        #region Fields

        internal Rect StartSelectionEndBounds = Rect.Zero;
        internal Rect EndSelectionEndBounds = Rect.Zero;
        #endregion

        #region Constructor

        internal SelectionEndHelper()
        {
            // Both paths are set to ignore input, so drags are found by testing hits in
            // IsPathSelected instead of through the paths' own gestures.
            StartSelectionBubble = GetPath("M16 0H8C3.58172 0 0 3.58172 0 8C0 12.4183 3.58172 16 8 16C12.4183 16 16 12.4183 16 8V0Z");
            EndSelectionBubble = GetPath("M0 0H8C12.4183 0 16 3.58172 16 8C16 12.4183 12.4183 16 8 16C3.58172 16 0 12.4183 0 8V0Z");
            StartSelectionBubble.InputTransparent = true;
            EndSelectionBubble.InputTransparent = true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Assigns the textInfoManager instance.
        /// </summary>
        /// <param name="_textInfoManager">textInfoManager instance.</param>
        internal void AssignTextInfoManager(TextInfoManager _textInfoManager)
        {
            textInfoManager = _textInfoManager;
        }

        /// <summary>
        /// Get the bubble path.
        /// </summary>
        /// <param name="text">The text to convert for bubble path.</param>
        /// <returns>path.</returns>
        private Microsoft.Maui.Controls.Shapes.Path GetPath(string text)
        {
            var path = new Microsoft.Maui.Controls.Shapes.Path();
            var data = new PathGeometryConverter().ConvertFromString(text);
            path.Data = data as Geometry;
            return path;
        }

        /// <summary>
        /// Sets the rotation for the selection bubble points.
        /// </summary>
        /// <param name="pageRotateAngle">The page rotation angle.</param>
        /// <param name="factor">The zoom factor.</param>
        internal void SetRotateAndScale(PdfPageRotateAngle pageRotateAngle, double factor)
        {
            double angle = ConversionUtil.ConvertPdfRotateAngleToDouble(pageRotateAngle);
          
            Rotation = angle;
            zoomFactor = factor;
            StartSelectionBubble.Rotation = angle;
            // The handles are scaled by the inverse of the zoom so they stay the same on-screen
            // size. A factor of 0 would make this infinite.
            StartSelectionBubble.Scale = 1 / zoomFactor;
            StartSelectionBubble.Fill = textInfoManager?.Settings?.HighlightColor.WithAlpha(255);
            EndSelectionBubble.Rotation = angle;
            EndSelectionBubble.Scale = 1 / zoomFactor;
            EndSelectionBubble.Fill = textInfoManager?.Settings?.HighlightColor.WithAlpha(255);
            // The start handle turns around its top-right corner and the end handle around its
            // top-left, so each corner stays on the end of the text.
            StartSelectionBubble.AnchorX = 1;
            StartSelectionBubble.AnchorY = 0;
            EndSelectionBubble.AnchorX = EndSelectionBubble.AnchorY = 0;
        }

        /// <summary>
        /// Sets the selection end points bounds based on pageIndex and rotationAngle
        /// </summary>
        /// <param name="selectedBounds">Selected text bounds.</param>
        internal void SetSelectionEndPosition(List<Rect> selectedBounds)
        {
            // The start handle uses the first rectangle and the end handle uses the last. The list
            // must not be empty, or the index throws.
            StartSelectionEndBounds = GetRotation(selectedBounds[0], false);
            EndSelectionEndBounds = GetRotation(selectedBounds[selectedBounds.Count - 1], true);
            // The start bubble is shifted left by PathSize so that it ends at the selection's
            // starting edge. For example, an X of 100 gives a box from 83 to 100.
            StartSelectionEndBounds = new Rect(StartSelectionEndBounds.X - PathSize, StartSelectionEndBounds.Y, PathSize, PathSize);
            EndSelectionEndBounds = new Rect(EndSelectionEndBounds.X, EndSelectionEndBounds.Y, PathSize, PathSize);
            AbsoluteLayout.SetLayoutBounds(StartSelectionBubble, StartSelectionEndBounds);
            AbsoluteLayout.SetLayoutBounds(EndSelectionBubble, EndSelectionEndBounds);
        }

        /// <summary>
        /// Gets the bubble rectangle bounds.
        /// </summary>
        /// <param name="rect">Selection rectangle bounds.</param>
        /// <param name="isEndPoint">Specifies whether the bubble rectangle is for end point bubble or not.</param>
        /// <returns>Returns bounding rectangle for the bubble.</returns>
        private Rect GetRotation(Rect rect, bool isEndPoint)
        {
            var currentRect = Rect.Zero;
            // Each rotation picks the text corner the handle attaches to. With no rotation, the
            // start handle uses the bottom-left corner and the end handle uses the bottom-right.
            if (Rotation == 90)
            {
                if (isEndPoint)
                {
                    currentRect.X = rect.X;
                    currentRect.Y = rect.Y + rect.Height;
                }
                else
                {
                    currentRect.X = rect.X;
                    currentRect.Y = rect.Y;
                }
            }
            else if (Rotation == 180)
            {
                if (isEndPoint)
                {
                    currentRect.X = rect.X;
                    currentRect.Y = rect.Y;
                }
                else
                {
                    currentRect.X = rect.X + rect.Width;
                    currentRect.Y = rect.Y; ;
                }
            }
            else if (Rotation == 270)
            {
                if (isEndPoint)
                {
                    currentRect.X = rect.X + rect.Width;
                    currentRect.Y = rect.Y;
                }
                else
                {
                    currentRect.X = rect.X + rect.Width;
                    currentRect.Y = rect.Y + rect.Height;
                }
            }
            else
            {
                if (isEndPoint)
                {
                    currentRect.X = rect.Right;
                    currentRect.Y = rect.Bottom;
                }
                else
                {
                    currentRect.X = rect.Left;
                    currentRect.Y = rect.Bottom;
                }
            }
            currentRect = new Rect(currentRect.X, currentRect.Y, PathSize, PathSize);
            return currentRect;
        }

        /// <summary>
        /// Checks whether the move point having.
        /// </summary>
        /// <param name="movePoint">The pan gesture move point.</param>
        /// <param name="isEndPoint">Specifies whether the selected path is end point or not.</param>
        /// <returns>Returns whether the move point having or not.</returns>
        internal bool IsPathSelected(Point movePoint, bool isEndPoint)
        {
            // This undoes the rotation offset so the hit box matches where the rotated handle
            // actually appears on screen.
            Rect tempRect = GetCurrentPathBounds(isEndPoint ? EndSelectionEndBounds : StartSelectionEndBounds, isEndPoint);
            
            // A 5-unit margin on every side makes the handle easier to grab. For example, a box of
            // 17 becomes 27 wide.
            bool isData = movePoint.X >= tempRect.X - 5 && movePoint.X <= tempRect.X + tempRect.Width + 5 && movePoint.Y >= tempRect.Y - 5 && movePoint.Y <= (tempRect.Y + tempRect.Height) + 5;
            return isData;
        }


        /// <summary>
        /// Gets the bubble path rect position.
        /// </summary>
        /// <param name="startRect">subscript bounds.</param>
        /// <param name="isEndPath">Specifies whether the component is end point or not.</param>
        /// <returns>Retirns the rect.</returns>
        private Rect GetCurrentPathBounds(Rect startRect, bool isEndPath)
        {
            if (Rotation == 90)
            {
                if (isEndPath)
                {
                    startRect.X -= startRect.Height;
                }
                else
                {
                    startRect.Y -= startRect.Width;
                }
            }
            else if (Rotation == 180)
            {
                if (isEndPath)
                {
                    startRect.X -= startRect.Width;
                    startRect.Y -= startRect.Height;
                }
                else
                {
                    startRect.X += startRect.Width;
                    startRect.Y -= startRect.Height;
                }
            }
            else if (Rotation == 270)
            {
                if (isEndPath)
                {
                    startRect.Y -= startRect.Width;
                }
                else
                {
                    startRect.X += startRect.Height;
                }
            }
            return startRect;
        }


        /// <summary>
        /// Clears the previous selection.
        /// </summary>
        internal void Reset()
        {
            StartSelectionEndBounds = Rect.Zero;
            EndSelectionEndBounds = Rect.Zero;
            Rotation = 0;
            // Zoom resets to 1, not 0, so a Scale computed before the next SetRotateAndScale does
            // not divide by zero.
            zoomFactor = 1;
            SelectedEnd = null;
        }

        #endregion
    }
}
