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
	/// Summary description for TextMarkup.
	/// </summary>
	public class TextMarkup : Markup
	{
		/// <summary>
		/// Creates a new TextMarkup from an IntPtr (Used from native code).
		/// </summary>
		internal TextMarkup(IntPtr imp, object reference) : base (imp, reference) {}

		/// <summary>
		/// Wraps the SDF object of ann and goes through Markup(Obj).
		/// </summary>
		public TextMarkup(Annot ann) : base(ann.GetSDFObj()) {}

		/// <summary>
		/// A constructor
		/// </summary>
		public TextMarkup(Obj d) : base( d )
		{
			// Runs after the base constructor, so the handle it writes into mp_annot replaces any
			// handle the base set.
			PDFNetException.REX(PDFNetPINVOKE.TRN_TextMarkupAnnotCreateFromObj(d.mp_obj, ref this.mp_annot));
		}

		/// <summary>
		/// Retrieves the number of quad point sets in the TextMarkup.
		/// </summary>
		/// <returns>Returns the number of quad point sets in the TextMarkup.</returns>
		public int GetQuadPointCount()
		{
			// Sentinel that is returned only if the native call leaves res unwritten.
			int res = Int32.MinValue;
			PDFNetException.REX(PDFNetPINVOKE.TRN_TextMarkupAnnotGetQuadPointCount(this.mp_annot, ref res));
			return res;
		}

		/// <summary>
		/// Retrieves the indexed quad point set of the TextMarkup.
		/// </summary>
		/// <param name="idx">A 0 based index, identifying a quad point set.</param>
		/// <returns>Returns the indexed quad point set of the TextMarkup.</returns>
		public QuadPoint GetQuadPoint(int idx)
		{
	        ixratra.trn.BasicTypes.TRN_QuadPoint qp = new ixratra.trn.BasicTypes.TRN_QuadPoint();
			// idx is 0-based and passed unchecked; valid values run from 0 to GetQuadPointCount()
			// - 1.
			PDFNetException.REX(PDFNetPINVOKE.TRN_TextMarkupAnnotGetQuadPoint(this.mp_annot, idx, ref qp));
			return new QuadPoint(qp);
		}
		
    	/// <summary>
		/// Set the indexed quad point of the TextMarkup.
		/// </summary>
		/// <param name="idx">The index to set the Quad point in the TextMarkup.</param>
		/// <param name="qp">The QuadPoint.</param>
		public void SetQuadPoint(int idx, QuadPoint qp)
		{
			PDFNetException.REX(PDFNetPINVOKE.TRN_TextMarkupAnnotSetQuadPoint(this.mp_annot, idx, ref qp.mp_imp));
		}

		/// <summary>
		/// In the standard dispose pattern, a finalizer calls Dispose(false) because managed
		/// members may already be finalized.
		/// </summary>
		~TextMarkup() 
		{
			Dispose(false);
		}
	}
}
