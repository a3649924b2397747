/*
 * Event-argument classes for the two attachment callbacks: one carries the selected FileAttachment
 * annotation, the other the PointF passed with the attach-file callback. Each stores its value as
 * given and exposes it read-only.
 */
using System;
using ixratra.PDF.Annots;
using Android.Graphics;
using Android.OS;
using Java.Lang;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager
	{
		public class FileAttachmentSelectedEventArgs : EventArgs
		{
			private ixratra.PDF.Annots.FileAttachment attachment;
			public FileAttachmentSelectedEventArgs(ixratra.PDF.Annots.FileAttachment attachment)
			{
				this.attachment = attachment;
			}
			public ixratra.PDF.Annots.FileAttachment Attachment
			{
				get { return attachment; }
			}
		}

		public class AttachFileSelectedEventArgs : EventArgs
		{
			private Android.Graphics.PointF targetPoint;
			public AttachFileSelectedEventArgs(Android.Graphics.PointF targetPoint)
			{
				this.targetPoint = targetPoint;
			}
			public Android.Graphics.PointF TargetPoint
			{
				get { return targetPoint; }
			}
		}
	}
}
