/*
 * Sends a PDF stream to the Android print framework. PrintDocument gets the PrintManager from the
 * current activity and starts a job with CustomPrintDocumentAdapter as its adapter. That adapter
 * reports one document in OnLayout, copies the whole stream into the print destination in OnWrite,
 * and disposes the stream in OnFinish. Print passes its stream on to PrintDocument.
 */
using System.IO;
using Android.Content;
using Android.Print;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Handlers;
using Exception = System.Exception;
using View = Microsoft.Maui.Controls.View;
using Syncfusion.Maui.PdfViewer;


namespace Syncfusion.Maui.PdfViewer
{
	internal class PrintService
	{
        internal void PrintDocument(Stream pdfDocumentStream)
        {
            // With no current activity there is no context to ask for the print service, so the
            // call returns without printing or reporting anything.
            var context = Platform.CurrentActivity;
            if (context != null)
            {
                PrintManager? printManager = context?.GetSystemService(Context.PrintService) as PrintManager;
                if(printManager!=null)
                {
                    // The same name is used as the print job's name and as the PrintDocumentInfo
                    // name built in OnLayout.
                    string jobName = "document";
                    PrintDocumentAdapter printAdapter = new CustomPrintDocumentAdapter(jobName, pdfDocumentStream);
                    // Passing null attributes leaves paper size and the other settings to the
                    // system print dialog.
                    printManager.Print(jobName, printAdapter, null);
                }
            }
        }

        internal void Print(Stream documentStream, Microsoft.Maui.IElementHandler handler, int pageCount)
		{
			this.PrintDocument(documentStream);
		}
	}

    internal class CustomPrintDocumentAdapter : PrintDocumentAdapter
    {
        private string fileName;
        private Stream inputdocumentstream;

        internal CustomPrintDocumentAdapter(string fileName,Stream stream)
        {
            this.fileName = fileName;
            inputdocumentstream = stream;
        }

        public override void OnLayout(PrintAttributes? oldAttributes, PrintAttributes? newAttributes, 
            Android.OS.CancellationSignal? cancellationSignal, PrintDocumentAdapter.LayoutResultCallback? callback, Android.OS.Bundle? extras)
        {
            PrintDocumentInfo printDocumentInfo = new PrintDocumentInfo.Builder(fileName).SetContentType(PrintContentType.Document)
                .Build();

            bool changed = true;
            if (oldAttributes != null && newAttributes != null)
            {
                // Layout counts as changed unless both attribute sets are present and equal, so
                // the first layout always reports a change.
                changed = !newAttributes.Equals(oldAttributes);
            }

            if (callback != null)
                callback.OnLayoutFinished(printDocumentInfo, changed);
        }

        public override void OnWrite(PageRange[]? pages, Android.OS.ParcelFileDescriptor? destination, Android.OS.CancellationSignal? cancellationSignal,
            PrintDocumentAdapter.WriteResultCallback? callback)
        {
             // Rewinding lets each OnWrite call copy the full document again, so the stream must
             // be seekable.
             inputdocumentstream.Position = 0;

            Java.IO.OutputStream outputStream = new Java.IO.FileOutputStream(destination?.FileDescriptor);
            byte[]? buffer = new byte[1024];
            int length;

            while ((length = inputdocumentstream.Read(buffer)) > 0)
            {
                outputStream.Write(buffer, 0, length);
            }
            // All pages are reported as written, whatever the pages argument requested.
            if (PageRange.AllPages != null)
            {
                callback?.OnWriteFinished(new[] { PageRange.AllPages });
            }
            outputStream.Dispose();
            buffer = null;
        }


        public override void OnFinish()
        {
            // The adapter owns the stream: it is disposed once printing finishes, so the caller
            // cannot read it afterwards.
            inputdocumentstream.Dispose();
            
        }
    }
}
