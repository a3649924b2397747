/*
 * Exercises the Syncfusion PDF viewer's search, ink, form, password, signature and text-selection
 * features with no device. Each test builds a small PDF through PdfViewerHost and shows it in a
 * viewer laid out at a set size. It then drives the viewer through its public API, or through its
 * touch, gesture and dialog views called directly. It checks the viewer's events, or reads the
 * saved bytes back with PdfPig or PdfSharp. Loading, text reading and rendering finish in the
 * background, so the tests poll with PdfViewerHost's wait helpers rather than assuming a state
 * after a call.
 */
using Syncfusion.Maui.PdfViewer;
using PointerActions = Syncfusion.Maui.Core.Internals.PointerActions;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using IxroTra.Tests.App.JobHelpers;
using IxroTra.Tests.Commons;

namespace IxroTra.Tests.Pdf;

[Collection("PdfViewer")] // the viewer keeps some state in statics (zoom, pending signature, open dialog): its tests run one at a time
public class PdfViewerEditingTests
{
    [Fact]
    public async Task Searching_finds_every_match_and_goes_through_them()
    {
        // Three 300 x 400 pages in a viewer of the default 400 x 800 size; only pages 1 and 3
        // contain the word.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeTextPdf("Valve one", "No match", "Valve two"));

        int pagesSearched = 0;
        // Progress can be reported more than once; keeping the largest count leaves the number of
        // pages searched by the end, whatever the order of the reports.
        viewer.TextSearchProgress += (s, e) => pagesSearched = Math.Max(pagesSearched, e.TotalPagesSearched);

        // The query is lower case while the page text is capitalised, so the two matches expected
        // below show that the search ignores case.
        var result = await viewer.SearchTextAsync("valve");

        // All three pages are searched, including the one without a match.
        Assert.Equal(3, pagesSearched);
        Assert.Equal(2, result.TotalMatchesCount);
        // The match index counts from 0: the first match is current after the search.
        Assert.Equal(0, result.CurrentMatchIndex);
        // Moving from the first match (page 1) to the second also scrolls the viewer to that
        // match's page, 3.
        result.GoToNextMatch();
        Assert.Equal(1, result.CurrentMatchIndex);
        Assert.Equal(3, viewer.PageNumber);

        // A search starts at the page in view (3) and searches pages 1 and 2 last: before they are searched, going
        // back from the first match goes round to page 4, and going on from there comes back to page 3.
        var later = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeTextPdf("Valve one", "No match", "Valve two", "Valve three"), 300, 300);
        // Going to page 3 first makes it the page in view, so the search begins there.
        later.GoToPage(3);
        var pages = new List<int>();
        bool moved = false;
        // This handler runs while the search is still going. Once two pages (3 and 4) are
        // searched, it moves between matches on another task.
        later.TextSearchProgress += (s, e) =>
        {
            // Wait(5000) bounds the navigation, so if moving blocks on the running search, moved
            // stays false and the test fails with its message instead of hanging.
            if (e.TotalPagesSearched == 2)
                moved = Task.Run(() =>
                {
                    e.SearchResult.GoToPreviousMatch();
                    // The page in view is recorded after each move; the expected order is 4, then
                    // 3.
                    pages.Add(later.PageNumber);
                    e.SearchResult.GoToNextMatch();
                    pages.Add(later.PageNumber);
                }).Wait(5000);
        };
        var laterResult = await later.SearchTextAsync("valve");
        Assert.True(moved, "going to another match did not come back");
        Assert.Equal(new[] { 4, 3 }, pages);
        // By the end, the matches on pages 1, 3 and 4 are counted. Going back and then on again
        // leaves the current match at index 0, the one on page 3 where the search began.
        Assert.Equal((3, 0), (laterResult.TotalMatchesCount, laterResult.CurrentMatchIndex));
    }

    [Fact]
    public async Task Ink_drawn_on_a_page_is_in_the_saved_document()
    {
        // A 300 x 400 page in a 300 x 400 viewer, so the touch points below are expected to land
        // on the same numbers in page points, as the bounds checks rely on.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.AnnotationMode = AnnotationMode.Ink;
        // Ink mode is switched on before the canvas is looked up; Single fails the test unless
        // there is exactly one canvas.
        var canvas = PdfViewerHost.Descendants(viewer.DocumentView).OfType<InkCanvasExt>().Single();
        // A press, two moves and a release, all with pointer id 1, make one stroke through (100,
        // 100), (150, 120) and (200, 100). Calling OnTouch directly stands for the platform's
        // touch events.
        foreach (var (action, x, y) in new[] { (PointerActions.Pressed, 100, 100), (PointerActions.Moved, 150, 120), (PointerActions.Moved, 200, 100), (PointerActions.Released, 200, 100) })
            canvas.OnTouch(new Syncfusion.Maui.Core.Internals.PointerEventArgs(1, action, new Point(x, y)));
        // Ink mode is left before saving; the saved page is then expected to hold exactly one
        // annotation.
        viewer.AnnotationMode = AnnotationMode.None;

        using var saved = new MemoryStream();
        viewer.SaveDocument(saved);

        // PdfPig reads the saved bytes on its own, so the check is on the file and not on the
        // viewer's state.
        using var pdf = UglyToad.PdfPig.PdfDocument.Open(saved.ToArray());
        var annotation = Assert.Single(pdf.GetPage(1).ExperimentalAccess.GetAnnotations());
        Assert.Equal(UglyToad.PdfPig.Annotations.AnnotationType.Ink, annotation.Type);
        // The ink spans x 100..200 and, measured from the top, y 100..120 (PDF y 280..300 on a 400 high page).
        Assert.InRange(annotation.Rectangle.Left, 97, 100);
        Assert.InRange(annotation.Rectangle.Right, 200, 203);
        Assert.InRange(annotation.Rectangle.Top, 300, 303);
        Assert.InRange(annotation.Rectangle.Bottom, 277, 280);
    }

    [Fact]
    public async Task A_filled_field_reports_its_change_and_its_value_is_exported()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeFormPdf(), 300, 400);
        // Form fields are read after the document loads, so the test waits for the one field to
        // appear.
        await PdfViewerHost.WaitUntil(() => viewer.FormFields.Count == 1);
        FormFieldValueChangedEventArgs change = null;
        viewer.FormFieldValueChanged += (s, e) => change = e;

        ((TextFormField)viewer.FormFields[0]).Text = "Pump 7";

        // The check follows the assignment at once, so the event is expected to be raised from the
        // setter. The field starts empty, so the old value is "". The ?. operators make a missing
        // event fail the comparison rather than throw.
        Assert.Equal(("Name", "", "Pump 7"), (change?.FormField.Name, change?.OldValue as string, change?.NewValue as string));

        using var exported = new MemoryStream();
        viewer.ExportFormData(exported, DataFormat.Json);

        // The exact text is compared: the field name as key and its value as a string, with no
        // whitespace.
        Assert.Equal("{\"Name\":\"Pump 7\"}", System.Text.Encoding.UTF8.GetString(exported.ToArray()));
    }

    [Fact]
    public async Task A_protected_document_asks_for_its_password_and_opens_with_the_right_one()
    {
        var pdf = PdfViewerHost.Protect(PdfViewerHost.MakePdf((300, 400), (300, 400)), "secret");
        // The viewer is set up by hand, not through ShowAsync, because ShowAsync waits for pages,
        // and none load before the password is given.
        var viewer = new SfPdfViewer { ShowToolbars = false };
        PasswordRequestedEventArgs request = null;
        // Marking the request handled keeps the viewer's own prompt out of it; the next test
        // leaves the request unhandled and gets the viewer's PasswordDialog instead.
        viewer.PasswordRequested += (s, e) => { request = e; e.Handled = true; };
        viewer.DocumentSource = new MemoryStream(pdf);
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400));
        await PdfViewerHost.WaitUntil(() => request != null);
        // While the password is awaited, no pages are loaded.
        Assert.Equal(0, viewer.PageCount);

        string failure = null;
        // The handler is attached before LoadDocument so that the failure from the wrong password
        // is caught.
        viewer.DocumentLoadFailed += (s, e) => failure = e.Message;
        viewer.LoadDocument(new MemoryStream(pdf), "wrong");
        await PdfViewerHost.WaitUntil(() => failure != null);
        Assert.Equal(0, viewer.PageCount);

        // Loading again on the same viewer with the right password brings in both pages.
        viewer.LoadDocument(new MemoryStream(pdf), "secret");
        await PdfViewerHost.WaitUntil(() => viewer.PageCount == 2);
        viewer.UnloadDocument(); // as the app's page does: the wrong password's error dialog closes with it
    }

    [Fact]
    public async Task A_protected_document_opens_through_the_password_dialog_and_its_saved_copy_asks_again()
    {
        var pdf = PdfViewerHost.Protect(PdfViewerHost.MakePdf((300, 400), (300, 400)), "secret");
        var viewer = new SfPdfViewer { ShowToolbars = false };
        viewer.DocumentSource = new MemoryStream(pdf);
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400));
        // No PasswordRequested handler is attached, so the viewer opens its own dialog; the test
        // waits until it is open.
        await PdfViewerHost.WaitUntil(() => PdfViewerHost.Descendants(viewer).OfType<PasswordDialog>().Any(d => d.IsOpen));
        var dialog = PdfViewerHost.Descendants(viewer).OfType<PasswordDialog>().Single();

        PdfViewerHost.Descendants(dialog).OfType<Entry>().Single().Text = "secret";
        // Single requires exactly one button in the dialog to have a command; that button is the
        // one tapped after the password is typed.
        PdfViewerHost.Descendants(dialog).OfType<Button>().Single(b => b.Command != null).Tap();

        // Both conditions are awaited: the pages are loaded and the dialog has closed.
        await PdfViewerHost.WaitUntil(() => viewer.PageCount == 2 && !dialog.IsOpen);
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1) { FlattenOnSave = true }); // saved through a flattened copy
        using var saved = new MemoryStream();
        viewer.SaveDocument(saved);
        // A second viewer opens the saved copy; asking for the password again shows that the save
        // kept the protection.
        var other = new SfPdfViewer { ShowToolbars = false };
        PasswordRequestedEventArgs request = null;
        other.PasswordRequested += (s, e) => { request = e; e.Handled = true; };
        other.DocumentSource = new MemoryStream(saved.ToArray());
        PdfViewerHost.Arrange(other, new Rect(0, 0, 300, 400));
        await PdfViewerHost.WaitUntil(() => request != null);
        Assert.Equal(0, other.PageCount);
        // The saved copy opens with the same password as the original.
        other.LoadDocument(new MemoryStream(saved.ToArray()), "secret");
        await PdfViewerHost.WaitUntil(() => other.PageCount == 2);
    }

    [Fact]
    public async Task Tapping_a_text_field_lets_it_be_typed_into()
    {
        // The "Name" field spans x 50..250 and, from the top, y 200..230 of the 300 x 400 page.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeFormPdf(), 300, 400);
        // The text field's view appears once the page's form fields are built.
        await PdfViewerHost.WaitUntil(() => PdfViewerHost.Descendants(viewer.DocumentView).OfType<TextBoxWidgetView>().Any());
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400)); // the field's view gets its text box when laid out, as on the phone
        var entries = PdfViewerHost.Descendants(viewer.DocumentView).OfType<TextInputView>().ToList();
        Assert.NotEmpty(entries);
        foreach (var entry in entries)
            entry.Handler = new PdfViewerHost.FocusHandler();
        var focus = new List<bool>();
        viewer.FormFieldFocusChanged += (s, e) => focus.Add(e.HasFocus);

        // The point (150, 215) is inside the field (x 50..250, y 200..230), so the tap is expected
        // to give it the focus once.
        PdfViewerHost.TapPage(viewer, 1, 150, 215);
        Assert.Equal(new[] { true }, focus);
        // Single requires exactly one text input to hold the focus after the tap.
        entries.Single(e => e.IsFocused).Text = "Jane Doe";
        // The point (150, 350) is below the field, so this tap takes the focus away.
        PdfViewerHost.TapPage(viewer, 1, 150, 350);

        Assert.Equal(new[] { true, false }, focus);
        // The text typed into the view is checked on the form field only after the focus has moved
        // away.
        Assert.Equal("Jane Doe", ((TextFormField)viewer.FormFields[0]).Text);
    }

    [Fact]
    public async Task Check_box_combo_list_and_radio_choices_are_saved()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeChoiceFormPdf(), 300, 400);
        // Four fields: the check box, the combo box, the list box and the radio group.
        await PdfViewerHost.WaitUntil(() => viewer.FormFields.Count == 4);

        viewer.FormFields.OfType<CheckboxFormField>().Single().IsChecked = true;
        var combo = viewer.FormFields.OfType<ComboBoxFormField>().Single();
        // The items come in the order of the field's /Opt array.
        Assert.Equal(new[] { "Pump", "Valve", "Pipe" }, combo.Items);
        combo.SelectedItem = "Valve";
        viewer.FormFields.OfType<ListBoxFormField>().Single().SelectedItems = new() { "B" };
        var radio = viewer.FormFields.OfType<RadioButtonFormField>().Single();
        // The radio items are the on-state names of its two widgets, Low then High.
        Assert.Equal(new[] { "Low", "High" }, radio.Items);
        radio.SelectedItem = "High";

        using var saved = new MemoryStream();
        viewer.SaveDocument(saved);
        // PdfSharp reads the saved file on its own, read-only in Import mode.
        var document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(saved.ToArray()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        // Each field's /V is turned into PdfSharp's text form: names as "/Yes", strings in
        // parentheses as "(Valve)". It is null when the field has no value.
        var values = document.AcroForm.Fields.Names.ToDictionary(n => n, n => document.AcroForm.Fields[n].Elements["/V"]?.ToString());
        Assert.Equal("/Yes", values["Done"]);
        Assert.Equal("(Valve)", values["Kind"]);
        // The list box is multi-select, so its value is accepted either as one string or as a
        // one-item array.
        Assert.Matches(@"^\[?\(B\)\]?$", values["Parts"]);
        Assert.Equal("/High", values["Priority"]);

        // A check box whose background colour is taken away is saved with its choice.
        viewer.FormFields.OfType<CheckboxFormField>().Single().Widgets[0].BackgroundColor = null;
        using var again = new MemoryStream();
        // Saving a second time from the same viewer after the change.
        viewer.SaveDocument(again);
        var reopened = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(again.ToArray()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        Assert.Equal("/Yes", reopened.AcroForm.Fields["Done"].Elements["/V"]?.ToString());

        // So is a push button whose background colour is taken away (the "Name" field made a push button).
        var form = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(PdfViewerHost.MakeFormPdf()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        // /Btn with the push-button flag (1 << 16, field flag bit 17 in the PDF format) turns the
        // text field into a push button.
        form.AcroForm.Elements.GetArray("/Fields").Elements.GetDictionary(0).Elements.SetName("/FT", "/Btn");
        form.AcroForm.Elements.GetArray("/Fields").Elements.GetDictionary(0).Elements.SetInteger("/Ff", 1 << 16);
        var buttonPdf = new MemoryStream();
        // The false argument keeps the stream open for ToArray.
        form.Save(buttonPdf, false);
        var buttons = await PdfViewerHost.ShowAsync(buttonPdf.ToArray(), 300, 400);
        await PdfViewerHost.WaitUntil(() => buttons.FormFields.Count == 1);
        buttons.FormFields.OfType<ButtonFormField>().Single().Widgets[0].BackgroundColor = null;
        using var savedButton = new MemoryStream();
        buttons.SaveDocument(savedButton);
        // The save completes and the saved form still holds only the "Name" field.
        Assert.Equal("Name", PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(savedButton.ToArray()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).AcroForm.Fields.Names.Single());

        // The combo box's arrow is drawn at its right end, also after the box is laid out again larger.
        await PdfViewerHost.WaitUntil(() => PdfViewerHost.Descendants(viewer.DocumentView).OfType<ComboBoxWidgetView>().Any());
        // Single requires exactly one combo box view on the page.
        var comboView = PdfViewerHost.Descendants(viewer.DocumentView).OfType<ComboBoxWidgetView>().Single();
        var arrows = new List<PathF>();
        var (canvas, drawing) = Fake<ICanvas>.Create();
        // Each path filled on the fake canvas is recorded, so the last one is the arrow of the
        // latest draw.
        drawing.On(nameof(ICanvas.FillPath), args => { arrows.Add((PathF)args[0]); return null; });
        // The same view is laid out and drawn at 100 x 20 and then at 200 x 40.
        foreach (var (width, height) in new[] { (100, 20), (200, 40) })
        {
            PdfViewerHost.Arrange(comboView, new Rect(comboView.X, comboView.Y, width, height));
            ((IDrawable)comboView).Draw(canvas, new RectF(0, 0, width, height));
            // The arrow's right edge must lie in the last 15 units of the width: 85..100 for the
            // first size and 185..200 for the second.
            Assert.InRange(arrows[^1].Bounds.Right, width - 15, width);
        }
    }

    [Fact]
    public async Task A_straight_line_signed_on_a_signature_field_is_placed_inside_it()
    {
        // The "Name" field, made a signature field, spans x 50..250 and, from the top, y 200..230 of the 300 x 400 page.
        var form = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(PdfViewerHost.MakeFormPdf()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        // /Sig turns the "Name" text field into a signature field.
        form.AcroForm.Elements.GetArray("/Fields").Elements.GetDictionary(0).Elements.SetName("/FT", "/Sig");
        var pdf = new MemoryStream();
        form.Save(pdf, false);
        var viewer = await PdfViewerHost.ShowAsync(pdf.ToArray(), 300, 400);
        await PdfViewerHost.WaitUntil(() => PdfViewerHost.Descendants(viewer.DocumentView).OfType<SignatureWidgetView>().Any());
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400)); // the field's view is laid out, as on the phone
        InkAnnotation signature = null;
        // The value is kept only when it is an ink annotation; any other value leaves it null.
        viewer.FormFieldValueChanged += (s, e) => signature = e.NewValue as InkAnnotation;

        // The tap at (150, 215) is inside the field and opens the signature pad dialog.
        PdfViewerHost.TapPage(viewer, 1, 150, 215);
        var dialog = PdfViewerHost.Descendants(viewer).OfType<SignaturePadDialog>().Single();
        // The pad is used as an IGraphicsView so that its touch interaction can be driven as the
        // platform would.
        IGraphicsView pad = PdfViewerHost.Descendants(dialog).OfType<SignaturePadView>().Single();
        // One straight horizontal stroke from (20, 100) to (120, 100) in the pad's coordinates.
        pad.StartInteraction(new[] { new PointF(20, 100) });
        pad.DragInteraction(new[] { new PointF(120, 100) });
        pad.EndInteraction(new[] { new PointF(120, 100) }, true);
        // The dialog's "Create" button is found by its text.
        PdfViewerHost.Descendants(dialog).OfType<Button>().Single(b => b.Text == "Create").Tap();

        Assert.NotNull(signature);
        // Each stroke is a flat list that alternates x and y. The even positions are therefore x
        // and must lie in 50..250, and the odd ones are y and must lie in 200..230, the field's
        // bounds from the top.
        var points = signature.PointsCollection.SelectMany(stroke => stroke).ToList();
        Assert.All(points.Where((_, i) => i % 2 == 0), x => Assert.InRange(x, 50, 250));
        Assert.All(points.Where((_, i) => i % 2 == 1), y => Assert.InRange(y, 200, 230));
    }

    [Fact]
    public async Task A_long_press_selects_the_word_under_it()
    {
        // "Valve one" is written in 24 pt Helvetica from (50, 100) from the top, baseline at PDF y 300.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeTextPdf("Valve one"), 300, 400);
        // The last selection reported is kept.
        TextSelectionChangedEventArgs selection = null;
        viewer.TextSelectionChanged += (s, e) => selection = e;

        // The page's text is read in the background once the page is shown: until then a long press selects nothing.
        await PdfViewerHost.RepeatUntil(
            () => viewer.ScrollView.OnLongPress(new Syncfusion.Maui.Core.Internals.LongPressEventArgs(new Point(140, 92))),
            () => selection != null);

        // The press at (140, 92) is 8 points above the baseline, which is 100 from the top, and
        // falls on the second word. Trim allows the selection to carry spaces.
        Assert.Equal("one", selection.SelectedText.Trim());
        // Page numbers in the event count from 1.
        Assert.Equal(1, selection.PageNumber);
    }

    [Fact]
    public async Task Form_data_exported_as_xfdf_fills_the_form_of_another_viewer()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeFormPdf(), 300, 400);
        // The field is filled only after it has loaded.
        await PdfViewerHost.WaitUntil(() => viewer.FormFields.Count == 1);
        ((TextFormField)viewer.FormFields[0]).Text = "Pump 7";
        using var exported = new MemoryStream();
        // The data is exported as XFDF from the first viewer.
        viewer.ExportFormData(exported, DataFormat.XFdf);

        var other = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeFormPdf(), 300, 400);
        await PdfViewerHost.WaitUntil(() => other.FormFields.Count == 1);
        // Export leaves the stream at its end; it is rewound so that the import reads from the
        // start.
        exported.Position = 0;
        other.ImportFormData(exported, DataFormat.XFdf);

        // The imported value is on the second viewer's field.
        Assert.Equal("Pump 7", ((TextFormField)other.FormFields[0]).Text);
        using var saved = new MemoryStream();
        other.SaveDocument(saved);
        var document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(saved.ToArray()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        // GetString returns the value without the parentheses that ToString shows in the test
        // above.
        Assert.Equal("Pump 7", document.AcroForm.Fields["Name"].Elements.GetString("/V"));
    }
}

