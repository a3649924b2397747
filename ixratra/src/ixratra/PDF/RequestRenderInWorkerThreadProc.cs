using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using ixratra.Impl;

namespace ixratra.PDF
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='RequestRenderInWorkerThreadProc']"
	[Register ("com/pdftron/pdf/RequestRenderInWorkerThreadProc", "", "ixratra.PDF.IRequestRenderInWorkerThreadProcInvoker")]
	public interface IRequestRenderInWorkerThreadProc : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='RequestRenderInWorkerThreadProc']/method[@name='onRequestRenderInWorkerThreadProc' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onRequestRenderInWorkerThreadProc", "(Ljava/lang/Object;)V", "GetOnRequestRenderInWorkerThreadProc_Ljava_lang_Object_Handler:ixratra.PDF.IRequestRenderInWorkerThreadProcInvoker, PDFNetAndroid")]
		void OnRequestRenderInWorkerThreadProc (global::Java.Lang.Object p0);
	}
}
