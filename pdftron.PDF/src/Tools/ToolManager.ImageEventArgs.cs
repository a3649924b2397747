/*
 * Event-argument classes for the image stamper and image signature callbacks. The stamper args
 * hold one PointF, and the signature args hold three positional values forwarded unchanged from
 * the Java callback and exposed as P0, P1 and P2.
 */
using System;
using Android.Graphics;
using Java.Lang;

namespace pdftron.PDF.Tools
{
    public partial class ToolManager
    {
        public class ImageStamperSelectedEventArgs : EventArgs
        {
			private Android.Graphics.PointF targetPoint;
			public ImageStamperSelectedEventArgs(Android.Graphics.PointF targetPoint)
			{
				this.targetPoint = targetPoint;
			}
			public Android.Graphics.PointF TargetPoint
			{
				get { return targetPoint; }
			}
		}
        
        /// <summary>
        /// P2 is a Java.Lang.Long reference, so unlike the int P1 it can hold null when Java passes
        /// none.
        /// </summary>
        public class ImageSignatureSelectedEventArgs : EventArgs
        {
            Android.Graphics.PointF p0;
            int p1;
            Long p2;
            public ImageSignatureSelectedEventArgs(Android.Graphics.PointF p0, int p1, Long p2)
            {
                this.p0 = p0;
                this.p1 = p1;
                this.p2 = p2;
            }
            public Android.Graphics.PointF P0 { get { return p0; } }
            public int P1 { get { return p1; } }
            public Long P2 { get { return p2; } }
        }
	}
}
