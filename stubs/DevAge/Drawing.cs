// Stand-in for DevAge.Drawing (outside library, not served): the members the planning board
// (001_SelleNo) and the SourceGrid stand-in call, written from those calls.
using System.Collections.Generic;
using System.Drawing;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
    }

    public enum BackgroundColorStyle
    {
        Solid
    }

    /// <summary>A Graphics with a cache of brushes, handed to every drawing call.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
            BrushsCache = new BrushsCache();
        }

        public Graphics Graphics { get; }
        public BrushsCache BrushsCache { get; }
    }

    public class BrushsCache
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();

        public SolidBrush GetBrush(Color color)
        {
            SolidBrush brush;
            if (!_brushes.TryGetValue(color, out brush))
            {
                brush = new SolidBrush(color);
                _brushes.Add(color, brush);
            }
            return brush;
        }
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>Something that draws itself into an area.</summary>
    public abstract class VisualElementBase
    {
        public void Draw(GraphicsCache graphics, RectangleF area)
        {
            OnDraw(graphics, area);
        }

        protected abstract void OnDraw(GraphicsCache graphics, RectangleF area);
    }

    /// <summary>Background of a column header: a solid fill with a lighter top edge.</summary>
    public class ColumnHeader : VisualElementBase
    {
        public Color BackColor { get; set; } = SystemColors.Control;
        public BackgroundColorStyle BackgroundColorStyle { get; set; }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(BackColor), area);
            graphics.Graphics.DrawLine(Pens.White, area.Left, area.Top, area.Right, area.Top);
        }
    }

    /// <summary>Text drawn with GDI+ in the given format.</summary>
    public class TextGDI : VisualElementBase
    {
        public string Value { get; set; } = "";
        public Font Font { get; set; } = SystemFonts.DefaultFont;
        public Color ForeColor { get; set; } = Color.Black;
        public StringFormat StringFormat { get; set; } = new StringFormat();

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            graphics.Graphics.DrawString(Value, Font, graphics.BrushsCache.GetBrush(ForeColor), area, StringFormat);
        }
    }
}

namespace DevAge.Windows.Forms
{
    /// <summary>The text box that the grid's text editor places over a cell.</summary>
    public class EditTextBox : System.Windows.Forms.TextBox
    {
    }
}
