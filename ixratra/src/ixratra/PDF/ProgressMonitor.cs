using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace ixratra.PDF
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']"
	[Register ("com/pdftron/pdf/ProgressMonitor", "", "ixratra.PDF.IProgressMonitorInvoker")]
	public interface IProgressMonitor : IJavaObject {
		/// <summary>
		/// This property only has a getter because the Java interface only exposes getPos. The
		/// position is changed through SetPos, OffsetPos or StepIt instead. The Register name and
		/// "()I" signature must match the Java method exactly, or the lookup fails at runtime. The
		/// C# name itself can change.
		/// </summary>
		int Pos {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='getPos' and count(parameter)=0]"
			[Register ("getPos", "()I", "GetGetPosHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")] get;
		}

		/// <summary>
		/// Bound to getRangeFinish. No setter is bound, and SetRange is the only member that sets
		/// the range.
		/// </summary>
		int RangeFinish {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='getRangeFinish' and count(parameter)=0]"
			[Register ("getRangeFinish", "()I", "GetGetRangeFinishHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")] get;
		}

		/// <summary>
		/// Same pattern as RangeFinish. Its handler lives in IProgressMonitorInvoker in the
		/// PDFNetAndroid assembly, and those names must stay as registered.
		/// </summary>
		int RangeStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='getRangeStart' and count(parameter)=0]"
			[Register ("getRangeStart", "()I", "GetGetRangeStartHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='offsetPos' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("offsetPos", "(I)I", "GetOffsetPos_IHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int OffsetPos (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='setPos' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPos", "(I)I", "GetSetPos_IHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int SetPos (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='setRange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setRange", "(II)V", "GetSetRange_IIHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		void SetRange (int p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='setStep' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStep", "(I)I", "GetSetStep_IHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int SetStep (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/interface[@name='ProgressMonitor']/method[@name='stepIt' and count(parameter)=0]"
		[Register ("stepIt", "()I", "GetStepItHandler:ixratra.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int StepIt ();
	}
}
