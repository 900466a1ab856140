/*
 * Stand-in for TX Text Control's TextControl, written from the calls TXManaged makes: a Windows Forms
 * control whose document is the stand-in's text engine (Document.cs) and whose view is a RichTextBox. The
 * view shows the text with its character formats; typing in it is taken back into the document as
 * insertions and deletions. Objects are shown as child controls over the view. Loading, saving, printing,
 * undo, clipboard and the dialogs work on the document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TXTextControl.DataVisualization;

namespace TXTextControl
{
    public delegate void TextContextMenuEventHandler(object sender, TextContextMenuEventArgs e);
    public delegate void HypertextLinkEventHandler(object sender, HypertextLinkEventArgs e);
    public delegate void DocumentLinkEventHandler(object sender, DocumentLinkEventArgs e);
    public delegate void ImageEventHandler(object sender, ImageEventArgs e);
    public delegate void TextFrameEventHandler(object sender, TextFrameEventArgs e);
    public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);
    public delegate void HeaderFooterEventHandler(object sender, HeaderFooterEventArgs e);

    public class TextContextMenuEventArgs : CancelEventArgs
    {
        internal TextContextMenuEventArgs(ContextMenuStrip menu, ContextMenuLocation location) { TextContextMenu = menu; ContextMenuLocation = location; }
        public ContextMenuStrip TextContextMenu { get; private set; }
        public ContextMenuLocation ContextMenuLocation { get; private set; }
    }

    public class HypertextLinkEventArgs : EventArgs { internal HypertextLinkEventArgs(HypertextLink l) { HypertextLink = l; } public HypertextLink HypertextLink { get; private set; } }
    public class DocumentLinkEventArgs : EventArgs { internal DocumentLinkEventArgs(DocumentLink l) { DocumentLink = l; } public DocumentLink DocumentLink { get; private set; } }
    public class ImageEventArgs : EventArgs { internal ImageEventArgs(Image i) { Image = i; } public Image Image { get; private set; } }
    public class TextFrameEventArgs : EventArgs { internal TextFrameEventArgs(TextFrame f) { TextFrame = f; } public TextFrame TextFrame { get; private set; } }
    public class TextFieldEventArgs : EventArgs { internal TextFieldEventArgs(TextField f) { TextField = f; } public TextField TextField { get; private set; } }
    public class HeaderFooterEventArgs : EventArgs { internal HeaderFooterEventArgs(HeaderFooter h) { HeaderFooter = h; } public HeaderFooter HeaderFooter { get; private set; } }

    public class DisplayColors
    {
        internal event EventHandler Changed;
        private Color _desktop = SystemColors.AppWorkspace;
        /// <summary>
        /// Only DesktopColor has an effect in this stub: setting it recolors the control's
        /// background through Changed. The other colors are only stored, while TX Text Control
        /// paints with them.
        /// </summary>
        public Color DarkShadowColor { get; set; }
        public Color LightShadowColor { get; set; }
        public Color DesktopColor { get { return _desktop; } set { _desktop = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color FrameColor { get; set; }
    }

    /// <summary>What TextControl and ServerTextControl share: the document and the work done on it.</summary>
    internal static class Engine
    {
        internal static void Load(Document d, string data, StringStreamType type)
        {
            d.PushUndo();
            Formats.LoadString(d, data, type);
            d.SelStart = d.SelLength = 0;
            d.RaiseChanged();
        }

        internal static void Load(Document d, Stream stream, StreamType type)
        {
            d.PushUndo();
            Formats.Load(d, stream, type);
            d.SelStart = d.SelLength = 0;
            d.RaiseChanged();
        }

        internal static void Append(Document d, string data, StringStreamType type, AppendSettings settings)
        {
            d.PushUndo();
            var frag = Formats.Read(data, type, d);
            int at = d.Length;
            if ((settings & AppendSettings.StartWithNewParagraph) != 0 && at > 0 && d.Text[at - 1] != '\n') at += d.Insert(at, "\n");
            if ((settings & AppendSettings.UseFormatting) != 0 && type == StringStreamType.RichTextFormat)
            {
                // the appended styles take the place of those of the same name
                foreach (var st in frag.Styles)
                {
                    int i = d.Root.Styles.FindIndex(x => x.Name == st.Name);
                    if (i >= 0) d.Root.Styles[i] = st; else d.Root.Styles.Add(st);
                }
            }
            d.InsertFragment(at, frag);
            d.RaiseChanged();
        }

        internal static void Save(Document d, string path, StreamType type)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                Formats.Save(d, fs, type);
        }

        internal static void Print(Document d, PrintDocument printDocument)
        {
            var layout = PageLayout.Of(d);
            int from = 1, to = layout.Pages;
            var ps = printDocument.PrinterSettings;
            if (ps.PrintRange == PrintRange.SomePages) { from = Math.Max(1, ps.FromPage); to = Math.Min(layout.Pages, ps.ToPage); }
            int page = from;
            PrintPageEventHandler handler = (s, e) =>
            {
                // the application's own handlers ran first and may have left a transform (a watermark)
                e.Graphics.ResetTransform();
                e.Graphics.PageUnit = GraphicsUnit.Display;
                var canvas = new GdiCanvas(e.Graphics, 100f / 1440f, 1f / 20);
                layout.Draw(canvas, page);
                page++;
                e.HasMorePages = page <= to;
            };
            printDocument.PrintPage += handler;
            try { printDocument.Print(); }
            finally { printDocument.PrintPage -= handler; }
        }
    }

    /// <summary>Draws pages with System.Drawing (printing, the print preview).</summary>
    internal class GdiCanvas : IPageCanvas
    {
        private readonly Graphics _g;
        private readonly float _scale, _textScale;

        /// <summary>
        /// Scale is page units per twip. Mono draws text in the units of the surface whatever the page unit (points
        /// when printing, where the page unit is hundredths of an inch): textScale is those units per twip where they differ.
        /// </summary>
        public GdiCanvas(Graphics g, float scale, float textScale = 0) { _g = g; _scale = scale; _textScale = textScale > 0 ? textScale : scale; }

        public void Text(string text, CharFormat f, float x, float y)
        {
            if (string.IsNullOrEmpty(text)) return;
            // the family the layout measured the text in, sized in units of the surface
            using (var font = f.ToFont(20 * _textScale, Pdf.Family(f.FontName), GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(f.ForeColor.IsEmpty ? Color.Black : f.ForeColor))
                _g.DrawString(text.Replace('\a', ' '), font, brush, x * _textScale, y * _textScale, StringFormat.GenericTypographic);
        }

        public void Picture(Bitmap bitmap, RectangleF r) { _g.DrawImage(bitmap, r.X * _scale, r.Y * _scale, r.Width * _scale, r.Height * _scale); }

        public void Rect(RectangleF r, Color line, Color fill, float width)
        {
            if (!fill.IsEmpty && fill.A != 0) using (var b = new SolidBrush(fill)) _g.FillRectangle(b, r.X * _scale, r.Y * _scale, r.Width * _scale, r.Height * _scale);
            if (!line.IsEmpty && line.A != 0) using (var p = new Pen(line, Math.Max(1, width * _scale))) _g.DrawRectangle(p, r.X * _scale, r.Y * _scale, r.Width * _scale, r.Height * _scale);
        }

        public void Line(float x1, float y1, float x2, float y2, Color color, float width)
        {
            using (var p = new Pen(color, Math.Max(1, width * _scale))) _g.DrawLine(p, x1 * _scale, y1 * _scale, x2 * _scale, y2 * _scale);
        }

        public void Polygon(PointF[] points, Color line, Color fill, float width)
        {
            var scaled = points.Select(p => new PointF(p.X * _scale, p.Y * _scale)).ToArray();
            if (!fill.IsEmpty && fill.A != 0) using (var b = new SolidBrush(fill)) _g.FillPolygon(b, scaled);
            if (!line.IsEmpty && line.A != 0) using (var p = new Pen(line, Math.Max(1, width * _scale))) _g.DrawPolygon(p, scaled);
        }
    }

    public class TextControl : UserControl
    {
        internal readonly Document Doc = new Document();
        private readonly RichTextBox _view = new RichTextBox();
        private readonly Panel _page = new Panel();
        private string _shown = string.Empty;
        private Document _shownDoc;
        private bool _rendering;
        private int _zoom = 100;
        private ViewMode _viewMode = ViewMode.NormalView;
        private bool _controlChars, _textFrameMarkerLines = true, _drawingMarkerLines = true, _documentTargetMarkers;
        private DateTime _lastTyping;
        private EditMode _editMode = EditMode.Edit;
        private readonly InputFormat _inputFormat;
        private TextField _currentField;

        public TextControl()
        {
            _inputFormat = new InputFormat(() => ActiveDoc);
            DisplayColors = new DisplayColors();
            DisplayColors.Changed += (s, e) => BackColor = DisplayColors.DesktopColor;
            _view.BorderStyle = BorderStyle.None;
            _view.Dock = DockStyle.Fill;
            _view.HideSelection = false;
            _view.AcceptsTab = true;
            _view.DetectUrls = false;
            _page.Dock = DockStyle.Fill;
            _page.BackColor = Color.White;
            _page.Controls.Add(_view);
            Controls.Add(_page);
            Padding = new Padding(40, 10, 40, 10);
            _view.TextChanged += View_TextChanged;
            _view.SelectionChanged += View_SelectionChanged;
            _view.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) View_KeyDown(e); };
            _view.KeyPress += (s, e) => OnKeyPress(e);
            _view.GotFocus += (s, e) => OnGotFocus(e);
            _view.MouseUp += View_MouseUp;
            _view.VScroll += (s, e) => RenderObjects(_shownDoc ?? Doc, _zoom / 100f);
            _view.DragEnter += (s, e) => OnDragEnter(e);
            _view.DragOver += (s, e) => OnDragOver(e);
            _view.DragDrop += (s, e) => OnDragDrop(e);
            Doc.Changed += (s, e) => DocumentChanged();
            Doc.SelectionChanged += (s, e) => SelectionMoved();
            Doc.ObjectRemoved += ObjectRemoved;
            Doc.HeaderFooterToggled += (hf, on) =>
            {
                if (on) HeaderFooterActivated?.Invoke(this, new HeaderFooterEventArgs(hf));
                else HeaderFooterDeactivated?.Invoke(this, new HeaderFooterEventArgs(hf));
            };
            Render();
        }

        // ---- events ----
        public event EventHandler Changed, FormattingStyleListChanged, InputPositionChanged, Zoomed;
        public event TextContextMenuEventHandler TextContextMenuOpening;
        public event HypertextLinkEventHandler HypertextLinkClicked;
        public event DocumentLinkEventHandler DocumentLinkClicked;
        public event ImageEventHandler ImageCreated, ImageDeleted, ImageSelected, ImageDeselected;
        public event TextFrameEventHandler TextFrameCreated, TextFrameDeleted, TextFrameSelected, TextFrameDeselected;
        public event ChartEventHandler ChartDeleted, ChartSelected, ChartDeselected;
        public event BarcodeEventHandler BarcodeDeleted, BarcodeSelected, BarcodeDeselected;
        public event DrawingEventHandler DrawingDeleted, DrawingSelected, DrawingDeselected, DrawingActivated, DrawingDeactivated;
        public event TextFieldEventHandler TextFieldEntered, TextFieldLeft, TextFieldDeleted;
        public event HeaderFooterEventHandler HeaderFooterActivated, HeaderFooterDeactivated;

        // ---- settings ----
        public DisplayColors DisplayColors { get; private set; }
        /// <summary>
        /// The ruler bars are only stored here and are not linked to the view, unlike TX Text
        /// Control, which connects a RulerBar to the control it is set on.
        /// </summary>
        public RulerBar RulerBar { get; set; }
        public RulerBar VerticalRulerBar { get; set; }
        private StatusBar _statusBar;
        public StatusBar StatusBar { get { return _statusBar; } set { _statusBar = value; UpdateStatus(); } }
        /// <summary>
        /// Only stored in this stub, so dragging text out of the view stays off whatever the value.
        /// In TX Text Control this property turns that dragging on.
        /// </summary>
        public bool AllowDrag { get; set; }
        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; _view.AllowDrop = value; } }
        public bool HideSelection { get { return _view.HideSelection; } set { _view.HideSelection = value; } }
        public InsertionMode InsertionMode { get; set; }
        public MeasuringUnit PageUnit { get; set; }
        public bool IsSpellCheckingEnabled { get { return _spell; } set { _spell = value; Render(); } }
        private bool _spell;
        public TXSpell.TXSpellChecker SpellChecker { get; set; }
        /// <summary>
        /// Setting this does not scroll the view in this stub. Getting it returns the last value
        /// set, not the view's scroll position as in TX Text Control.
        /// </summary>
        public Point ScrollLocation { get; set; }
        public bool CanCopy { get { return ActiveDoc.SelLength > 0; } }
        public bool CanPaste { get { return _editMode == EditMode.Edit && (Clipboard.ContainsText() || Clipboard.ContainsImage() || Clipboard.ContainsData(DataFormats.Rtf)); } }
        public bool CanUndo { get { return Doc.UndoStack.Count > 0; } }
        public bool CanRedo { get { return Doc.RedoStack.Count > 0; } }
        public int Pages { get { return PageLayout.Of(Doc).Pages; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; Doc.DefaultChar = Doc.DefaultChar.With(c => { c.FontName = value.Name; c.FontSize = (int)(value.SizeInPoints * 20); }); } }

        public EditMode EditMode
        {
            get { return _editMode; }
            set { _editMode = value; _view.ReadOnly = value != EditMode.Edit; }
        }

        public int ZoomFactor
        {
            get { return _zoom; }
            set { _zoom = Math.Max(10, Math.Min(400, value)); Render(); Zoomed?.Invoke(this, EventArgs.Empty); }
        }

        public ViewMode ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; _page.Padding = value == ViewMode.DraftView ? Padding.Empty : new Padding(30, 20, 30, 20); Padding = value == ViewMode.DraftView ? Padding.Empty : new Padding(40, 10, 40, 10); }
        }

        public bool ControlChars { get { return _controlChars; } set { _controlChars = value; Render(); } }
        public bool TextFrameMarkerLines { get { return _textFrameMarkerLines; } set { _textFrameMarkerLines = value; Render(); } }
        public bool DrawingMarkerLines { get { return _drawingMarkerLines; } set { _drawingMarkerLines = value; Render(); } }
        public bool DocumentTargetMarkers { get { return _documentTargetMarkers; } set { _documentTargetMarkers = value; Render(); } }

        public PageSize PageSize
        {
            get { var s = Doc.SectionFormats[0]; return new PageSize(s.PageWidth, s.PageHeight); }
            set { foreach (var s in Doc.SectionFormats) { s.PageWidth = ToTwips(value.Width); s.PageHeight = ToTwips(value.Height); } Doc.RaiseChanged(); }
        }

        private double ToTwips(double v) { return PageUnit == MeasuringUnit.Point ? v * 20 : PageUnit == MeasuringUnit.Inch ? v * 1440 : PageUnit == MeasuringUnit.Centimeters ? v * 567 : PageUnit == MeasuringUnit.Millimeters ? v * 56.7 : v; }

        // ---- document parts and collections ----
        internal Document ActiveDoc
        {
            get
            {
                var part = Doc.ActivePart;
                if (part is HeaderFooter) return ((HeaderFooter)part).Doc;
                if (part is TextFrame) return ((TextFrame)part).Content;
                return Doc;
            }
        }

        public Selection Selection { get { return new Selection(() => ActiveDoc); } }
        public InputFormat InputFormat { get { return _inputFormat; } }
        public InputPosition InputPosition
        {
            get { return new InputPosition(ActiveDoc, ActiveDoc.SelStart); }
            set { Select(value.TextPosition, 0); }
        }
        public TableCollection Tables { get { return new TableCollection(() => ActiveDoc); } }
        public SectionCollection Sections { get { return new SectionCollection(() => Doc); } }
        public HeaderFooterCollection HeadersAndFooters { get { return new HeaderFooterCollection(Doc, null); } }
        public TextPartCollection TextParts { get { return new TextPartCollection(Doc); } }
        public DocumentTargetCollection DocumentTargets { get { return new DocumentTargetCollection(() => ActiveDoc); } }
        public DocumentLinkCollection DocumentLinks { get { return new DocumentLinkCollection(() => ActiveDoc); } }
        public HypertextLinkCollection HypertextLinks { get { return new HypertextLinkCollection(() => ActiveDoc); } }
        public TextFieldCollection TextFields { get { return new TextFieldCollection(() => ActiveDoc); } }
        public ApplicationFieldCollection ApplicationFields { get { return new ApplicationFieldCollection(() => ActiveDoc); } }
        public ImageCollection Images { get { return new ImageCollection(() => ActiveDoc, null); } }
        public TextFrameCollection TextFrames { get { return new TextFrameCollection(() => Doc, f => TextFrameCreated?.Invoke(this, new TextFrameEventArgs((TextFrame)f))); } }
        public DrawingCollection Drawings { get { return new DrawingCollection(() => Doc, this); } }
        public FrameCollection Frames { get { return new FrameCollection(() => Doc); } }
        public LineCollection Lines { get { return new LineCollection(() => ActiveDoc); } }
        public ParagraphCollection Paragraphs { get { return new ParagraphCollection(() => ActiveDoc, this); } }
        public TextCharCollection TextChars { get { return new TextCharCollection(() => ActiveDoc, this); } }
        public PageCollection GetPages() { return new PageCollection(() => Doc); }
        public string Text { get { return Formats.PlainText(Doc, 0, Doc.Length); } set { Engine.Load(Doc, value, StringStreamType.PlainText); } }

        // ---- editing ----
        public void Select(int start, int length) { var d = ActiveDoc; d.Select(start, length); d.PendingFormat = null; SelectionMoved(); }
        public void SelectAll() { Select(0, ActiveDoc.Length); }
        public void Undo() { Doc.Undo(); }
        public void Redo() { Doc.Redo(); }
        public void ResetContents() { Doc.PushUndo(); Doc.ActivePart = null; Doc.Clear(false); Doc.RaiseChanged(); }
        public void Clear() { Selection.Text = string.Empty; }

        public int Find(string text, int start, FindOptions options)
        {
            int found = ActiveDoc.Find(text, start, options);
            if (found >= 0) Select(found, text.Length);
            return found;
        }

        public void Find() { new FindReplaceDialog(this, false).Show(FindForm()); }
        public void Replace() { new FindReplaceDialog(this, true).Show(FindForm()); }

        public void Copy()
        {
            var d = ActiveDoc;
            if (d.SelLength == 0) return;
            var data = new DataObject();
            data.SetData(DataFormats.Rtf, RtfWriter.Write(d, d.SelStart, d.SelLength, false));
            data.SetData(DataFormats.UnicodeText, Formats.PlainText(d, d.SelStart, d.SelLength));
            Clipboard.SetDataObject(data, true);
        }

        public void Cut() { if (ActiveDoc.SelLength == 0) return; Copy(); Selection.Text = string.Empty; }

        public void Paste()
        {
            var formats = GetClipboardFormats();
            if (formats.Length > 0) Paste(formats[0]);
        }

        public void Paste(ClipboardFormat format)
        {
            if (_editMode != EditMode.Edit) return;
            switch (format)
            {
                case ClipboardFormat.RichTextFormat:
                case ClipboardFormat.TXTextControlFormat:
                    string rtf = Clipboard.GetData(DataFormats.Rtf) as string;
                    if (rtf != null) { Selection.Load(rtf, StringStreamType.RichTextFormat); return; }
                    goto default;
                case ClipboardFormat.HTMLFormat:
                    string html = Clipboard.GetData(DataFormats.Html) as string;
                    if (html != null) { Selection.Load(html.Substring(Math.Max(0, html.IndexOf('<'))), StringStreamType.HTMLFormat); return; }
                    goto default;
                case ClipboardFormat.Image:
                    var bmp = Clipboard.GetImage();
                    if (bmp != null) Images.Add(new Image(bmp), -1);
                    return;
                default:
                    if (Clipboard.ContainsText()) Selection.Text = Clipboard.GetText();
                    return;
            }
        }

        /// <summary>The formats on the clipboard that can be pasted, the richest first.</summary>
        public ClipboardFormat[] GetClipboardFormats()
        {
            var list = new List<ClipboardFormat>();
            var data = Clipboard.GetDataObject();
            if (data == null) return list.ToArray();
            if (data.GetDataPresent(DataFormats.Rtf)) { list.Add(ClipboardFormat.TXTextControlFormat); list.Add(ClipboardFormat.RichTextFormat); }
            if (data.GetDataPresent(DataFormats.Html)) list.Add(ClipboardFormat.HTMLFormat);
            if (data.GetDataPresent(DataFormats.Bitmap)) list.Add(ClipboardFormat.Image);
            if (data.GetDataPresent(DataFormats.UnicodeText) || data.GetDataPresent(DataFormats.Text)) list.Add(ClipboardFormat.PlainText);
            return list.ToArray();
        }

        // ---- loading and saving ----
        public void Load(string data, StringStreamType type) { Engine.Load(Doc, data, type); }
        /// <summary>
        /// The settings are ignored in this stub, while TX Text Control reads them to choose how to
        /// load and fills some of them from the loaded document.
        /// </summary>
        public void Load(string data, StringStreamType type, LoadSettings settings) { Engine.Load(Doc, data, type); }
        public void Load(byte[] data, BinaryStreamType type, LoadSettings settings) { Engine.Load(Doc, new MemoryStream(data ?? new byte[0]), (StreamType)Enum.Parse(typeof(StreamType), type.ToString())); }
        public void Load(string path, StreamType type) { using (var fs = File.OpenRead(path)) Engine.Load(Doc, fs, type); }
        public void Load(string path, StreamType type, LoadSettings settings) { Load(path, type); }
        public void Load(Stream stream, StreamType type) { Engine.Load(Doc, stream, type); }
        public void Append(string data, StringStreamType type, AppendSettings settings) { Engine.Append(Doc, data, type, settings); }
        /// <summary>
        /// loadSettings is ignored in this stub, unlike TX Text Control, which reads these settings
        /// when it appends.
        /// </summary>
        public void Append(string data, StringStreamType type, LoadSettings loadSettings, AppendSettings settings) { Engine.Append(Doc, data, type, settings); }
        public void Save(out string data, StringStreamType type) { data = Formats.Write(Doc, 0, Doc.Length, type, true); }
        public void Save(string path, StreamType type) { Engine.Save(Doc, path, type); }
        /// <summary>
        /// The settings are ignored in this stub, unlike TX Text Control, which writes values from
        /// them into the saved document.
        /// </summary>
        public void Save(string path, StreamType type, SaveSettings settings) { Engine.Save(Doc, path, type); }
        public void Save(Stream stream, StreamType type) { Formats.Save(Doc, stream, type); }
        public void Save(out byte[] data, BinaryStreamType type) { var ms = new MemoryStream(); Formats.Save(Doc, ms, (StreamType)Enum.Parse(typeof(StreamType), type.ToString())); data = ms.ToArray(); }

        // ---- printing ----
        public void Print(PrintDocument printDocument) { Engine.Print(Doc, printDocument); }

        public void PrintPreview(PrintDocument printDocument)
        {
            var layout = PageLayout.Of(Doc);
            int page = 1;
            PrintPageEventHandler handler = (s, e) =>
            {
                e.Graphics.ResetTransform();
                layout.Draw(new GdiCanvas(e.Graphics, 100f / 1440f), page);
                page++;
                e.HasMorePages = page <= layout.Pages;
                if (!e.HasMorePages) page = 1;
            };
            printDocument.PrintPage += handler;
            using (var dialog = new PrintPreviewDialog { Document = printDocument, Width = 800, Height = 700 })
                dialog.ShowDialog(FindForm());
            printDocument.PrintPage -= handler;
        }

        // ---- dialogs ----
        public DialogResult ParagraphFormatDialog() { return Dialogs.Paragraph(this); }
        public DialogResult TabDialog() { return Dialogs.Tabs(this); }
        public DialogResult ListFormatDialog() { return Dialogs.List(this); }
        public DialogResult FormattingStylesDialog() { var r = Dialogs.Styles(this); FormattingStyleListChanged?.Invoke(this, EventArgs.Empty); return r; }
        public DialogResult SectionFormatDialog(int tab) { return Dialogs.Section(this, tab); }
        public DialogResult SectionFormatDialog() { return Dialogs.Section(this, 0); }
        public DialogResult TableFormatDialog() { return Dialogs.Table(this); }
        public DialogResult ImageAttributesDialog() { return Dialogs.Frame(this, Doc.SelectedFrame); }
        public DialogResult TextFrameAttributesDialog() { return Dialogs.Frame(this, Doc.SelectedFrame); }
        public DialogResult DrawingLayoutDialog() { return Dialogs.Frame(this, Doc.SelectedFrame); }
        public DialogResult ChartLayoutDialog() { return Dialogs.Frame(this, Doc.SelectedFrame); }
        public DialogResult BarcodeLayoutDialog() { return Dialogs.Frame(this, Doc.SelectedFrame); }
        public DialogResult AddSymbolDialog() { return Dialogs.Symbol(this); }

        // ---- frames ----
        internal void SelectFrame(FrameBase frame)
        {
            var old = Doc.SelectedFrame;
            if (old == frame) return;
            Doc.SelectedFrame = frame;
            if (old != null) RaiseFrameEvent(old, "Deselected");
            if (frame != null) RaiseFrameEvent(frame, "Selected");
            Render();
        }

        internal void RaiseFrameEvent(FrameBase frame, string what)
        {
            if (frame is Image)
            {
                var e = new ImageEventArgs((Image)frame);
                (what == "Selected" ? ImageSelected : what == "Deselected" ? ImageDeselected : ImageDeleted)?.Invoke(this, e);
            }
            else if (frame is TextFrame)
            {
                var e = new TextFrameEventArgs((TextFrame)frame);
                (what == "Selected" ? TextFrameSelected : what == "Deselected" ? TextFrameDeselected : TextFrameDeleted)?.Invoke(this, e);
            }
            else if (frame is DrawingFrame)
            {
                var e = new DrawingEventArgs((DrawingFrame)frame);
                (what == "Selected" ? DrawingSelected : what == "Deselected" ? DrawingDeselected : what == "Activated" ? DrawingActivated : what == "Deactivated" ? DrawingDeactivated : DrawingDeleted)?.Invoke(this, e);
            }
            else if (frame is ChartFrame)
                (what == "Selected" ? ChartSelected : what == "Deselected" ? ChartDeselected : ChartDeleted)?.Invoke(this, new ChartEventArgs((ChartFrame)frame));
            else if (frame is BarcodeFrame)
                (what == "Selected" ? BarcodeSelected : what == "Deselected" ? BarcodeDeselected : BarcodeDeleted)?.Invoke(this, new BarcodeEventArgs((BarcodeFrame)frame));
        }

        private void ObjectRemoved(TrackedRange o)
        {
            if (o is FrameBase) { if (Doc.SelectedFrame == o) Doc.SelectedFrame = null; RaiseFrameEvent((FrameBase)o, "Deleted"); }
            if (o is TextField) TextFieldDeleted?.Invoke(this, new TextFieldEventArgs((TextField)o));
        }

        /// <summary>Removes the selected object (the Delete key on a selected object).</summary>
        internal void DeleteSelectedFrame()
        {
            var frame = Doc.SelectedFrame;
            if (frame == null) return;
            Doc.PushUndo();
            Doc.SelectedFrame = null;
            Doc.Objects.Remove(frame);
            RaiseFrameEvent(frame, "Deleted");
            Doc.RaiseChanged();
        }

        // ---- view ----
        private string _styleList = string.Empty;

        private void DocumentChanged()
        {
            Render();
            Changed?.Invoke(this, EventArgs.Empty);
            string styles = string.Join("\n", Doc.Styles.Select(x => x.Name));
            if (styles != _styleList)
            {
                _styleList = styles;
                FormattingStyleListChanged?.Invoke(this, EventArgs.Empty);
            }
            SelectionMoved();
        }

        private void SelectionMoved()
        {
            _inputFormat.Update();
            var d = ActiveDoc;
            var field = d.Objects.OfType<TextField>().LastOrDefault(f => d.SelStart > f.Pos && d.SelStart < f.Pos + f.Len);
            if (field != _currentField)
            {
                if (_currentField != null) TextFieldLeft?.Invoke(this, new TextFieldEventArgs(_currentField));
                _currentField = field;
                if (field != null) TextFieldEntered?.Invoke(this, new TextFieldEventArgs(field));
            }
            if (!_rendering && (_view.SelectionStart != d.SelStart || _view.SelectionLength != d.SelLength) && d == _shownDoc)
            {
                _rendering = true;
                _view.Select(Math.Min(d.SelStart, _view.TextLength), d.SelLength);
                _rendering = false;
            }
            UpdateStatus();
            InputPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateStatus()
        {
            if (_statusBar == null) return;
            var p = InputPosition;
            _statusBar.Show(p.Page, Pages, p.Line, p.Column, p.Section, _zoom, Doc.ActivePart is HeaderFooter ? ((HeaderFooter)Doc.ActivePart).Type.ToString() : null);
        }

        private static char Shown(char c, bool controlChars)
        {
            switch (c)
            {
                case '\a': return controlChars ? '¤' : '\t';
                case '\f': case '\v': case '\x1d': case '\x0e': return '\n';
                case ' ': return controlChars ? '·' : ' ';
                case '\t': return controlChars ? '→' : '\t';
                default: return c;
            }
        }

        /// <summary>Shows the active text part in the view, with its formats.</summary>
        internal void Render()
        {
            if (_rendering) return;
            _rendering = true;
            try
            {
                var d = ActiveDoc;
                var sb = new StringBuilder(d.Length);
                foreach (char c in d.Plain) sb.Append(Shown(c, _controlChars));
                _shown = sb.ToString();
                _shownDoc = d;
                _view.Text = _shown;
                float scale = _zoom / 100f;
                var links = d.Objects.OfType<TextField>().Where(f => f is HypertextLink || f is DocumentLink).ToList();
                var misspelled = _spell && SpellChecker != null ? SpellChecker.Misspelled(d.Plain) : new List<int[]>();
                int i = 0;
                while (i < d.Length)
                {
                    var cf = d.Chars[i];
                    int j = i;
                    while (j < d.Length && d.Chars[j] == cf && d.Text[j] != '\n') j++;
                    if (j == i) { i++; continue; }
                    Format(i, j - i, ViewFont(cf, scale), cf.ForeColor);
                    i = j;
                }
                foreach (var link in links.Where(l => l.Len > 0))
                    Format(link.Pos, link.Len, ViewFont(d.CharAt(link.Pos + 1).With(c => c.Underline = FontUnderlineStyle.Single), scale), Color.Blue);
                foreach (var m in misspelled)
                    Format(m[0], m[1], null, Color.Red);
                foreach (var p in d.ParagraphList())
                {
                    _view.Select(p[0], 0);
                    var pf = d.ParaAt(p[0]);
                    _view.SelectionAlignment = pf.Alignment == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                        : pf.Alignment == HorizontalAlignment.Right || pf.Direction == Direction.RightToLeft ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
                }
                _view.Select(Math.Min(d.SelStart, _view.TextLength), d.SelLength);
                _view.BackColor = d == Doc ? Color.White : Color.FromArgb(255, 255, 240);
                RenderObjects(d, scale);
                UpdateStatus();
            }
            finally { _rendering = false; }
        }

        private void RenderObjects(Document d, float scale)
        {
            foreach (Control c in _view.Controls.Cast<Control>().ToList()) { _view.Controls.Remove(c); c.Dispose(); }
            foreach (var row in d.All<Table>().SelectMany(t => t.Layout()))
            {
                // the view shows a row as one line whose cells end in tabs: grey lines around each cell
                var xs = row.Select(c => _view.GetPositionFromCharIndex(c[0]).X - 2).ToList();
                int end = row[row.Count - 1][1], top = _view.GetPositionFromCharIndex(row[0][0]).Y;
                int bottom = end + 1 < _view.TextLength ? _view.GetPositionFromCharIndex(end + 1).Y : top + (int)(d.CharAt(end).FontSize / 20f * 1.6f * scale);
                xs.Add(Math.Max(_view.GetPositionFromCharIndex(end).X + 4, xs[xs.Count - 1] + (row.Count > 1 ? (xs[xs.Count - 1] - xs[0]) / (row.Count - 1) : (int)(40 * scale))));
                foreach (int x in xs) _view.Controls.Add(new Label { Location = new Point(Math.Max(0, x), top), Size = new Size(1, bottom - top), BackColor = Color.Gray });
                foreach (int y in new[] { top, bottom }) _view.Controls.Add(new Label { Location = new Point(Math.Max(0, xs[0]), y), Size = new Size(xs[xs.Count - 1] - xs[0] + 1, 1), BackColor = Color.Gray });
            }
            if (d != Doc) return;
            foreach (var frame in d.Objects.OfType<FrameBase>().OrderBy(f => f.ZIndex))
            {
                Control box;
                var at = _view.GetPositionFromCharIndex(Math.Min(frame.Pos, Math.Max(0, _view.TextLength - 1)));
                if (frame.Pos >= _view.TextLength && _view.TextLength > 0) at.Y += (int)(d.CharAt(d.Length).FontSize / 20f * 1.6f * scale);
                var size = new Size(Math.Max(8, (int)(frame.Size.Width / 15f * scale)), Math.Max(8, (int)(frame.Size.Height / 15f * scale)));
                if (frame.InsertionMode != FrameInsertionMode.AsCharacter && (frame.InsertionMode & FrameInsertionMode.FixedOnPage) != 0)
                    at = new Point((int)(frame.Location.X / 15f * scale), (int)(frame.Location.Y / 15f * scale));
                if (frame is Image)
                    box = new PictureBox { Image = ((Image)frame).Bitmap, SizeMode = PictureBoxSizeMode.StretchImage };
                else if (frame is TextFrame)
                    box = new Label { Text = Formats.PlainText(((TextFrame)frame).Content, 0, ((TextFrame)frame).Content.Length), BackColor = Color.White, BorderStyle = _textFrameMarkerLines ? BorderStyle.FixedSingle : BorderStyle.None };
                else if (frame is DrawingFrame)
                {
                    var drawing = (DrawingFrame)frame;
                    var panel = new Panel { BackColor = Color.White, BorderStyle = _drawingMarkerLines ? BorderStyle.FixedSingle : BorderStyle.None };
                    panel.Paint += (s, e) =>
                    {
                        var dc = drawing.Drawing as Drawing.TXDrawingControl;
                        if (dc != null) TXDrawing.ShapeRenderer.Draw(new GdiCanvas(e.Graphics, 1f / 15f * scale), dc, new RectangleF(0, 0, frame.Size.Width, frame.Size.Height));
                    };
                    panel.DoubleClick += (s, e) => drawing.Activate();
                    box = panel;
                }
                else continue;
                box.Location = at;
                box.Size = size;
                box.Tag = frame;
                box.Cursor = Cursors.Hand;
                if (frame == Doc.SelectedFrame) box.BackColor = Color.FromArgb(220, 230, 255);
                box.Click += (s, e) => SelectFrame(frame);
                _view.Controls.Add(box);
                box.BringToFront();
            }
        }

        /// <summary>Formats a range of the view; the view's own layout may refuse a range, which only costs the look.</summary>
        private void Format(int start, int length, Font font, Color color)
        {
            try
            {
                _view.Select(start, length);
                if (font != null) _view.SelectionFont = font;
                _view.SelectionColor = color;
            }
            catch (NullReferenceException) { }
        }

        private static readonly Dictionary<string, Font> Fonts = new Dictionary<string, Font>();

        /// <summary>The view keeps the fonts it is given: one font object for each format and zoom.</summary>
        private static Font ViewFont(CharFormat cf, float scale)
        {
            string key = cf.FontName + "|" + cf.FontSize + "|" + cf.Bold + cf.Italic + cf.Underline + cf.Strikeout + cf.Baseline + "|" + scale;
            Font font;
            if (!Fonts.TryGetValue(key, out font)) Fonts[key] = font = cf.ToFont(scale);
            return font;
        }

        /// <summary>After the application's handlers, a dropped picture file is inserted by the control itself.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var files = e.Data == null ? null : e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files == null || files.Length != 1 || _editMode != EditMode.Edit) return;
            string ext = Path.GetExtension(files[0]).ToLowerInvariant();
            if (!new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".tif", ".tiff" }.Contains(ext) || !File.Exists(files[0])) return;
            var image = new Image { FileName = files[0] };
            if (Images.Add(image, -1)) ImageCreated?.Invoke(this, new ImageEventArgs(image));
        }

        /// <summary>The text position at a point of the control (pixels).</summary>
        internal int PositionAt(Point location)
        {
            var p = _view.PointToClient(PointToScreen(location));
            return Math.Min(_view.GetCharIndexFromPosition(p), ActiveDoc.Length);
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            if (_rendering) return;
            var d = ActiveDoc;
            // typing moves the view's caret before the view reports its new text: View_TextChanged takes both
            if (d != _shownDoc || _view.TextLength != _shown.Length) return;
            d.SelStart = Math.Min(_view.SelectionStart, d.Length);
            d.SelLength = Math.Min(_view.SelectionLength, d.Length - d.SelStart);
            d.PendingFormat = null;
            if (Doc.SelectedFrame != null) SelectFrame(null);
            SelectionMoved();
        }

        /// <summary>Takes typing in the view back into the document as one replacement.</summary>
        private void View_TextChanged(object sender, EventArgs e)
        {
            if (_rendering) return;
            var d = _shownDoc ?? Doc;
            string now = _view.Text;
            string was = _shown;
            int prefix = 0;
            while (prefix < now.Length && prefix < was.Length && now[prefix] == was[prefix]) prefix++;
            int suffix = 0;
            while (suffix < now.Length - prefix && suffix < was.Length - prefix && now[now.Length - 1 - suffix] == was[was.Length - 1 - suffix]) suffix++;
            int removed = was.Length - prefix - suffix;
            string inserted = now.Substring(prefix, now.Length - prefix - suffix);
            // Return, Backspace and Delete leave a table's rows and cells as they are: a change that would split or join them is not taken
            var tables = d.All<Table>();
            if (_editMode != EditMode.Edit || tables.Any(t => SplitsOrJoins(t, prefix, removed, inserted))) { Render(); return; }
            if ((DateTime.Now - _lastTyping).TotalSeconds > 1 || removed > 0 || inserted.Contains("\n")) d.PushUndo();
            _lastTyping = DateTime.Now;
            var cf = d.PendingFormat ?? d.CharAt(prefix);
            if (InsertionMode == InsertionMode.Overwrite && removed == 0 && inserted.Length > 0 && prefix < d.Length && d.Text[prefix] != '\n')
                removed = Math.Min(inserted.Length, d.Length - prefix);
            d.Delete(prefix, removed);
            // text typed at the start of a table goes into its first cell
            var table = inserted.Contains("\n") ? null : d.All<Table>().FirstOrDefault(t => t.Pos == prefix);
            if (table != null) table.InsertInside(prefix, inserted, cf);
            else d.Insert(prefix, inserted, cf);
            d.SelStart = Math.Min(_view.SelectionStart, d.Length);
            d.SelLength = 0;
            var sb = new StringBuilder(d.Length);
            foreach (char c in d.Plain) sb.Append(Shown(c, _controlChars));
            _shown = sb.ToString();
            if (_shown != now) Render();
            else if (inserted.Length > 0)
            {
                _rendering = true;
                int sel = _view.SelectionStart;
                var font = ViewFont(cf, _zoom / 100f);
                // the view gives typed text the format it was typed into; only another one is set, since a run
                // formatted apart makes Mono's view lay out the tabs of its line (a table row's cell ends) wrongly
                _view.Select(prefix, inserted.Length);
                if (!font.Equals(_view.SelectionFont) || _view.SelectionColor.ToArgb() != cf.ForeColor.ToArgb()) Format(prefix, inserted.Length, font, cf.ForeColor);
                _view.Select(sel, 0);
                _rendering = false;
            }
            // the lines of the tables there were follow the text of their cells, or go with them; Mono's view repaints too little of a line with tabs
            if (_shown == now && tables.Any()) RenderObjects(d, _zoom / 100f);
            if (_shown == now && now.IndexOf('\t') >= 0) _view.Invalidate();
            d.Version++;
            Changed?.Invoke(this, EventArgs.Empty);
            SelectionMoved();
        }

        /// <summary>Whether a change of the text would add or remove a row end or cell end of the table, or join the text before it
        /// with its first row, short of removing all of it.</summary>
        private static bool SplitsOrJoins(Table t, int at, int removed, string inserted)
        {
            int end = t.Pos + t.Len;
            if (at <= t.Pos && at + removed >= end) return false;
            if (inserted.Contains("\n") && at > t.Pos && at < end) return true;
            if (at < t.Pos && at + removed >= t.Pos
                && (inserted.Length > 0 ? inserted[inserted.Length - 1] : at > 0 ? t.Doc.Text[at - 1] : '\n') != '\n') return true;
            for (int i = Math.Max(at, t.Pos); i < Math.Min(at + removed, end); i++)
                if (t.Doc.Text[i] == '\a' || t.Doc.Text[i] == '\n') return true;
            return false;
        }

        private void View_KeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && Doc.SelectedFrame != null) { DeleteSelectedFrame(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape && Doc.ActivePart != null)
            {
                var part = Doc.ActivePart;
                if (part is HeaderFooter) ((HeaderFooter)part).Deactivate();
                else if (part is TextFrame) ((TextFrame)part).Deactivate();
                else if (part is DrawingFrame) ((DrawingFrame)part).Deactivate();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab && !e.Control && Tables.GetItem() != null)
            {
                // in a table the tab key selects the text of the next cell (with shift the one before)
                var d = ActiveDoc;
                var cells = Tables.GetItem().Layout().SelectMany(r => r).ToList();
                var cell = e.Shift ? cells.LastOrDefault(c => c[1] < d.SelStart) : cells.FirstOrDefault(c => c[0] > d.SelStart);
                if (cell != null) Select(cell[0], cell[1] - cell[0]);
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.Z) { Undo(); e.Handled = true; }
            else if (e.Control && e.KeyCode == Keys.Y) { Redo(); e.Handled = true; }
            else if (e.Control && e.KeyCode == Keys.C) { Copy(); e.Handled = true; }
            else if (e.Control && e.KeyCode == Keys.X) { Cut(); e.Handled = true; }
            else if (e.Control && e.KeyCode == Keys.V) { Paste(); e.Handled = true; }
            if (e.Handled) e.SuppressKeyPress = true;
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            var d = ActiveDoc;
            int pos = _view.GetCharIndexFromPosition(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.Location, pos);
                return;
            }
            if (e.Button != MouseButtons.Left || _view.SelectionLength > 0) return;
            var link = d.Objects.OfType<TextField>().FirstOrDefault(f => (f is HypertextLink || f is DocumentLink) && pos >= f.Pos && pos < f.Pos + f.Len);
            if (link is HypertextLink) HypertextLinkClicked?.Invoke(this, new HypertextLinkEventArgs((HypertextLink)link));
            else if (link is DocumentLink) DocumentLinkClicked?.Invoke(this, new DocumentLinkEventArgs((DocumentLink)link));
        }

        internal void ShowContextMenu(Point at, int pos)
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("Ausschneiden", null, (s, e) => Cut());
            menu.Items.Add("Kopieren", null, (s, e) => Copy());
            var paste = new ToolStripMenuItem("Einfügen");
            paste.DropDownItems.Add(new ToolStripMenuItem("Text", null, (s, e) => Paste(ClipboardFormat.PlainText)));
            paste.DropDownItems.Add(new ToolStripMenuItem("Bild", null, (s, e) => Paste(ClipboardFormat.Image)) { Enabled = Clipboard.ContainsImage() });
            menu.Items.Add(paste);
            var location = ContextMenuLocation.TextBase;
            if (ApplicationFields.GetItem() != null) location |= ContextMenuLocation.ApplicationField;
            if (Doc.SelectedFrame is TextFrame || Doc.ActivePart is TextFrame) location |= ContextMenuLocation.TextFrame;
            if (Tables.GetItem() != null) location |= ContextMenuLocation.Table;
            var args = new TextContextMenuEventArgs(menu, location);
            TextContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel) menu.Show(_view, at);
        }
    }

    /// <summary>A text engine without a window, for work in the background.</summary>
    public class ServerTextControl : Component
    {
        internal readonly Document Doc = new Document();
        // an activated header or footer takes the selection, the search and the objects, as in TextControl
        internal Document ActiveDoc { get { var hf = Doc.ActivePart as HeaderFooter; return hf != null ? hf.Doc : Doc; } }
        /// <summary>
        /// An empty body in this stub, because the document exists from construction. In TX Text
        /// Control a ServerTextControl must be created with this call before it can be used.
        /// </summary>
        public void Create() { }
        /// <summary>Deletes the selection, or with nothing selected the character at the input position.</summary>
        public void Clear() { var d = ActiveDoc; if (d.SelLength == 0 && d.SelStart < d.Length) d.SelLength = 1; Selection.Text = string.Empty; }
        public Selection Selection { get { return Selection.Snapshot(() => ActiveDoc); } }
        public InputPosition InputPosition
        {
            get { return new InputPosition(ActiveDoc, ActiveDoc.SelStart); }
            set { Select(value.TextPosition, 0); }
        }
        public TableCollection Tables { get { return new TableCollection(() => ActiveDoc); } }
        public SectionCollection Sections { get { return new SectionCollection(() => Doc); } }
        public HeaderFooterCollection HeadersAndFooters { get { return new HeaderFooterCollection(Doc, null); } }
        public TextPartCollection TextParts { get { return new TextPartCollection(Doc); } }
        public DocumentTargetCollection DocumentTargets { get { return new DocumentTargetCollection(() => ActiveDoc); } }
        public DocumentLinkCollection DocumentLinks { get { return new DocumentLinkCollection(() => Doc); } }
        public HypertextLinkCollection HypertextLinks { get { return new HypertextLinkCollection(() => Doc); } }
        public TextFieldCollection TextFields { get { return new TextFieldCollection(() => Doc); } }
        public ApplicationFieldCollection ApplicationFields { get { return new ApplicationFieldCollection(() => Doc); } }
        public ImageCollection Images { get { return new ImageCollection(() => Doc, null); } }
        public TextFrameCollection TextFrames { get { return new TextFrameCollection(() => ActiveDoc, null); } }
        public LineCollection Lines { get { return new LineCollection(() => ActiveDoc); } }
        public ParagraphCollection Paragraphs { get { return new ParagraphCollection(() => Doc, null); } }
        public InputFormat InputFormat { get { return new InputFormat(() => Doc); } }
        public PageCollection GetPages() { return new PageCollection(() => Doc); }
        public int Pages { get { return PageLayout.Of(Doc).Pages; } }
        public MeasuringUnit PageUnit { get; set; }
        public string Text { get { return Formats.PlainText(Doc, 0, Doc.Length); } }
        public void Select(int start, int length) { ActiveDoc.Select(start, length); }
        public void SelectAll() { Select(0, ActiveDoc.Length); }
        public int Find(string text, int start, FindOptions options) { int f = ActiveDoc.Find(text, start, options); if (f >= 0) Select(f, text.Length); return f; }
        public void Load(string data, StringStreamType type) { Engine.Load(Doc, data, type); }
        /// <summary>
        /// Here too the load settings are neither read nor filled, unlike in TX Text Control.
        /// </summary>
        public void Load(string data, StringStreamType type, LoadSettings settings) { Engine.Load(Doc, data, type); }
        public void Load(string path, StreamType type) { using (var fs = File.OpenRead(path)) Engine.Load(Doc, fs, type); }
        public void Load(string path, StreamType type, LoadSettings settings) { Load(path, type); }
        public void Load(byte[] data, BinaryStreamType type) { Engine.Load(Doc, new MemoryStream(data), (StreamType)Enum.Parse(typeof(StreamType), type.ToString())); }
        public void Append(string data, StringStreamType type, AppendSettings settings) { Engine.Append(Doc, data, type, settings); }
        public void Append(string data, StringStreamType type, LoadSettings loadSettings, AppendSettings settings) { Engine.Append(Doc, data, type, settings); }
        public void Save(out string data, StringStreamType type) { data = Formats.Write(Doc, 0, Doc.Length, type, true); }
        public void Save(string path, StreamType type) { Engine.Save(Doc, path, type); }
        public void Save(Stream stream, StreamType type) { Formats.Save(Doc, stream, type); }
        public void Print(PrintDocument printDocument) { Engine.Print(Doc, printDocument); }
    }
}
