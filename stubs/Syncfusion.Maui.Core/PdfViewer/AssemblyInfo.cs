// Stand-in for Syncfusion.Maui.Core: the vendor assembly opens its internal API to its own controls;
// the PDF viewer overrides and calls internal members of SfView, AnnotationContainer and the toolbars.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Syncfusion.Maui.PdfViewer")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Syncfusion.Maui.Sliders")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Syncfusion.Maui.TabView")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Syncfusion.Maui.SignaturePad")]
