/*
 * Stand-in for TX Text Control: reads RTF into a document - fonts, colours, style sheet, page and section
 * settings, headers and footers, character and paragraph formats, lists, tables, bookmarks, hyperlinks
 * and other fields, pictures and shapes (text frames, pictures and drawings). Unknown destinations are
 * skipped, as the RTF specification asks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TXTextControl.DataVisualization;

namespace TXTextControl
{
    /// <summary>
    /// One cursor, _i, moves through the RTF string. ParseGroupBody recurses once for each brace,
    /// and each inner group gets a copy of State, so character and paragraph formatting revert when
    /// the group closes. ParseSpecialGroup peeks at the first control word to route tables, fields,
    /// bookmarks, shapes and pictures to their own parsers. Text is collected and flushed at the
    /// end of _doc before each control word or brace. Headers, footers and text frames are read by
    /// a second reader that starts at this cursor and copies the font, colour and style tables,
    /// then hands its cursor back. CloseTable must run after parsing so an open table is added.
    /// </summary>
    internal class RtfReader
    {
        private class State
        {
            public CharFormat Char;
            public ParaFormat Para;
            public string Dest = "";
            public int UcSkip = 1;
            public bool InTable;
            public State Copy() { return (State)MemberwiseClone(); }
        }

        private readonly string _rtf;
        private int _i;
        private readonly Document _doc;
        private readonly Dictionary<int, string> _fonts = new Dictionary<int, string>();
        private readonly List<Color> _colors = new List<Color>();
        private readonly Dictionary<int, StyleDef> _styles = new Dictionary<int, StyleDef>();
        private Encoding _encoding = Encoding.GetEncoding(1252);
        private Table _table;
        private int _row;
        private readonly List<VerticalAlignment> _rowAlign = new List<VerticalAlignment>();
        private VerticalAlignment _nextCellAlign = VerticalAlignment.Top;
        private readonly Dictionary<string, int> _bookmarks = new Dictionary<string, int>();
        private DocumentTarget _lastTarget;
        private SectionFormatData _section;

        private RtfReader(string rtf, Document doc)
        {
            _rtf = rtf;
            _doc = doc;
            _section = doc.SectionFormats[0];
        }

        /// <summary>Reads RTF into a new fragment of a document (its page settings and styles included).</summary>
        internal static Document ReadFragment(string rtf, Document owner)
        {
            if (rtf == null || !rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                throw new FormatException("The data is not in Rich Text Format.");
            var frag = Formats.NewFragment(owner);
            var reader = new RtfReader(rtf, frag);
            reader.Parse();
            reader.CloseTable();
            return frag;
        }

        /// <summary>Replaces a whole document by RTF, with its page settings, headers, footers and styles.</summary>
        internal static void LoadWhole(string rtf, Document target)
        {
            var frag = ReadFragment(rtf, target);
            Formats.LoadFragment(target, frag);
            if (frag.Styles.Count > 0)
            {
                target.Styles.Clear();
                target.Styles.AddRange(frag.Styles);
                if (target.FindStyle("[Normal]") == null) target.Styles.Insert(0, new StyleDef { Name = "[Normal]" });
            }
        }

        /// <summary>Reads RTF into a new sub-document (header, footer, text frame).</summary>
        private Document ReadSub(Document owner)
        {
            var sub = new Document(owner.Root);
            sub.DefaultChar = _doc.DefaultChar;
            var reader = new RtfReader(_rtf, sub) { _i = _i };
            foreach (var kv in _fonts) reader._fonts[kv.Key] = kv.Value;
            reader._colors.AddRange(_colors);
            foreach (var kv in _styles) reader._styles[kv.Key] = kv.Value;
            reader.ParseGroupBody(new State { Char = _doc.DefaultChar, Para = new ParaFormat() });
            reader.CloseTable();
            _i = reader._i;
            return sub;
        }

        private void Parse()
        {
            SkipSpace();
            if (_i < _rtf.Length && _rtf[_i] == '{') _i++;
            ParseGroupBody(new State { Char = _doc.DefaultChar, Para = new ParaFormat() });
        }

        private void SkipSpace()
        {
            while (_i < _rtf.Length && char.IsWhiteSpace(_rtf[_i])) _i++;
        }

        /// <summary>Parses until the closing brace of the current group.</summary>
        private void ParseGroupBody(State st)
        {
            var text = new StringBuilder();
            while (_i < _rtf.Length)
            {
                char c = _rtf[_i];
                if (c == '{')
                {
                    Flush(st, text);
                    _i++;
                    var inner = st.Copy();
                    if (ParseSpecialGroup(inner))
                        st.Para = inner.Para;
                    else
                        ParseGroupBody(inner);
                    if (st.Dest == "" && inner.Dest == "") { st.InTable = inner.InTable; }
                }
                else if (c == '}')
                {
                    Flush(st, text);
                    _i++;
                    return;
                }
                else if (c == '\\')
                {
                    _i++;
                    if (_i >= _rtf.Length) break;
                    char n = _rtf[_i];
                    if (n == '\\' || n == '{' || n == '}') { text.Append(n); _i++; }
                    else if (n == '\'')
                    {
                        int b = int.Parse(_rtf.Substring(_i + 1, 2), NumberStyles.HexNumber);
                        text.Append(_encoding.GetString(new[] { (byte)b }));
                        _i += 3;
                    }
                    else if (n == '~') { text.Append('\u00a0'); _i++; }
                    else if (n == '-' || n == '_') { _i++; }
                    else if (n == '*') { _i++; st.Dest = st.Dest == "" ? "skip?" : st.Dest; }
                    else if (n == '\n' || n == '\r') { Flush(st, text); Paragraph(st); _i++; }
                    else
                    {
                        string word; int? param;
                        ReadControlWord(out word, out param);
                        if (word == "u" && param.HasValue)
                        {
                            text.Append((char)(short)param.Value);
                            SkipUnicodeFallback(st.UcSkip);
                        }
                        else
                        {
                            Flush(st, text);
                            ControlWord(st, word, param);
                        }
                    }
                }
                else if (c == '\r' || c == '\n') _i++;
                else { text.Append(c); _i++; }
            }
            Flush(st, text);
        }

        private void SkipUnicodeFallback(int count)
        {
            for (int k = 0; k < count && _i < _rtf.Length; k++)
            {
                if (_rtf[_i] == '\\' && _i + 1 < _rtf.Length && _rtf[_i + 1] == '\'') _i += 4;
                else if (_rtf[_i] == '{' || _rtf[_i] == '}') break;
                else _i++;
            }
        }

        private void ReadControlWord(out string word, out int? param)
        {
            int s = _i;
            while (_i < _rtf.Length && char.IsLetter(_rtf[_i])) _i++;
            word = _rtf.Substring(s, _i - s);
            param = null;
            int ps = _i;
            if (_i < _rtf.Length && (_rtf[_i] == '-' || char.IsDigit(_rtf[_i])))
            {
                _i++;
                while (_i < _rtf.Length && char.IsDigit(_rtf[_i])) _i++;
                param = int.Parse(_rtf.Substring(ps, _i - ps), CultureInfo.InvariantCulture);
            }
            if (_i < _rtf.Length && _rtf[_i] == ' ') _i++;
        }

        /// <summary>Reads the text of a group up to its end without interpreting it.</summary>
        private string ReadGroupText()
        {
            var sb = new StringBuilder();
            int depth = 0;
            while (_i < _rtf.Length)
            {
                char c = _rtf[_i++];
                if (c == '\\' && _i < _rtf.Length) { sb.Append(c).Append(_rtf[_i++]); continue; }
                if (c == '{') depth++;
                if (c == '}') { if (depth == 0) break; depth--; }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private string PeekWord()
        {
            int k = _i;
            while (k < _rtf.Length && char.IsWhiteSpace(_rtf[k])) k++;
            if (k + 1 < _rtf.Length && _rtf[k] == '\\' && _rtf[k + 1] == '*') k += 2;
            while (k < _rtf.Length && char.IsWhiteSpace(_rtf[k])) k++;
            if (k < _rtf.Length && _rtf[k] == '\\')
            {
                int s = ++k;
                while (k < _rtf.Length && char.IsLetter(_rtf[k])) k++;
                return _rtf.Substring(s, k - s);
            }
            return "";
        }

        private void SkipToWordEnd()
        {
            while (_i < _rtf.Length && (char.IsWhiteSpace(_rtf[_i]) || _rtf[_i] == '\\' && _rtf[_i + 1] == '*')) _i += _rtf[_i] == '\\' ? 2 : 1;
            string w; int? p;
            _i++;
            ReadControlWord(out w, out p);
        }

        /// <summary>Groups that need their own handling; returns false to parse the group normally.</summary>
        private bool ParseSpecialGroup(State st)
        {
            string w = PeekWord();
            switch (w)
            {
                case "fonttbl": SkipToWordEnd(); ParseFontTable(); return true;
                case "colortbl": SkipToWordEnd(); ParseColorTable(); return true;
                case "stylesheet": SkipToWordEnd(); ParseStyleSheet(); return true;
                case "field": SkipToWordEnd(); ParseField(st); return true;
                case "bkmkstart":
                case "bkmkend":
                {
                    SkipToWordEnd();
                    string name = Unescape(ReadGroupText()).Trim();
                    if (w == "bkmkstart") _bookmarks[name] = _doc.Length;
                    else
                    {
                        int start;
                        if (!_bookmarks.TryGetValue(name, out start)) start = _doc.Length;
                        var target = new DocumentTarget(name) { Pos = start, Len = _doc.Length - start };
                        _doc.Add(target);
                        _lastTarget = target;
                    }
                    return true;
                }
                case "txbkmkid":
                {
                    SkipToWordEnd();
                    int id;
                    if (int.TryParse(ReadGroupText().Trim(), out id) && _lastTarget != null) _lastTarget.ID = id;
                    return true;
                }
                case "header": case "footer": case "headerf": case "footerf": case "headerl": case "headerr": case "footerl": case "footerr":
                {
                    SkipToWordEnd();
                    var type = w.StartsWith("header") ? (w == "headerf" ? HeaderFooterType.FirstPageHeader : HeaderFooterType.Header)
                        : (w == "footerf" ? HeaderFooterType.FirstPageFooter : HeaderFooterType.Footer);
                    var sub = ReadSub(_doc);
                    TrimFinalMark(sub);
                    _section.HeadersFooters[type] = new HeaderFooter(type, sub);
                    return true;
                }
                case "pict": SkipToWordEnd(); ParsePicture(st, null); return true;
                case "shp": SkipToWordEnd(); ParseShape(st); return true;
                case "pn": SkipToWordEnd(); ParseListNumber(st); return true;
                case "pntext": case "listtext": case "info": case "generator": case "xmlnstbl": case "themedata": case "colorschememapping":
                case "latentstyles": case "datastore": case "rsidtbl": case "listtable": case "listoverridetable": case "pgdsctbl": case "shprslt":
                case "nonshppict": case "fldrslt_skip":
                    ReadGroupText();
                    return true;
            }
            return false;
        }

        private static void TrimFinalMark(Document sub)
        {
            if (sub.Length > 0 && sub.Text[sub.Length - 1] == '\n') sub.Delete(sub.Length - 1, 1);
        }

        private void ParseFontTable()
        {
            while (_i < _rtf.Length)
            {
                SkipSpace();
                char c = _rtf[_i];
                if (c == '}') { _i++; return; }
                if (c == '{')
                {
                    _i++;
                    string inner = ReadGroupText();
                    int f = 0;
                    var m = System.Text.RegularExpressions.Regex.Match(inner, @"\\f(\d+)");
                    if (m.Success) f = int.Parse(m.Groups[1].Value);
                    string name = System.Text.RegularExpressions.Regex.Replace(inner, @"\{[^{}]*\}", "");
                    name = System.Text.RegularExpressions.Regex.Replace(name, @"\\[a-z]+-?\d* ?", "").Trim().TrimEnd(';').Trim();
                    _fonts[f] = name;
                }
                else _i++;
            }
        }

        private void ParseColorTable()
        {
            string inner = ReadGroupText();
            foreach (string entry in inner.Split(';').Take(inner.Split(';').Length - 1))
            {
                var r = System.Text.RegularExpressions.Regex.Match(entry, @"\\red(\d+)");
                var g = System.Text.RegularExpressions.Regex.Match(entry, @"\\green(\d+)");
                var b = System.Text.RegularExpressions.Regex.Match(entry, @"\\blue(\d+)");
                _colors.Add(r.Success ? Color.FromArgb(int.Parse(r.Groups[1].Value), int.Parse(g.Groups[1].Value), int.Parse(b.Groups[1].Value)) : Color.Empty);
            }
        }

        private void ParseStyleSheet()
        {
            while (_i < _rtf.Length)
            {
                SkipSpace();
                char c = _rtf[_i];
                if (c == '}') { _i++; return; }
                if (c != '{') { _i++; continue; }
                _i++;
                var st = new State { Char = new CharFormat(), Para = new ParaFormat(), Dest = "style" };
                int index = 0;
                var name = new StringBuilder();
                while (_i < _rtf.Length && _rtf[_i] != '}')
                {
                    if (_rtf[_i] == '{') { _i++; ReadGroupText(); continue; }
                    if (_rtf[_i] == '\\')
                    {
                        _i++;
                        if (_rtf[_i] == '*') { _i++; continue; }
                        if (_rtf[_i] == '\'') { name.Append(_encoding.GetString(new[] { (byte)int.Parse(_rtf.Substring(_i + 1, 2), NumberStyles.HexNumber) })); _i += 3; continue; }
                        string word; int? param;
                        ReadControlWord(out word, out param);
                        if (word == "s" || word == "cs" || word == "ds" || word == "ts") index = param ?? 0;
                        else if (word == "u" && param.HasValue) { name.Append((char)(short)param.Value); SkipUnicodeFallback(1); }
                        else ControlWord(st, word, param);
                        continue;
                    }
                    name.Append(_rtf[_i++]);
                }
                _i++;
                string styleName = name.ToString().Trim().TrimEnd(';').Trim();
                if (index == 0 && (styleName == "Normal" || styleName == "[Normal]")) styleName = "[Normal]";
                var def = new StyleDef { Name = styleName, Char = st.Char, Para = st.Para.With(p => p.StyleName = styleName) };
                _styles[index] = def;
                if (_doc.FindStyle(styleName) == null) _doc.Styles.Add(def);
            }
        }

        private void ParseField(State st)
        {
            string instruction = "";
            int start = _doc.Length;
            while (_i < _rtf.Length)
            {
                SkipSpace();
                char c = _rtf[_i];
                if (c == '}') { _i++; break; }
                if (c != '{') { _i++; continue; }
                _i++;
                string w = PeekWord();
                if (w == "fldinst")
                {
                    SkipToWordEnd();
                    instruction = Unescape(System.Text.RegularExpressions.Regex.Replace(ReadGroupText(), @"\{\\\*?\\[a-z]+[^{}]*\}", ""));
                    instruction = System.Text.RegularExpressions.Regex.Replace(instruction, @"\\[a-z]+-?\d* ?", "").Trim();
                }
                else if (w == "fldrslt")
                {
                    SkipToWordEnd();
                    start = _doc.Length;
                    ParseGroupBody(st.Copy());
                }
                else ReadGroupText();
            }
            int length = _doc.Length - start;
            string[] parts = instruction.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string kind = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
            string rest = parts.Length > 1 ? parts[1].Trim() : "";
            TextField field;
            if (kind == "HYPERLINK" && (rest.StartsWith("\\l") || rest.StartsWith("\\\\l")))
                field = new DocumentLink { TargetName = Unquote(rest.TrimStart('\\').Substring(1).Trim()) };
            else if (kind == "HYPERLINK")
                field = new HypertextLink { Target = Unquote(rest) };
            else if (kind == "PAGE" || kind == "NUMPAGES")
                field = new PageNumberField { ShowNumberOfPages = kind == "NUMPAGES" };
            else if (kind == "TXFIELD")
            {
                int q = rest.LastIndexOf('"');
                field = new TextField { Name = Unquote(q > 0 ? rest.Substring(0, q + 1) : rest) };
                int id;
                if (q > 0 && int.TryParse(rest.Substring(q + 1).Trim(), out id)) field.ID = id;
            }
            else
                field = new ApplicationField(kind, rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Unquote).ToArray());
            field.Pos = start;
            field.Len = length;
            _doc.Add(field);
        }

        private static string Unquote(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            return s;
        }

        private static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int k = 0; k < s.Length; k++)
            {
                if (s[k] == '\\' && k + 1 < s.Length && (s[k + 1] == '\\' || s[k + 1] == '{' || s[k + 1] == '}')) { sb.Append(s[++k]); continue; }
                if (s[k] == '\\' && k + 1 < s.Length && s[k + 1] == 'u')
                {
                    var m = System.Text.RegularExpressions.Regex.Match(s.Substring(k), @"^\\u(-?\d+)\??");
                    if (m.Success) { sb.Append((char)(short)int.Parse(m.Groups[1].Value)); k += m.Length - 1; continue; }
                }
                sb.Append(s[k]);
            }
            return sb.ToString();
        }

        private Image ParsePicture(State st, FrameBase owner)
        {
            int wg = 0, hg = 0;
            string name = null;
            var hex = new StringBuilder();
            while (_i < _rtf.Length)
            {
                char c = _rtf[_i];
                if (c == '}') { _i++; break; }
                if (c == '{')
                {
                    _i++;
                    string inner = ReadGroupText();
                    var m = System.Text.RegularExpressions.Regex.Match(inner, @"\{\\sn wzName\}\{\\sv ([^}]*)\}");
                    if (m.Success) name = Unescape(m.Groups[1].Value);
                    continue;
                }
                if (c == '\\')
                {
                    _i++;
                    string word; int? param;
                    ReadControlWord(out word, out param);
                    if (word == "picwgoal") wg = param ?? 0;
                    if (word == "pichgoal") hg = param ?? 0;
                    continue;
                }
                if (Uri.IsHexDigit(c)) hex.Append(c);
                _i++;
            }
            var bytes = new byte[hex.Length / 2];
            for (int k = 0; k < bytes.Length; k++) bytes[k] = Convert.ToByte(hex.ToString(k * 2, 2), 16);
            Image image;
            try { image = new Image(new MemoryStream(bytes)); }
            catch { image = new Image(); }
            if (wg > 0 && hg > 0) image.Size = new Size(wg, hg);
            image.Name = name;
            if (owner == null)
            {
                image.Pos = _doc.Length;
                image.InsertionMode = FrameInsertionMode.AsCharacter;
                _doc.Add(image);
            }
            return image;
        }

        private void ParseShape(State st)
        {
            var props = new Dictionary<string, string>();
            int left = 0, top = 0, right = 0, bottom = 0, z = 0;
            Document text = null;
            Image picture = null;
            int depth = 0;
            while (_i < _rtf.Length)
            {
                char c = _rtf[_i];
                if (c == '}') { _i++; if (depth == 0) break; depth--; continue; }
                if (c == '{')
                {
                    _i++;
                    string w = PeekWord();
                    if (w == "shpinst") { SkipToWordEnd(); depth++; continue; }
                    if (w == "sp")
                    {
                        SkipToWordEnd();
                        string sn = null;
                        while (_i < _rtf.Length && _rtf[_i] != '}')
                        {
                            if (_rtf[_i] != '{') { _i++; continue; }
                            _i++;
                            string pw = PeekWord();
                            SkipToWordEnd();
                            if (pw == "sn") sn = ReadGroupText().Trim();
                            else if (pw == "sv" && sn == "pib" && PeekWord() == "pict")
                            {
                                SkipSpace();
                                _i++;
                                SkipToWordEnd();
                                picture = ParsePicture(st, new Image());
                                ReadGroupText();
                            }
                            else if (pw == "sv") props[sn ?? ""] = Unescape(ReadGroupText());
                            else ReadGroupText();
                        }
                        _i++;
                        continue;
                    }
                    if (w == "shptxt") { SkipToWordEnd(); text = ReadSub(_doc); TrimFinalMark(text); continue; }
                    ReadGroupText();
                    continue;
                }
                if (c == '\\')
                {
                    _i++;
                    string word; int? param;
                    ReadControlWord(out word, out param);
                    if (word == "shpleft") left = param ?? 0;
                    if (word == "shptop") top = param ?? 0;
                    if (word == "shpright") right = param ?? 0;
                    if (word == "shpbottom") bottom = param ?? 0;
                    if (word == "shpz") z = param ?? 0;
                    continue;
                }
                _i++;
            }
            string kind;
            props.TryGetValue("txKind", out kind);
            FrameBase frame;
            if (kind == "DrawingFrame" || props.ContainsKey("txDrawing"))
            {
                var drawing = new Drawing.TXDrawingControl(right - left, bottom - top);
                string shapes;
                if (props.TryGetValue("txDrawing", out shapes)) drawing.LoadShapes(shapes);
                frame = new DrawingFrame(drawing);
            }
            else if (picture != null) frame = picture;
            else frame = new TextFrame(new Size(Math.Max(1, right - left), Math.Max(1, bottom - top)), text ?? new Document(_doc.Root));
            frame.Location = new Point(left, top);
            frame.Size = new Size(right - left, bottom - top);
            frame.ZIndex = z;
            string v;
            if (props.TryGetValue("txName", out v)) frame.Name = v;
            if (props.TryGetValue("txID", out v)) frame.SetID(int.Parse(v));
            frame.InsertionMode = props.TryGetValue("txInsertionMode", out v) ? (FrameInsertionMode)int.Parse(v) : FrameInsertionMode.AboveTheText | FrameInsertionMode.MoveWithText;
            if (props.TryGetValue("txAlignment", out v)) frame.Alignment = (HorizontalAlignment)int.Parse(v);
            frame.Pos = _doc.Length;
            _doc.Add(frame);
        }

        private void ParseListNumber(State st)
        {
            var type = ListType.Numbered;
            var fmt = NumberFormat.ArabicNumbers;
            int level = 1;
            char bullet = '·';
            while (_i < _rtf.Length)
            {
                char c = _rtf[_i];
                if (c == '}') { _i++; break; }
                if (c == '{')
                {
                    _i++;
                    string w = PeekWord();
                    SkipToWordEnd();
                    string t = ReadGroupText().Trim();
                    if (w == "pntxtb" && type == ListType.Bulleted && t.Length > 0)
                    {
                        var m = System.Text.RegularExpressions.Regex.Match(t, @"\\'([0-9a-fA-F]{2})");
                        bullet = m.Success ? _encoding.GetString(new[] { Convert.ToByte(m.Groups[1].Value, 16) })[0] : Unescape(t)[0];
                    }
                    continue;
                }
                if (c == '\\')
                {
                    _i++;
                    string word; int? param;
                    ReadControlWord(out word, out param);
                    switch (word)
                    {
                        case "pnlvlblt": type = ListType.Bulleted; break;
                        case "pnlvlbody": type = ListType.Numbered; break;
                        case "pnlvl": type = ListType.Structured; level = param ?? 1; break;
                        case "pndec": fmt = NumberFormat.ArabicNumbers; break;
                        case "pnucltr": fmt = NumberFormat.CapitalLetters; break;
                        case "pnlcltr": fmt = NumberFormat.Letters; break;
                        case "pnucrm": fmt = NumberFormat.CapitalRomanNumbers; break;
                        case "pnlcrm": fmt = NumberFormat.RomanNumbers; break;
                    }
                    continue;
                }
                _i++;
            }
            st.Para = st.Para.With(p => { p.List = type; p.NumberFormat = fmt; p.ListLevel = level; p.BulletCharacter = bullet; });
        }

        private void Flush(State st, StringBuilder text)
        {
            if (text.Length == 0) return;
            if (st.Dest != "")
            {
                text.Clear();
                return;
            }
            BeginTableIfNeeded(st);
            _doc.Insert(_doc.Length, text.ToString(), st.Char, st.Para);
            text.Clear();
        }

        private void BeginTableIfNeeded(State st)
        {
            if (st.InTable && _table == null)
            {
                _table = new Table { Pos = _doc.Length };
                _row = 0;
            }
            else if (!st.InTable && _table != null)
                CloseTable();
        }

        private void CloseTable()
        {
            if (_table == null) return;
            _table.Len = _doc.Length - _table.Pos;
            if (_table.Len > 0) _doc.Add(_table);
            _table = null;
        }

        private void Paragraph(State st)
        {
            if (st.Dest != "") return;
            BeginTableIfNeeded(st);
            _doc.Insert(_doc.Length, "\n", st.Char, st.Para);
        }

        private void ControlWord(State st, string word, int? param)
        {
            int p = param ?? 1;
            bool on = !param.HasValue || param.Value != 0;
            if (st.Dest == "skip?")
            {
                // an unknown \* destination: skip the rest of the group
                if (word != "bkmkstart") { ReadGroupText(); _i--; st.Dest = "skip"; }
                return;
            }
            if (st.Dest == "skip") return;
            switch (word)
            {
                case "ansicpg": try { _encoding = Encoding.GetEncoding(p); } catch { } break;
                case "uc": st.UcSkip = p; break;
                case "par": if (st.Dest == "") Paragraph(st); break;
                case "line": Text(st, "\v"); break;
                case "tab": Text(st, "\t"); break;
                case "page": Text(st, "\f"); break;
                case "column": Text(st, "\x0e"); break;
                case "emdash": Text(st, "\u2014"); break;
                case "endash": Text(st, "\u2013"); break;
                case "bullet": Text(st, "\u2022"); break;
                case "lquote": Text(st, "\u2018"); break;
                case "rquote": Text(st, "\u2019"); break;
                case "ldblquote": Text(st, "\u201c"); break;
                case "rdblquote": Text(st, "\u201d"); break;
                case "sect":
                    Text(st, "\x1d");
                    _section = _section.Clone(false);
                    _doc.SectionFormats.Add(_section);
                    break;
                case "sectd": break;
                case "plain": st.Char = _doc.DefaultChar; break;
                case "pard":
                    st.Para = new ParaFormat();
                    st.InTable = false;
                    break;
                case "intbl": st.InTable = true; break;
                case "trowd": _rowAlign.Clear(); _nextCellAlign = VerticalAlignment.Top; break;
                case "clvertalt": _nextCellAlign = VerticalAlignment.Top; break;
                case "clvertalc": _nextCellAlign = VerticalAlignment.Center; break;
                case "clvertalb": _nextCellAlign = VerticalAlignment.Bottom; break;
                case "cellx": _rowAlign.Add(_nextCellAlign); _nextCellAlign = VerticalAlignment.Top; break;
                case "cell":
                    st.InTable = true;
                    BeginTableIfNeeded(st);
                    _doc.Insert(_doc.Length, "\a", st.Char, st.Para);
                    break;
                case "row":
                    if (_table != null && _doc.Length > 0 && _doc.Text[_doc.Length - 1] == '\a')
                    {
                        var cf = _doc.Chars[_doc.Length - 1];
                        var pf = _doc.Paras[_doc.Length - 1];
                        _doc.Delete(_doc.Length - 1, 1);
                        _doc.Insert(_doc.Length, "\n", cf, pf);
                        _row++;
                        for (int c = 0; c < _rowAlign.Count; c++)
                            if (_rowAlign[c] != VerticalAlignment.Top) _table.GetCellFormat(_row, c + 1).VerticalAlignment = _rowAlign[c];
                    }
                    st.InTable = true;
                    break;
                case "b": st.Char = st.Char.With(c => c.Bold = on); break;
                case "i": st.Char = st.Char.With(c => c.Italic = on); break;
                case "strike": st.Char = st.Char.With(c => c.Strikeout = on); break;
                case "ul": st.Char = st.Char.With(c => c.Underline = on ? FontUnderlineStyle.Single : FontUnderlineStyle.None); break;
                case "uldb": st.Char = st.Char.With(c => c.Underline = FontUnderlineStyle.Doubled); break;
                case "uld": st.Char = st.Char.With(c => c.Underline = FontUnderlineStyle.Dotted); break;
                case "ulw": st.Char = st.Char.With(c => c.Underline = FontUnderlineStyle.Single); break;
                case "ulnone": st.Char = st.Char.With(c => c.Underline = FontUnderlineStyle.None); break;
                case "fs": st.Char = st.Char.With(c => c.FontSize = p * 10); break;
                case "f": { string name; if (_fonts.TryGetValue(p, out name)) st.Char = st.Char.With(c => c.FontName = name); break; }
                case "cf": { var col = ColorAt(p); st.Char = st.Char.With(c => c.ForeColor = col.IsEmpty ? Color.Black : col); break; }
                case "cb": case "highlight": { var col = ColorAt(p); st.Char = st.Char.With(c => c.BackColor = p == 0 ? Color.Empty : col); break; }
                case "super": st.Char = st.Char.With(c => c.Baseline = 1); break;
                case "sub": st.Char = st.Char.With(c => c.Baseline = -1); break;
                case "nosupersub": st.Char = st.Char.With(c => c.Baseline = 0); break;
                case "s":
                {
                    StyleDef style;
                    if (_styles.TryGetValue(p, out style)) { var n = style.Name; st.Para = st.Para.With(x => x.StyleName = n); }
                    break;
                }
                case "ql": st.Para = st.Para.With(x => x.Alignment = HorizontalAlignment.Left); break;
                case "qc": st.Para = st.Para.With(x => x.Alignment = HorizontalAlignment.Center); break;
                case "qr": st.Para = st.Para.With(x => x.Alignment = HorizontalAlignment.Right); break;
                case "qj": st.Para = st.Para.With(x => x.Alignment = HorizontalAlignment.Justify); break;
                case "li": st.Para = st.Para.With(x => x.LeftIndent = p); break;
                case "ri": st.Para = st.Para.With(x => x.RightIndent = p); break;
                case "fi": st.Para = st.Para.With(x => x.HangingIndent = -p); break;
                case "sb": st.Para = st.Para.With(x => x.SpaceBefore = p); break;
                case "sa": st.Para = st.Para.With(x => x.SpaceAfter = p); break;
                case "sl": st.Para = st.Para.With(x => x.LineSpacing = p <= 0 ? 100 : Math.Max(1, p * 100 / 240)); break;
                case "rtlpar": st.Para = st.Para.With(x => x.Direction = Direction.RightToLeft); break;
                case "ltrpar": st.Para = st.Para.With(x => x.Direction = Direction.LeftToRight); break;
                case "brdrt": st.Para = st.Para.With(x => x.Frame |= FrameLines.Top); break;
                case "brdrl": st.Para = st.Para.With(x => x.Frame |= FrameLines.Left); break;
                case "brdrb": st.Para = st.Para.With(x => x.Frame |= FrameLines.Bottom); break;
                case "brdrr": st.Para = st.Para.With(x => x.Frame |= FrameLines.Right); break;
                case "brdrbtw": st.Para = st.Para.With(x => x.Frame |= FrameLines.InnerHorizontal); break;
                case "box": st.Para = st.Para.With(x => x.Frame |= FrameLines.Box); break;
                case "tx": st.Para = st.Para.With(x => x.TabPositions = x.TabPositions.Concat(new[] { p }).ToArray()); break;
                case "paperw": _section.PageWidth = p; break;
                case "paperh": _section.PageHeight = p; break;
                case "margl": _section.MarginLeft = p; break;
                case "margr": _section.MarginRight = p; break;
                case "margt": _section.MarginTop = p; break;
                case "margb": _section.MarginBottom = p; break;
                case "landscape": case "lndscpsxn": _section.Landscape = true; break;
                case "pgwsxn": _section.PageWidth = p; break;
                case "pghsxn": _section.PageHeight = p; break;
                case "marglsxn": _section.MarginLeft = p; break;
                case "margrsxn": _section.MarginRight = p; break;
                case "margtsxn": _section.MarginTop = p; break;
                case "margbsxn": _section.MarginBottom = p; break;
                case "cols": _section.Columns = Math.Max(1, p); break;
                case "colsx": _section.ColumnDistance = p; break;
                case "sbknone": _section.BreakKind = SectionBreakKind.BeginAtNewLine; break;
                case "sbkpage": _section.BreakKind = SectionBreakKind.BeginAtNewPage; break;
                case "pgbrdrt": _section.PageBorder |= FrameLines.Top; break;
                case "pgbrdrl": _section.PageBorder |= FrameLines.Left; break;
                case "pgbrdrb": _section.PageBorder |= FrameLines.Bottom; break;
                case "pgbrdrr": _section.PageBorder |= FrameLines.Right; break;
                case "txtableid": break;
            }
        }

        private Color ColorAt(int index)
        {
            // entry 0 of the colour table is the automatic colour
            return index > 0 && index < _colors.Count ? _colors[index] : Color.Empty;
        }

        private void Text(State st, string s)
        {
            if (st.Dest != "") return;
            BeginTableIfNeeded(st);
            _doc.Insert(_doc.Length, s, st.Char, st.Para);
        }
    }
}
