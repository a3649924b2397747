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
	/// Summary description for Underline.
	/// </summary>
	public class Underline : TextMarkup
	{
		/// <summary>
		/// Creates a new Underline from an IntPtr (Used from native code).
		/// </summary>
		internal Underline (IntPtr imp, object reference) : base (imp, reference) {}
		
		/// <summary>
		/// A constructor
		/// </summary>
		public Underline(Obj d) : base( d )
		{
			// Runs after TextMarkup(Obj) has set mp_annot, and replaces that handle with the
			// Underline one.
			PDFNetException.REX(PDFNetPINVOKE.TRN_UnderlineAnnotCreateFromObj(d.mp_obj, ref this.mp_annot));
		}

		public static Underline Create(SDFDoc doc, Rect pos)
		{
			IntPtr ret = IntPtr.Zero;
			// ret stays IntPtr.Zero unless the native call writes the new annotation's handle into
			// it.
			PDFNetException.REX(PDFNetPINVOKE.TRN_UnderlineAnnotCreate(doc.mp_doc, ref pos.mp_imp, ref ret));
			return new Underline(ret, doc);
		}
		
		public Underline(Annot ann) : base(ann.GetSDFObj()) {}

		~Underline() 
		{
			Dispose(false);
		}
	}
}
