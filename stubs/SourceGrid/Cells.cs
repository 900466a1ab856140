// Stand-in for SourceGrid's cells, views, editors and controllers (outside library, not served):
// the members the planning board (001_SelleNo) calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace SourceGrid.Cells
{
    /// <summary>
    /// Cells hold a value, a view that paints it, an optional editor and a list of controllers. The
    /// grid places a cell by setting its Grid and Position. A value or span change flows back
    /// through the grid, which repaints and re-covers the spanned positions, and a value change
    /// also goes out to each controller. Views paint the background, a border line and the cell's
    /// text clipped to its area.
    /// </summary>
    public interface ICell
    {
        object Value { get; set; }
        Views.Cell View { get; set; }
        GridRow Row { get; }
        GridColumn Column { get; }
        int RowSpan { get; set; }
        int ColumnSpan { get; set; }
        Range Range { get; }
    }

    /// <summary>A value shown by a view, edited by an editor, with controllers that hear its events.</summary>
    public class Cell : ICell
    {
        private object _value;
        private int _rowSpan = 1;
        private int _columnSpan = 1;
        private Views.Cell _view;
        internal readonly List<Controllers.ControllerBase> Controllers = new List<Controllers.ControllerBase>();

        public Cell()
        {
        }

        public Cell(object value)
        {
            _value = value;
        }

        /// <summary>The grid the cell was placed in (kept after the cell is replaced), null before.</summary>
        public GridBase Grid { get; internal set; }
        internal Position Position { get; set; }

        public GridRow Row { get { return Grid.Rows[Position.Row]; } }
        public GridColumn Column { get { return Grid.Columns[Position.Column]; } }
        public Range Range
        {
            get { return new Range(Position.Row, Position.Column, Position.Row + _rowSpan - 1, Position.Column + _columnSpan - 1); }
        }

        public int RowSpan
        {
            get { return _rowSpan; }
            set { Range old = Range; _rowSpan = Math.Max(1, value); Grid?.SpanChanged(this, old); }
        }

        public int ColumnSpan
        {
            get { return _columnSpan; }
            set { Range old = Range; _columnSpan = Math.Max(1, value); Grid?.SpanChanged(this, old); }
        }

        /// <summary>Setting a different value tells every controller (OnValueChanged) and redraws.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                if (Equals(_value, value))
                    return;
                _value = value;
                Notify((controller, context) => controller.OnValueChanged(context, EventArgs.Empty));
                Grid?.Invalidate();
            }
        }

        public Views.Cell View
        {
            get { return _view ?? (_view = DefaultView()); }
            set { _view = value; }
        }

        public Editors.EditorBase Editor { get; set; }

        public void AddController(Controllers.ControllerBase controller)
        {
            Controllers.Add(controller);
        }

        /// <summary>Hands each controller the cell at its grid and position (a controller may add or remove others meanwhile).</summary>
        internal void Notify(Action<Controllers.ControllerBase, CellContext> call)
        {
            CellContext context = new CellContext(Grid, Position, this);
            foreach (Controllers.ControllerBase controller in Controllers.ToArray())
                call(controller, context);
        }

        /// <summary>The text the view draws.</summary>
        public virtual string DisplayText
        {
            get { return _value == null ? "" : _value.ToString(); }
        }

        protected virtual Views.Cell DefaultView()
        {
            return new Views.Cell();
        }
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value) : base(value)
        {
        }

        /// <summary>Stored only: the grid sorts nothing by itself.</summary>
        public bool AutomaticSortEnabled { get; set; }

        protected override Views.Cell DefaultView()
        {
            return new Views.ColumnHeader();
        }
    }

    /// <summary>Header at the start of a row; clicking it selects the whole row.</summary>
    public class RowHeader : Cell
    {
        public RowHeader(object value) : base(value)
        {
        }

        /// <summary>
        /// A row header is painted with the column header view here, whereas the library gives row
        /// headers a view of their own.
        /// </summary>
        protected override Views.Cell DefaultView()
        {
            return new Views.ColumnHeader();
        }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>Draws a cell: background, grid line, then its content (the text element by default).</summary>
    public class Cell
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>Null takes the grid's font.</summary>
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
        public TrimmingMode TrimmingMode { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; } = DevAge.Drawing.ContentAlignment.MiddleLeft;
        public VisualElementBase Background { get; set; }
        public TextGDI ElementText { get; set; } = new TextGDI();

        internal void DrawCell(Cells.Cell cell, GraphicsCache graphics, RectangleF area, Font gridFont)
        {
            if (Background != null)
                Background.Draw(graphics, area);
            else
                graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(BackColor), area);
            graphics.Graphics.DrawRectangle(BorderPen, area.X - 1, area.Y - 1, area.Width, area.Height);

            ElementText.Value = cell.DisplayText;
            ElementText.Font = Font ?? gridFont;
            ElementText.ForeColor = ForeColor;
            StringFormat format = new StringFormat();
            int align = (int)TextAlignment;
            format.Alignment = (StringAlignment)(align % 3);
            format.LineAlignment = (StringAlignment)(align / 3);
            if (!WordWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = TrimmingMode == TrimmingMode.Char ? StringTrimming.Character : StringTrimming.None;
            ElementText.StringFormat = format;

            RectangleF content = RectangleF.Inflate(area, -2, -1);
            Region clip = graphics.Graphics.Clip;
            graphics.Graphics.SetClip(area, System.Drawing.Drawing2D.CombineMode.Intersect);
            OnDrawContent(graphics, content);
            graphics.Graphics.Clip = clip;
        }

        protected virtual Pen BorderPen { get { return Pens.Gainsboro; } }

        protected virtual void OnDrawContent(GraphicsCache graphics, RectangleF area)
        {
            ElementText.Draw(graphics, area);
        }
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader()
        {
            BackColor = SystemColors.Control;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
        }

        protected override Pen BorderPen { get { return SystemPens.ControlDark; } }
    }
}

