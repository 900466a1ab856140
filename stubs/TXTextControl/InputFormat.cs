/*
 * Stand-in for TX Text Control: the format at the input position. Reading gives the value of the
 * selection (null where the selection mixes values); writing formats the selection, or the text typed
 * next when nothing is selected. After each change of the input position or of the text, every value
 * that differs from the last one raises its ...Changed event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace TXTextControl
{
    public class InputFormat
    {
        private readonly Func<Document> _doc;
        private Dictionary<string, object> _last = new Dictionary<string, object>();

        internal InputFormat(Func<Document> doc) { _doc = doc; }

        public event EventHandler BoldChanged, FontFamilyChanged, FontSizeChanged, ItalicChanged, StrikeoutChanged, SubscriptChanged,
            SuperscriptChanged, TextBackColorChanged, TextColorChanged, UnderlineChanged, AllFrameLinesChanged, BottomFrameLineChanged,
            BoxFrameChanged, BulletCharacterChanged, BulletedListChanged, CenteredChanged, InnerHorizontalFrameLinesChanged,
            InnerVerticalFrameLinesChanged, JustifiedChanged, LeftAlignedChanged, LeftFrameLineChanged, LineSpacingChanged,
            NumberedListChanged, NumberedListFormatChanged, RightAlignedChanged, RightFrameLineChanged, StructuredListChanged,
            StructuredListFormatChanged, TopFrameLineChanged, StyleNameChanged;

        private static readonly string[] Names =
        {
            "Bold", "FontFamily", "FontSize", "Italic", "Strikeout", "Subscript", "Superscript", "TextBackColor", "TextColor", "Underline",
            "AllFrameLines", "BottomFrameLine", "BoxFrame", "BulletCharacter", "BulletedList", "Centered", "InnerHorizontalFrameLines",
            "InnerVerticalFrameLines", "Justified", "LeftAligned", "LeftFrameLine", "LineSpacing", "NumberedList", "NumberedListFormat",
            "RightAligned", "RightFrameLine", "StructuredList", "StructuredListFormat", "TopFrameLine", "StyleName"
        };

        /// <summary>Raises the Changed event of every value that differs from the last time.</summary>
        internal void Update()
        {
            var now = new Dictionary<string, object>();
            foreach (string name in Names)
                now[name] = GetType().GetProperty(name).GetValue(this, null);
            var last = _last;
            _last = now;
            foreach (string name in Names)
            {
                object a, b = now[name];
                last.TryGetValue(name, out a);
                if (Equals(a, b)) continue;
                var handler = (EventHandler)GetType().GetField(name + "Changed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                handler?.Invoke(this, EventArgs.Empty);
            }
        }

        private IEnumerable<CharFormat> SelChars
        {
            get
            {
                var d = _doc();
                if (d.SelLength == 0) return new[] { d.PendingFormat ?? d.CharAt(d.SelStart) };
                return d.Chars.Skip(d.SelStart).Take(d.SelLength).Distinct();
            }
        }

        private IEnumerable<ParaFormat> SelParas
        {
            get
            {
                var d = _doc();
                return d.SelLength == 0 ? new[] { d.ParaAt(d.SelStart) } : d.Paras.Skip(d.SelStart).Take(d.SelLength).Distinct();
            }
        }

        private T? Char<T>(Func<CharFormat, T> get) where T : struct
        {
            var values = SelChars.Select(get).Distinct().ToList();
            return values.Count == 1 ? values[0] : (T?)null;
        }

        private T? Para<T>(Func<ParaFormat, T> get) where T : struct
        {
            var values = SelParas.Select(get).Distinct().ToList();
            return values.Count == 1 ? values[0] : (T?)null;
        }

        private void SetChar(Action<CharFormat> change)
        {
            var d = _doc();
            if (d.SelLength > 0) d.PushUndo();
            d.SetChars(d.SelStart, d.SelLength, change);
            d.RaiseChanged();
        }

        private void SetPara(Action<ParaFormat> change) { _doc().ChangeSelectedParas(change); }

        public bool? Bold { get { return Char(c => c.Bold); } set { SetChar(c => c.Bold = value == true); } }
        public bool? Italic { get { return Char(c => c.Italic); } set { SetChar(c => c.Italic = value == true); } }
        public bool? Strikeout { get { return Char(c => c.Strikeout); } set { SetChar(c => c.Strikeout = value == true); } }
        public bool? Underline { get { return Char(c => c.Underline != FontUnderlineStyle.None); } set { SetChar(c => c.Underline = value == true ? FontUnderlineStyle.Single : FontUnderlineStyle.None); } }
        public bool? Subscript { get { return Char(c => c.Baseline < 0); } set { SetChar(c => c.Baseline = value == true ? -1 : (c.Baseline < 0 ? 0 : c.Baseline)); } }
        public bool? Superscript { get { return Char(c => c.Baseline > 0); } set { SetChar(c => c.Baseline = value == true ? 1 : (c.Baseline > 0 ? 0 : c.Baseline)); } }
        public int? FontSize { get { return Char(c => c.FontSize); } set { if (value.HasValue && value > 0) SetChar(c => c.FontSize = value.Value); } }

        public string FontFamily
        {
            get { var values = SelChars.Select(c => c.FontName).Distinct().ToList(); return values.Count == 1 ? values[0] : null; }
            set { if (!string.IsNullOrEmpty(value)) SetChar(c => c.FontName = value); }
        }

        public Color? TextColor { get { return Char(c => c.ForeColor); } set { if (value.HasValue) SetChar(c => c.ForeColor = value.Value); } }
        public Color? TextBackColor { get { return Char(c => c.BackColor); } set { if (value.HasValue) SetChar(c => c.BackColor = value.Value); } }

        public bool? LeftAligned { get { return Para(p => p.Alignment == HorizontalAlignment.Left); } set { if (value == true) SetPara(p => p.Alignment = HorizontalAlignment.Left); } }
        public bool? Centered { get { return Para(p => p.Alignment == HorizontalAlignment.Center); } set { if (value == true) SetPara(p => p.Alignment = HorizontalAlignment.Center); } }
        public bool? RightAligned { get { return Para(p => p.Alignment == HorizontalAlignment.Right); } set { if (value == true) SetPara(p => p.Alignment = HorizontalAlignment.Right); } }
        public bool? Justified { get { return Para(p => p.Alignment == HorizontalAlignment.Justify); } set { if (value == true) SetPara(p => p.Alignment = HorizontalAlignment.Justify); } }
        public int? LineSpacing { get { return Para(p => p.LineSpacing); } set { if (value.HasValue) SetPara(p => p.LineSpacing = value.Value); } }

        public bool? BulletedList { get { return Para(p => p.List == ListType.Bulleted); } set { SetPara(p => p.List = value == true ? ListType.Bulleted : p.List == ListType.Bulleted ? ListType.None : p.List); } }
        public bool? NumberedList { get { return Para(p => p.List == ListType.Numbered); } set { SetPara(p => p.List = value == true ? ListType.Numbered : p.List == ListType.Numbered ? ListType.None : p.List); } }
        public bool? StructuredList { get { return Para(p => p.List == ListType.Structured); } set { SetPara(p => p.List = value == true ? ListType.Structured : p.List == ListType.Structured ? ListType.None : p.List); } }

        public char? BulletCharacter
        {
            get { return Para(p => p.List == ListType.Bulleted ? p.BulletCharacter : '\0') is char c && c != '\0' ? c : (char?)null; }
            set { if (value.HasValue) SetPara(p => { p.List = ListType.Bulleted; p.BulletCharacter = value.Value; }); }
        }

        public NumberFormat NumberedListFormat
        {
            get { var f = Para(p => p.List == ListType.Numbered ? p.NumberFormat : 0); return f ?? 0; }
            set { SetPara(p => { p.List = ListType.Numbered; p.NumberFormat = value; }); }
        }

        public NumberFormat StructuredListFormat
        {
            get { var f = Para(p => p.List == ListType.Structured ? p.NumberFormat : 0); return f ?? 0; }
            set { SetPara(p => { p.List = ListType.Structured; p.NumberFormat = value; }); }
        }

        private bool Frame(FrameLines line) { return SelParas.All(p => (p.Frame & line) == line); }

        private void SetFrame(FrameLines line, bool on) { SetPara(p => p.Frame = on ? p.Frame | line : p.Frame & ~line); }

        public bool LeftFrameLine { get { return Frame(FrameLines.Left); } set { SetFrame(FrameLines.Left, value); } }
        public bool TopFrameLine { get { return Frame(FrameLines.Top); } set { SetFrame(FrameLines.Top, value); } }
        public bool RightFrameLine { get { return Frame(FrameLines.Right); } set { SetFrame(FrameLines.Right, value); } }
        public bool BottomFrameLine { get { return Frame(FrameLines.Bottom); } set { SetFrame(FrameLines.Bottom, value); } }
        public bool BoxFrame { get { return Frame(FrameLines.Box); } set { SetFrame(FrameLines.Box, value); } }
        public bool AllFrameLines { get { return Frame(FrameLines.All); } set { SetFrame(FrameLines.All, value); } }
        public bool InnerHorizontalFrameLines { get { return Frame(FrameLines.InnerHorizontal); } set { SetFrame(FrameLines.InnerHorizontal, value); } }
        public bool InnerVerticalFrameLines { get { return Frame(FrameLines.InnerVertical); } set { SetFrame(FrameLines.InnerVertical, value); } }

        /// <summary>The paragraph style names of the document.</summary>
        public string[] StyleNames { get { return _doc().Root.Styles.Select(s => s.Name).ToArray(); } }

        public string StyleName
        {
            get { var values = SelParas.Select(p => p.StyleName).Distinct().ToList(); return values.Count == 1 ? values[0] : null; }
            set
            {
                var d = _doc();
                if (value == null || d.Root.FindStyle(value) == null) return;
                d.PushUndo();
                if (d != d.Root && d.FindStyle(value) == null) d.Styles.Add(d.Root.FindStyle(value));
                d.ApplyStyle(d.SelStart, d.SelLength, value);
                d.RaiseChanged();
            }
        }
    }
}
