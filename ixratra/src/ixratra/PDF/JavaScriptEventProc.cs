using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace ixratra.PDF
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='JavaScriptEventProc']"
	[Register ("com/pdftron/pdf/JavaScriptEventProc", "", "ixratra.PDF.IJavaScriptEventProcInvoker")]
	public interface IJavaScriptEventProc : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='JavaScriptEventProc']/method[@name='handleEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
		[Register ("handleEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "GetHandleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler:ixratra.PDF.IJavaScriptEventProcInvoker, PDFNetAndroid")]
		void HandleEvent (string p0, string p1, global::Java.Lang.Object p2);
	}
}
