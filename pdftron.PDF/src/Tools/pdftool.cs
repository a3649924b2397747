/*
 * Declares delegate types for color and opacity change notifications and adds events of those
 * types to several partial tool classes. Freehand, RedactionCreate and ArrowCreate have private
 * methods that raise one of their events with the tool as sender.
 */
using Android.Runtime;
using pdftron.PDF.Tools;

namespace pdftron.PDF.Tools
{
    /// <summary>
    /// Every one of these delegates takes only the sender, so handlers must read the new value from
    /// the tool itself.
    /// </summary>
    public delegate void ColorChanged (object sender);
    public delegate void InkColorChanged (object sender);
    public delegate void StrokeColorChanged (object sender);
    public delegate void FillColorChanged (object sender);
    public delegate void OpacityChanged (object sender);
	public partial class Freehand{
		public event ColorChanged ColorChanged;
		void OnTextMarkupColorChanged(){
			// The null-conditional call makes raising with no subscribers a no-op.
			ColorChanged?.Invoke (this);
		}
	}
	public partial class RedactionCreate{
		/// <summary>
		/// Named ColorChanged but typed with the InkColorChanged delegate; the private method of
		/// that name raises it.
		/// </summary>
		public event InkColorChanged ColorChanged;
		void InkColorChanged(){
			ColorChanged?.Invoke (this);
		}
	}
	public partial class SquareCreate{
		public event StrokeColorChanged StrokeColorChanged;
		public event FillColorChanged FillColorChanged;
		public event OpacityChanged OpacityChanged;
    }
	public partial class CircleCreate{
		public event StrokeColorChanged StrokeColorChanged;
		public event FillColorChanged FillColorChanged;
		public event OpacityChanged OpacityChanged;
	}
	public partial class LineCreate{
		public event StrokeColorChanged StrokeColorChanged;
		public event OpacityChanged OpacityChanged;
	}
	public partial class ArrowCreate{
		public event StrokeColorChanged StrokeColorChanged;
		/// <summary>
		/// Raises StrokeColorChanged, not an event named ColorChanged; the tool is passed as
		/// sender.
		/// </summary>
		void ColorChanged(){
			StrokeColorChanged?.Invoke (this);
		}
		public event FillColorChanged FillColorChanged;
		public event OpacityChanged OpacityChanged;
	}
}
