using System;
using pdftron.PDF.Tools.QuickMenu;
using Android.App;
using Android.Content;
using pdftron.PDF;
using ixratra.PDF;
using Java.Lang;
using Object = Java.Lang.Object;
using Android.OS;
using static pdftron.PDF.PDFViewCtrl;
using pdftron.PDF.Annots;
using pdftron.Common;
using Android.Graphics;
using Android.Graphics.Drawables;
using pdftron.PDF.Config;
using ixratra.PDF.Tools;
using Android.Runtime;
using Android.Util;
using ixratra.Utils;
using ixratra.PDF.Annots;
using pdftron.Controls;
using ixratra.Utils.Events;
using Android.Database;
using System.Xml.Serialization;
using ixratra.PDF.Tools.QuickMenu;
using ixratra.SearchEvents;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : Java.Lang.Object, ixratra.PDF.PDFViewCtrl.IActionCompletedListener, ixratra.PDF.PDFViewCtrl.IToolManager
	{
		public partial interface IAnnotationModificationListener
		{
		}

		public partial interface IAdvancedAnnotationListener : Java.Lang.IObject
		{
		}

	}
}
