using System;
using pdftron.Common;
using pdftron.SDF;
using pdftron.Filters;
using pdftron.Impl;
using pdftron.PDF;
using pdftron.PDF.Annots;

using Android.Runtime;
using Java.Interop;
using Java.Util;
using pdftron.Crypto;

namespace ixratra.PDF
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ThumbAsyncHandler']"
	[Register ("com/pdftron/pdf/ThumbAsyncHandler", "", "ixratra.PDF.IThumbAsyncHandlerInvoker")]
	public interface IThumbAsyncHandler : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ThumbAsyncHandler']/method[@name='thumbAsyncHandlerProc' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.Object']]"
		[Register ("thumbAsyncHandlerProc", "(IZLjava/lang/Object;IILjava/lang/Object;)V", "GetThumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_Handler:ixratra.PDF.IThumbAsyncHandlerInvoker, PDFNetAndroid")]
		void ThumbAsyncHandlerProc (int p0, bool p1, global::Java.Lang.Object p2, int p3, int p4, global::Java.Lang.Object p5);
	}
}
