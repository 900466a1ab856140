/*
 * Stand-in for TX Text Control: objects anchored in the text (images, text frames, drawings, charts,
 * barcodes), headers and footers, sections and the text parts. Sizes and locations are in twips.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using TXTextControl.DataVisualization;

namespace TXTextControl
{
    public abstract class FrameBase : TrackedRange
    {
        private static int _nextId = 100;
        private int _id;

        protected FrameBase() { _id = ++_nextId; InsertionMode = FrameInsertionMode.AsCharacter; }

        public string Name { get; set; }
        public int ID
        {
            get { return _id; }
            set
            {
                if (value < 1) throw new ArgumentException("The ID must be a positive number.");
                if (Doc != null && Doc.Objects.OfType<FrameBase>().Any(f => f != this && f.ID == value))
                    throw new ArgumentException("The ID " + value + " is already used by another object.");
                _id = value;
            }
        }
        internal void SetID(int id) { _id = id; }
        public Size Size { get; set; }
        public Point Location { get; set; }
        public HorizontalAlignment Alignment { get; set; }
        public FrameInsertionMode InsertionMode { get; set; }
        internal int ZIndex;
        public int TextPosition { get { return Pos; } }

        /// <summary>Moves the object in the stacking order of the objects of its document.</summary>
        public void ChangeZOrder(ZOrder zOrder)
        {
            if (Doc == null) return;
            var frames = Doc.Objects.OfType<FrameBase>().OrderBy(f => f.ZIndex).ToList();
            frames.Remove(this);
            int index;
            switch (zOrder)
            {
                case ZOrder.BringToFront: frames.Add(this); break;
                case ZOrder.SendToBack: frames.Insert(0, this); break;
                default:
                    index = frames.Count(f => f.ZIndex <= ZIndex);
                    index = zOrder == ZOrder.BringForward ? Math.Min(frames.Count, index + 1) : Math.Max(0, index - 1);
                    frames.Insert(index, this);
                    break;
            }
            for (int i = 0; i < frames.Count; i++) frames[i].ZIndex = i;
            Doc.RaiseChanged();
        }
    }

    public class Image : FrameBase
    {
        private Bitmap _bitmap;
        private string _fileName;

        public Image() { }

        public Image(Stream stream)
        {
            _bitmap = new Bitmap(stream);
            Size = TwipsOf(_bitmap);
        }

        public Image(System.Drawing.Image image)
        {
            _bitmap = new Bitmap(image);
            Size = TwipsOf(_bitmap);
        }

        private static Size TwipsOf(Bitmap b)
        {
            float dx = b.HorizontalResolution > 0 ? b.HorizontalResolution : 96, dy = b.VerticalResolution > 0 ? b.VerticalResolution : 96;
            return new Size((int)(b.Width * 1440 / dx), (int)(b.Height * 1440 / dy));
        }

        /// <summary>Setting the file name loads the picture.</summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                using (var stream = File.OpenRead(value))
                    _bitmap = new Bitmap(new Bitmap(stream));
                Size = TwipsOf(_bitmap);
            }
        }

        public bool SaveMode { get; set; }
        internal Bitmap Bitmap { get { return _bitmap ?? (_bitmap = new Bitmap(1, 1)); } }

        internal byte[] PngBytes()
        {
            using (var ms = new MemoryStream())
            {
                Bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }

    /// <summary>A frame with text of its own.</summary>
    public partial class TextFrame : FrameBase, IFormattedText
    {
        internal readonly Document Content;
        private Selection _selection;

        public TextFrame(Size size) : this(size, null) { }

        internal TextFrame(Size size, Document content)
        {
            Size = size;
            Content = content ?? new Document();
            Content.FrameWidth = size.Width - 120;
            InsertionMode = FrameInsertionMode.AboveTheText | FrameInsertionMode.MoveWithText;
        }

        public Selection Selection { get { return _selection ?? (_selection = new Selection(() => Content)); } set { SetSelection(value); } }
        public string Text { get { return Content.Plain; } }
        public bool Activate() { if (Doc != null) Doc.Root.ActivePart = this; Doc?.RaiseChanged(); return true; }
        public bool Deactivate() { if (Doc != null && Doc.Root.ActivePart == this) Doc.Root.ActivePart = null; Doc?.RaiseChanged(); return true; }
    }

    public interface IFormattedText
    {
        Selection Selection { get; }
    }

    /// <summary>The main text as a text part.</summary>
    public class MainText : IFormattedText
    {
        private readonly Document _doc;
        internal MainText(Document doc) { _doc = doc; }
        public Selection Selection { get { return new Selection(() => _doc); } }
    }

    public class HeaderFooter : IFormattedText
    {
        internal Document Doc;
        internal Document Main;
        private Selection _selection;

        internal HeaderFooter(HeaderFooterType type, Document doc)
        {
            Type = type;
            Doc = doc;
        }

        internal void Attach(Document main) { Main = main; Doc.Owner = main; }

        public HeaderFooterType Type { get; private set; }
        public Selection Selection { get { return _selection ?? (_selection = new Selection(() => Doc)); } }
        public PageNumberFieldCollection PageNumberFields { get { return new PageNumberFieldCollection(() => Doc); } }
        public string Text { get { return Doc.Plain; } }

        public bool Activate()
        {
            if (Main == null) return false;
            Main.ActivePart = this;
            Main.RaiseHeaderFooter(this, true);
            Main.RaiseChanged();
            return true;
        }

        public bool Deactivate()
        {
            if (Main == null || Main.ActivePart != this) return false;
            Main.ActivePart = null;
            Main.RaiseHeaderFooter(this, false);
            Main.RaiseChanged();
            return true;
        }

        public override string ToString() { return "TXTextControl.HeaderFooter"; }
    }

    /// <summary>The headers and footers of one section, or of all sections.</summary>
    public class HeaderFooterCollection : IEnumerable
    {
        private readonly Document _main;
        private readonly SectionFormatData _section;

        internal HeaderFooterCollection(Document main, SectionFormatData section) { _main = main; _section = section; }

        private IEnumerable<HeaderFooter> Items
        {
            get { return (_section != null ? new[] { _section } : _main.SectionFormats.ToArray()).SelectMany(s => s.HeadersFooters.Values); }
        }

        public int Count { get { return Items.Count(); } }
        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }

        public HeaderFooter GetItem(HeaderFooterType type)
        {
            var section = _section ?? _main.SectionFormats[0];
            HeaderFooter hf;
            return section.HeadersFooters.TryGetValue(type, out hf) ? hf : null;
        }

        public bool Add(HeaderFooterType type)
        {
            var section = _section ?? _main.SectionFormats[0];
            if (section.HeadersFooters.ContainsKey(type)) return false;
            _main.PushUndo();
            var doc = new Document(_main);
            doc.DefaultChar = _main.DefaultChar;
            var hf = new HeaderFooter(type, doc);
            hf.Attach(_main);
            section.HeadersFooters[type] = hf;
            _main.RaiseChanged();
            return true;
        }

        public void Remove(HeaderFooterType type)
        {
            var section = _section ?? _main.SectionFormats[0];
            HeaderFooter hf;
            if (!section.HeadersFooters.TryGetValue(type, out hf)) return;
            _main.PushUndo();
            if (_main.ActivePart == hf) hf.Deactivate();
            section.HeadersFooters.Remove(type);
            _main.RaiseChanged();
        }
    }

    public class Section
    {
        private readonly Document _doc;
        private readonly int _index;
        internal Section(Document doc, int index) { _doc = doc; _index = index; }
        public int Number { get { return _index + 1; } }
        public SectionFormat Format { get { return new SectionFormat(() => _doc, _index); } }
        public HeaderFooterCollection HeadersAndFooters { get { return new HeaderFooterCollection(_doc, _doc.SectionFormats[_index]); } }

        /// <summary>The number of the first page of the section.</summary>
        public int Start
        {
            get
            {
                if (_index == 0) return 1;
                int pos = IndexOfBreak(_doc.Plain, _index);
                return PageLayout.Of(_doc).PageOf(pos + 1);
            }
        }

        internal static int IndexOfBreak(string text, int n)
        {
            int found = -1;
            for (int i = 0; i < n; i++) found = text.IndexOf('\x1d', found + 1);
            return found;
        }
    }

    public class SectionCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        internal SectionCollection(Func<Document> doc) { _doc = doc; }
        public int Count { get { return _doc().SectionFormats.Count; } }
        public IEnumerator GetEnumerator() { return Enumerable.Range(0, Count).Select(i => new Section(_doc(), i)).ToList().GetEnumerator(); }

        /// <summary>The section of the input position.</summary>
        public Section GetItem()
        {
            var d = _doc();
            int index = d.SectionAt(d.SelStart);
            return new Section(d, Math.Min(index, d.SectionFormats.Count - 1));
        }

        /// <summary>Inserts a section break at the input position; the new section takes the current settings.</summary>
        public bool Add(SectionBreakKind kind)
        {
            var d = _doc();
            d.PushUndo();
            int index = d.SectionAt(d.SelStart);
            var current = d.SectionFormats[Math.Min(index, d.SectionFormats.Count - 1)];
            var next = current.Clone(true);
            next.BreakKind = kind;
            d.Insert(d.SelStart, "\x1d");
            d.SectionFormats.Insert(index + 1, next);
            d.SelStart++;
            d.SelLength = 0;
            d.RaiseChanged();
            return true;
        }
    }

    /// <summary>The text parts of a document: main text, headers, footers and text frames.</summary>
    public class TextPartCollection : IEnumerable
    {
        private readonly Document _doc;
        internal TextPartCollection(Document doc) { _doc = doc; }

        public IEnumerator GetEnumerator()
        {
            var parts = new List<object> { new MainText(_doc) };
            parts.AddRange(_doc.SectionFormats.SelectMany(s => s.HeadersFooters.Values));
            parts.AddRange(_doc.Objects.OfType<TextFrame>());
            return parts.GetEnumerator();
        }

        /// <summary>The part that has the input focus: an activated header, footer or text frame, else the main text.</summary>
        public IFormattedText GetItem()
        {
            return (IFormattedText)_doc.ActivePart ?? new MainText(_doc);
        }
    }

    public class FrameCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        internal FrameCollection(Func<Document> doc) { _doc = doc; }
        public IEnumerator GetEnumerator() { return _doc().All<FrameBase>().GetEnumerator(); }
        /// <summary>The selected object, or null.</summary>
        public FrameBase GetItem() { return _doc().Root.SelectedFrame; }
    }

    public class ImageCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        private readonly Action<FrameBase> _added;
        internal ImageCollection(Func<Document> doc, Action<FrameBase> added) { _doc = doc; _added = added; }
        public int Count { get { return _doc().All<Image>().Count(); } }
        public IEnumerator GetEnumerator() { return _doc().All<Image>().GetEnumerator(); }
        public Image GetItem() { return _doc().Root.SelectedFrame as Image; }

        /// <summary>Inserts an image at a text position (-1: the input position) as a character or anchored.</summary>
        public bool Add(Image image, int textPosition) { return Add(image, HorizontalAlignment.Left, textPosition, FrameInsertionMode.AsCharacter); }

        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, FrameInsertionMode mode)
        {
            return FrameAdder.Add(_doc(), image, alignment, textPosition, mode, _added);
        }

        public bool Remove(Image image)
        {
            var d = _doc();
            if (image == null || !d.Objects.Contains(image)) return false;
            d.PushUndo();
            d.Objects.Remove(image);
            if (d.Root.SelectedFrame == image) d.Root.SelectedFrame = null;
            d.RaiseChanged();
            return true;
        }
    }

    public class TextFrameCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        private readonly Action<FrameBase> _added;
        internal TextFrameCollection(Func<Document> doc, Action<FrameBase> added) { _doc = doc; _added = added; }
        public int Count { get { return _doc().All<TextFrame>().Count(); } }
        public IEnumerator GetEnumerator() { return _doc().All<TextFrame>().GetEnumerator(); }
        public TextFrame GetItem() { return _doc().Root.SelectedFrame as TextFrame; }

        public bool Add(TextFrame frame, HorizontalAlignment alignment, int textPosition, TextFrameInsertionMode mode)
        {
            return FrameAdder.Add(_doc(), frame, alignment, textPosition, (FrameInsertionMode)(int)mode, _added);
        }

        public bool Remove(TextFrame frame)
        {
            var d = _doc();
            if (!d.Objects.Remove(frame)) return false;
            d.RaiseChanged();
            return true;
        }
    }

    internal static class FrameAdder
    {
        internal static bool Add(Document d, FrameBase frame, HorizontalAlignment alignment, int textPosition, FrameInsertionMode mode, Action<FrameBase> added)
        {
            if (frame == null || frame.Doc != null) return false;
            d.PushUndo();
            frame.Alignment = alignment;
            frame.InsertionMode = mode;
            frame.Pos = textPosition < 0 ? d.SelStart : Math.Min(textPosition, d.Length);
            frame.ZIndex = d.Objects.OfType<FrameBase>().Select(f => f.ZIndex + 1).DefaultIfEmpty(0).Max();
            if (frame.Location.IsEmpty && (mode & FrameInsertionMode.AsCharacter) == 0)
            {
                var layout = PageLayout.Of(d);
                var at = layout.LocationOf(frame.Pos);
                frame.Location = new Point(at.X, at.Y);
            }
            d.Add(frame);
            d.RaiseChanged();
            added?.Invoke(frame);
            return true;
        }
    }
}