namespace SourceGrid.Cells.Editors
{
    /// <summary>Puts a control over the cell; what it holds becomes the cell's value when editing ends.</summary>
    public abstract class EditorBase
    {
        protected EditorBase(Type valueType)
        {
            ValueType = valueType;
        }

        public Type ValueType { get; }
        /// <summary>
        /// Only double click exists as an edit mode in this stub, so an editor opens on nothing
        /// else; the library's editors by default also open on F2 or on typing.
        /// </summary>
        public EditableMode EditableMode { get; set; } = EditableMode.DoubleClick;
        public bool EnableEdit { get; set; } = true;

        internal abstract System.Windows.Forms.Control EditControl { get; }
        internal abstract void SetEditValue(object value);
        internal abstract string GetEditText();

        /// <summary>The edited text converted to the value type; false when it does not convert.</summary>
        internal bool TryGetEditedValue(out object value)
        {
            string text = GetEditText();
            try
            {
                value = ValueType == typeof(string) ? text : Convert.ChangeType(text, ValueType);
                return true;
            }
            catch (Exception)
            {
                value = null;
                return false;
            }
        }
    }

    public class TextBox : EditorBase
    {
        public TextBox(Type valueType) : base(valueType)
        {
        }

        public DevAge.Windows.Forms.EditTextBox Control { get; } = new DevAge.Windows.Forms.EditTextBox();

        internal override System.Windows.Forms.Control EditControl { get { return Control; } }
        internal override void SetEditValue(object value) { Control.Text = value == null ? "" : value.ToString(); Control.SelectAll(); }
        internal override string GetEditText() { return Control.Text; }
    }

    public class ComboBox : EditorBase
    {
        private readonly System.Windows.Forms.ComboBox _control = new System.Windows.Forms.ComboBox();

        /// <param name="limitToList">true: only the standard values can be chosen</param>
        public ComboBox(Type valueType, string[] standardValues, bool limitToList) : base(valueType)
        {
            if (standardValues != null)
                _control.Items.AddRange(standardValues);
            _control.DropDownStyle = limitToList ? System.Windows.Forms.ComboBoxStyle.DropDownList : System.Windows.Forms.ComboBoxStyle.DropDown;
        }

        internal override System.Windows.Forms.Control EditControl { get { return _control; } }
        internal override void SetEditValue(object value)
        {
            string text = value == null ? "" : value.ToString();
            _control.SelectedIndex = _control.Items.IndexOf(text);
            if (_control.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown)
                _control.Text = text;
        }
        internal override string GetEditText() { return _control.Text; }
    }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>Hears a cell's events; every method does nothing until overridden.</summary>
    public class ControllerBase
    {
        public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
        public virtual void OnClick(CellContext sender, EventArgs e) { }
        public virtual void OnDoubleClick(CellContext sender, EventArgs e) { }
        public virtual void OnMouseDown(CellContext sender, System.Windows.Forms.MouseEventArgs e) { }
        public virtual void OnMouseUp(CellContext sender, System.Windows.Forms.MouseEventArgs e) { }
        public virtual void OnKeyDown(CellContext sender, System.Windows.Forms.KeyEventArgs e) { }
        public virtual void OnKeyUp(CellContext sender, System.Windows.Forms.KeyEventArgs e) { }
    }
}
