using Microsoft.Maui.Dispatching;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Tests.Pdf;

/// <summary>Makes PDFs for the tests and shows them in the viewer, laid out at a given size with no platform behind it.</summary>
internal static class PdfViewerHost
{
    /// <summary>
    /// The static constructor runs before any member is used, so every helper and viewer sees a
    /// dispatcher. One is installed only when the thread has none.
    /// </summary>
    static PdfViewerHost()
    {
        if (Dispatcher.GetForCurrentThread() == null)
            DispatcherProvider.SetCurrent(new InlineDispatcherProvider());
    }

    /// <summary>A PDF with pages of the given sizes (points); each page has a black 100 x 100 square at (10, 10) and its number as text.</summary>
    internal static byte[] MakePdf(params (double Width, double Height)[] pageSizes)
    {
        var document = new PdfDocument();
        int number = 1;
        foreach (var (width, height) in pageSizes)
        {
            var page = document.AddPage();
            // FromPoint sets the page size in PDF points.
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);
            // Disposing the graphics at the end of each pass finishes that page's drawing before
            // the next page is added.
            using var graphics = XGraphics.FromPdfPage(page);
            // XGraphics measures from the top-left, so the square covers 10..110 from the top.
            graphics.DrawRectangle(XBrushes.Black, 10, 10, 100, 100);
            number++;
        }
        return Save(document);
    }

    /// <summary>A PDF with one 300 x 400 page per text; each text is written at (50, 300) in 24 pt Helvetica.</summary>
    internal static byte[] MakeTextPdf(params string[] pageTexts)
    {
        var document = new PdfDocument();
        foreach (var text in pageTexts)
        {
            var page = document.AddPage();
            page.Width = XUnit.FromPoint(300);
            page.Height = XUnit.FromPoint(400);
            // Helvetica is one of the standard PDF fonts, so a Type1 font dictionary naming it
            // needs no embedded font file.
            var font = new PdfDictionary(document);
            font.Elements.SetName("/Type", "/Font");
            font.Elements.SetName("/Subtype", "/Type1");
            font.Elements.SetName("/BaseFont", "/Helvetica");
            // Adding the dictionary as an indirect object gives it the reference stored under /F1
            // below.
            document.Internals.AddObject(font);
            var fonts = new PdfDictionary(document);
            fonts.Elements["/F1"] = font.Reference;
            // Each page gets its own font resources and font object.
            page.Resources.Elements["/Font"] = fonts;
            // The content is a raw text object: /F1 at 24 pt, moved to (50, 300) in PDF
            // coordinates. These start at the bottom-left, so the baseline is 100 points from the
            // top of the 400-high page.
            page.Contents.AppendContent().CreateStream(System.Text.Encoding.ASCII.GetBytes($"BT /F1 24 Tf 50 300 Td ({text}) Tj ET"));
        }
        return Save(document);
    }

    /// <summary>The PDF protected with a user password.</summary>
    internal static byte[] Protect(byte[] pdf, string password)
    {
        var document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(pdf), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        // With a user password, the saved file is encrypted and needs that password to open.
        document.SecuritySettings.UserPassword = password;
        // The owner password is the user password with a suffix, so the two differ.
        document.SecuritySettings.OwnerPassword = password + "-owner";
        return Save(document);
    }

    /// <summary>
    /// A one-page PDF (300 x 400 points) with a text field named "Name" at (50, 200, 200, 30); with more fields,
    /// "Name 2" … "Name 9" follow it 40 points further down (from the top), wrapping to the top of the page.
    /// </summary>
    internal static byte[] MakeFormPdf(int fieldCount = 1)
    {
        var document = new PdfDocument();
        var page = document.AddPage();
        page.Width = XUnit.FromPoint(300);
        page.Height = XUnit.FromPoint(400);
        var annots = new PdfArray(document);
        page.Elements["/Annots"] = annots;
        var acroForm = new PdfDictionary(document);
        var fields = new PdfArray(document);
        for (int i = 0; i < fieldCount; i++)
        {
            var field = new PdfDictionary(document);
            field.Elements.SetName("/Type", "/Annot");
            field.Elements.SetName("/Subtype", "/Widget");
            field.Elements.SetName("/FT", "/Tx");
            field.Elements.SetString("/T", i == 0 ? "Name" : "Name " + (i + 1));
            // The default appearance asks for 12 pt Helv in black (gray level 0).
            field.Elements.SetString("/DA", "/Helv 12 Tf 0 g");
            // Flag value 4 is the annotation's Print flag.
            field.Elements.SetInteger("/F", 4);
            // Worked values: i = 0 gives 170, a rectangle at PDF y 170..200, which is 200..230
            // from the top. i = 1 gives 130 (240..270 from the top). i = 5 gives 370 % 400 = 370,
            // or 0..30 from the top, so the fields wrap. Fields stay on the page up to i = 14,
            // which gives 10.
            double bottom = (570 - 40 * i) % 400;
            field.Elements.SetRectangle("/Rect", new PdfRectangle(new XPoint(50, bottom), new XPoint(250, bottom + 30)));
            document.Internals.AddObject(field);
            // Each dictionary is both the field and its widget, so it points to its page and is
            // listed in both the page's /Annots and the form's /Fields.
            field.Elements["/P"] = page.Reference;
            annots.Elements.Add(field.Reference);
            fields.Elements.Add(field.Reference);
        }
        acroForm.Elements["/Fields"] = fields;
        document.Internals.AddObject(acroForm);
        // The catalog's /AcroForm is what makes a reader find the fields.
        document.Internals.Catalog.Elements["/AcroForm"] = acroForm.Reference;
        return Save(document);
    }

    /// <summary>
    /// A one-page PDF (300 x 400 points) with a check box "Done", a combo box "Kind" (Pump, Valve, Pipe), a list box
    /// "Parts" (A, B, C) and radio buttons "Priority" (Low, High), nothing chosen.
    /// </summary>
    internal static byte[] MakeChoiceFormPdf()
    {
        var document = new PdfDocument();
        var page = document.AddPage();
        page.Width = XUnit.FromPoint(300);
        page.Height = XUnit.FromPoint(400);
        var annots = new PdfArray(document);
        page.Elements["/Annots"] = annots;
        var fields = new PdfArray(document);
        // A 100 x 20 widget with its lower-left corner at (x, y) in PDF coordinates. It is added
        // to the page's annotations, and linked to a parent field when one is given, as for the
        // radio buttons.
        PdfDictionary Widget(PdfDictionary parent, double y, double x = 50)
        {
            var widget = new PdfDictionary(document);
            widget.Elements.SetName("/Type", "/Annot");
            widget.Elements.SetName("/Subtype", "/Widget");
            widget.Elements.SetInteger("/F", 4);
            widget.Elements.SetRectangle("/Rect", new PdfRectangle(new XPoint(x, y), new XPoint(x + 100, y + 20)));
            document.Internals.AddObject(widget);
            widget.Elements["/P"] = page.Reference;
            if (parent != null)
                widget.Elements["/Parent"] = parent.Reference;
            annots.Elements.Add(widget.Reference);
            return widget;
        }
        // Items are stored as PDF strings, in the order given.
        PdfArray Options(params string[] items)
        {
            var array = new PdfArray(document);
            foreach (var item in items)
                array.Elements.Add(new PdfString(item));
            return array;
        }
        // Sets the field entries on the dictionary and lists it as a top-level field; it is called
        // only for top-level fields, never for the radio buttons' widgets.
        void Field(PdfDictionary field, string type, string name, int flags)
        {
            field.Elements.SetName("/FT", type);
            field.Elements.SetString("/T", name);
            field.Elements.SetString("/DA", "/Helv 10 Tf 0 g");
            field.Elements.SetInteger("/Ff", flags);
            fields.Elements.Add(field.Reference);
        }
        // Builds a normal appearance with two states. The on-state draws a filled 16 x 16 square
        // at (2, 2), and "Off" is an empty stream.
        PdfDictionary OnOff(string onName)
        {
            var states = new PdfDictionary(document);
            foreach (var state in new[] { onName, "Off" })
            {
                var stream = new PdfDictionary(document);
                stream.Elements.SetName("/Type", "/XObject");
                stream.Elements.SetName("/Subtype", "/Form");
                stream.Elements.SetRectangle("/BBox", new PdfRectangle(new XPoint(0, 0), new XPoint(100, 20)));
                stream.CreateStream(System.Text.Encoding.ASCII.GetBytes(state == "Off" ? "" : "0 g 2 2 16 16 re f"));
                document.Internals.AddObject(stream);
                states.Elements["/" + state] = stream.Reference;
            }
            var ap = new PdfDictionary(document);
            ap.Elements["/N"] = states;
            return ap;
        }

        // A /Btn field with no radio or push-button flag is a check box; /V and /AS set to Off
        // leave it unchecked.
        var check = Widget(null, 330);
        Field(check, "/Btn", "Done", 0);
        check.Elements["/AP"] = OnOff("Yes");
        check.Elements.SetName("/V", "/Off");
        check.Elements.SetName("/AS", "/Off");

        var combo = Widget(null, 290);
        // 1 << 17 is the combo flag (field flag bit 18).
        Field(combo, "/Ch", "Kind", 1 << 17);
        combo.Elements["/Opt"] = Options("Pump", "Valve", "Pipe");

        var list = Widget(null, 230);
        // 1 << 21 is the multi-select flag of a choice field (field flag bit 22).
        Field(list, "/Ch", "Parts", 1 << 21);
        list.Elements["/Opt"] = Options("A", "B", "C");

        // The radio group is a field with no widget of its own. It is added as an object before
        // Field because Field and the kids both use its reference.
        var radio = new PdfDictionary(document);
        document.Internals.AddObject(radio);
        // 1 << 15 is the radio flag (field flag bit 16).
        Field(radio, "/Btn", "Priority", 1 << 15);
        radio.Elements.SetName("/V", "/Off");
        var kids = new PdfArray(document);
        // Two widgets side by side at y 180, each with its own on-state name. Choosing "High" is
        // expected to set the group's /V to /High.
        foreach (var (state, x) in new[] { ("Low", 50.0), ("High", 160.0) })
        {
            var widget = Widget(radio, 180, x);
            widget.Elements["/AP"] = OnOff(state);
            widget.Elements.SetName("/AS", "/Off");
            kids.Elements.Add(widget.Reference);
        }
        radio.Elements["/Kids"] = kids;

        var acroForm = new PdfDictionary(document);
        acroForm.Elements["/Fields"] = fields;
        document.Internals.AddObject(acroForm);
        document.Internals.Catalog.Elements["/AcroForm"] = acroForm.Reference;
        return Save(document);
    }

    private static byte[] Save(PdfDocument document)
    {
        using var stream = new MemoryStream();
        // The false argument keeps the stream open for ToArray.
        document.Save(stream, false);
        return stream.ToArray();
    }

    /// <summary>A viewer of the given size showing the PDF, once its pages are laid out and rendered.</summary>
    internal static async Task<SfPdfViewer> ShowAsync(byte[] pdf, double width = 400, double height = 800)
    {
        var viewer = new SfPdfViewer { ShowToolbars = false, ShowScrollHead = false };
        viewer.DocumentSource = new MemoryStream(pdf);
        Arrange(viewer, new Rect(0, 0, width, height));
        // DocumentView can be null before loading, so ?. keeps the check false until both counts
        // are above zero.
        await WaitUntil(() => viewer.PageCount > 0 && viewer.DocumentView?.Pages.Count > 0);
        // The viewer is returned only after every page's content is rendered.
        await WaitForRendering(viewer);
        return viewer;
    }

    internal static async Task WaitForRendering(SfPdfViewer viewer)
        => await WaitUntil(() => viewer.DocumentView.Pages.Values.All(p => p.IsContentRendered));

    internal static async Task WaitUntil(Func<bool> condition)
    {
        // Up to 400 checks 50 ms apart, about 20 seconds in all.
        for (int i = 0; i < 400 && !condition(); i++)
            await Task.Delay(50);
        // The condition is checked once more, so one that holds only after the last delay still
        // passes.
        Assert.True(condition(), "the viewer did not get there in time");
    }

    /// <summary>Does the action until the condition holds (for actions that only work once the viewer has read the page).</summary>
    internal static async Task RepeatUntil(Action action, Func<bool> condition)
    {
        // Up to 200 tries, about 10 seconds in all. The action always runs before the condition is
        // checked, so it runs at least once.
        for (int i = 0; i < 200; i++)
        {
            action();
            if (condition())
                return;
            await Task.Delay(50);
        }
        Assert.Fail("the viewer did not get there in time");
    }

    /// <summary>
    /// The recognizer's methods that report a press and a release are not public, so they are
    /// looked up once by name through reflection.
    /// </summary>
    private static readonly System.Reflection.MethodInfo SendPointerPressed = typeof(PointerGestureRecognizer).GetMethod("SendPointerPressed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
    private static readonly System.Reflection.MethodInfo SendPointerReleased = typeof(PointerGestureRecognizer).GetMethod("SendPointerReleased", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

    /// <summary>
    /// Taps the page (its number, from 1) at the point (the page's units, from its top-left) as a finger does: the
    /// pointer recognizer on the page's annotation layer reports a press and a release there, as the platform would.
    /// </summary>
    internal static void TapPage(SfPdfViewer viewer, int pageNumber, double x, double y)
    {
        // Page numbers count from 1 while the viewer's page list counts from 0; the first
        // annotation container under the page is the one tapped.
        var page = Descendants(viewer.DocumentView.Pages[pageNumber - 1]).OfType<AnnotationContainerExt>().First();
        var pointer = page.GestureRecognizers.OfType<PointerGestureRecognizer>().Single();
        // The same point is reported for any element asked about.
        Func<IElement, Point?> position = _ => new Point(x, y);
        // A press and then a release make the tap. Each method's arguments are built from its
        // parameter types: the page for a View, the position function, a parameter's default value
        // when it has one, and null otherwise.
        foreach (var send in new[] { SendPointerPressed, SendPointerReleased })
            send.Invoke(pointer, send.GetParameters().Select(p => p.ParameterType == typeof(View) ? page
                : p.ParameterType == typeof(Func<IElement, Point?>) ? position : p.HasDefaultValue ? p.DefaultValue : null).ToArray());
    }

    /// <summary>
    /// Stands for the platform's text box: it takes the focus when the app asks for it and gives it up when asked,
    /// as the phone's entry does (with no platform behind them, views never get the focus).
    /// </summary>
    internal sealed class FocusHandler : IViewHandler
    {
        /// <summary>
        /// Set when the handler is assigned to a view, through SetVirtualView.
        /// </summary>
        public IView VirtualView { get; private set; }
        IElement IElementHandler.VirtualView => VirtualView;
        public bool HasContainer { get; set; }
        public object ContainerView => null;
        public object PlatformView => null;
        public IMauiContext MauiContext => null;
        public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
        public void PlatformArrange(Rect frame) { }
        public void SetMauiContext(IMauiContext mauiContext) { }
        public void SetVirtualView(IElement view) => VirtualView = (IView)view;
        public void UpdateValue(string property) { }
        public void DisconnectHandler() { }

        /// <summary>
        /// Focus and Unfocus set IsFocused, and a request for a platform value is answered with the
        /// current focus state; other commands change nothing.
        /// </summary>
        public void Invoke(string command, object args = null)
        {
            if (command is nameof(IView.Focus) or nameof(IView.Unfocus))
                VirtualView.IsFocused = command == nameof(IView.Focus);
            (args as RetrievePlatformValueRequest<bool>)?.TrySetResult(VirtualView.IsFocused);
        }
    }

    /// <summary>The view and every view under it.</summary>
    internal static IEnumerable<object> Descendants(IVisualTreeElement element)
    {
        // Depth first, the element before its children. It is lazy, so the tree is walked only as
        // far as the caller enumerates it.
        yield return element;
        foreach (var child in element.GetVisualChildren())
            foreach (var descendant in Descendants(child))
                yield return descendant;
    }

    /// <summary>Measures and arranges the view tree as the platform would.</summary>
    internal static void Arrange(IView view, Rect bounds)
    {
        // The view itself is measured and arranged before its children are placed.
        view.Measure(bounds.Width, bounds.Height);
        view.Arrange(bounds);
        if (view is Microsoft.Maui.ILayout layout)
        {
            // The layout places its children, setting each one's Frame, and each child is then
            // arranged in that frame in turn.
            layout.CrossPlatformMeasure(bounds.Width, bounds.Height);
            layout.CrossPlatformArrange(new Rect(0, 0, bounds.Width, bounds.Height));
            // The children are copied first, so the layout can change its children while they are
            // arranged.
            foreach (var child in layout.ToList())
                Arrange(child, child.Frame);
        }
        else if (view is IContentView content && content.PresentedContent is IView presented)
        {
            // A content view places its one presented content the same way.
            content.CrossPlatformMeasure(bounds.Width, bounds.Height);
            content.CrossPlatformArrange(new Rect(0, 0, bounds.Width, bounds.Height));
            Arrange(presented, presented.Frame);
        }
    }

    private sealed class InlineDispatcherProvider : IDispatcherProvider
    {
        /// <summary>
        /// The dispatcher keeps no state, so a new one for each call behaves the same.
        /// </summary>
        public IDispatcher GetForCurrentThread() => new InlineDispatcher();
    }

    /// <summary>Runs dispatched work at once (the tests have no UI thread).</summary>
    private sealed class InlineDispatcher : IDispatcher
    {
        /// <summary>
        /// Callers that check this run their work directly instead of dispatching it.
        /// </summary>
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            // The work runs on the caller's thread before Dispatch returns.
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            // Delayed work runs on the thread pool once the delay has passed, not on the caller's
            // thread.
            Task.Delay(delay).ContinueWith(_ => action());
            return true;
        }

        public IDispatcherTimer CreateTimer() => new Timer();

        private sealed class Timer : IDispatcherTimer
        {
            private System.Threading.Timer timer;
            public TimeSpan Interval { get; set; }
            public bool IsRepeating { get; set; }
            public bool IsRunning { get; private set; }
            public event EventHandler Tick;

            public void Start()
            {
                IsRunning = true;
                // A repeating timer fires every Interval; otherwise the infinite period makes it
                // fire once. Tick is raised on a thread-pool thread.
                timer = new System.Threading.Timer(_ => Tick?.Invoke(this, EventArgs.Empty), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
            }

            public void Stop()
            {
                IsRunning = false;
                // The ?. operator allows Stop before Start, when there is no timer yet.
                timer?.Dispose();
            }
        }
    }
}
