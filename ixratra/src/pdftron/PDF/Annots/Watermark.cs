using System;
using pdftron.Common;
using pdftron.Crypto;
using pdftron.FDF;
using pdftron.PDF.Annots;
using pdftron.PDF.Tools;
using pdftron.SDF;
using pdftron.Filters;
using pdftron.Impl;

namespace pdftron.PDF.Annots
{
	/// <summary>
	/// Summary description for Watermark.
	/// </summary>
	public class Watermark : Annot
	{
		/// <summary>
		/// Creates a new Watermark from an IntPtr (Used from native code).
		/// </summary>
		internal Watermark (IntPtr imp, object reference) : base (imp, reference) {}
		
		/// <summary>
		/// A constructor
		/// </summary>
		public Watermark(Obj d) : base( d )
		{
			// Watermark derives from Annot, so only the Annot base constructor runs before this
			// call overwrites mp_annot.
			PDFNetException.REX(PDFNetPINVOKE.TRN_WatermarkAnnotCreateFromObj(d.mp_obj, ref this.mp_annot));
		}
		
		public static Watermark Create(SDFDoc doc, Rect pos)
		{
			IntPtr ret = IntPtr.Zero;
			// The native call writes the new handle into ret, and doc becomes the wrapper's
			// reference object.
			PDFNetException.REX(PDFNetPINVOKE.TRN_WatermarkAnnotCreate(doc.mp_doc, ref pos.mp_imp, ref ret));
			return new Watermark(ret, doc);
		}
		
		public Watermark(Annot ann) : base(ann.GetSDFObj()) {}

		~Watermark() 
		{
			Dispose(false);
		}
	}
}
