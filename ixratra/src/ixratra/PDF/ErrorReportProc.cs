using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace ixratra.PDF
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ErrorReportProc']"
	[Register ("com/pdftron/pdf/ErrorReportProc", "", "ixratra.PDF.IErrorReportProcInvoker")]
	public interface IErrorReportProc : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ErrorReportProc']/method[@name='reportError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("reportError", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetReportError_Ljava_lang_String_Ljava_lang_Object_Handler:ixratra.PDF.IErrorReportProcInvoker, PDFNetAndroid")]
		void ReportError (string p0, global::Java.Lang.Object p1);
	}
}
