using pdftron.Common;
using pdftron.Crypto;
using pdftron.FDF;
using pdftron.SDF;
using pdftron.Filters;
using pdftron.Impl;

namespace pdftron.PDF
{
	/// <summary>
	/// Defines a result enumeration returned by functions that convert the first page of well-known document types to PDF.
	/// </summary>
	public enum DocumentConversionResult
	{
		/// <summary>
		/// The conversion completed successfully and produced one PDF page in the target document.
		/// </summary>
		e_document_conversion_success,
		/// <summary>
		/// The conversion could not be completed due to 
		/// a progress monitor request, or a severe input document error. 
		/// An output PDF page may or may not have been added to the output document.
		/// </summary>
		e_document_conversion_incomplete,
		/// <summary>
		/// The conversion failed, an unrecoverable error occurred, and no PDF page was added to the output document.
		/// </summary>
		e_document_conversion_failure,
	}
}
