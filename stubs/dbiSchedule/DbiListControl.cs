// Stand-in for the commercial dbiSchedule chart (see Enums.cs): the list half, its rows, columns and scroll bars,
// and the painting helpers the callers share.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dbi.WinControl
{
    /// <summary>
    /// The list part of the chart: rows as a tree under columns, with real child scroll bars (the list's own
    /// horizontal one first, then the vertical one).
    /// </summary>
    public class DbiListControl : Control
    {
        public delegate void EventChangeEventHandler(object sender, ChangeEventArgs e);
        public delegate void EventDropListEventHandler(object sender, DropListEventArgs e);

        /// <summary>A row was selected by a click in the list.</summary>
        public event EventChangeEventHandler Change;
        /// <summary>Data was dropped on a row of the list.</summary>
        public event EventDropListEventHandler DropList;
        /// <summary>The user dragged a row's lower border to a new height.</summary>
        public event EventHandler ItemLineHeightChanged;

        internal readonly PropertyStore p;
        protected readonly HScrollBar listScroll = new HScrollBar();
        protected readonly VScrollBar vertScroll = new VScrollBar();

        public DbiListControl()
        {
            p = new PropertyStore(ContentChanged);
            Items = new NodeItemCollection(null, this);
            Columns = new DbiCollection<dbiColumnItem>(null, ContentChanged);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            listScroll.ValueChanged += (s, e) => Invalidate();
            vertScroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(listScroll);
            Controls.Add(vertScroll);
        }

        public NodeItemCollection Items { get; }
        public NodeItemCollection Nodes => Items;
        public DbiCollection<dbiColumnItem> Columns { get; }

        public int ListWidth { get => p.Get(200); set => p.Set(value); }
        public int ItemHeightOffset { get => p.Get(0); set => p.Set(value); }
        public enumItemHeightType ItemHeightType { get => p.Get(enumItemHeightType.eItemHeightFont); set => p.Set(value); }
        public bool LockLineHeight { get => p.Get(false); set => p.Set(value); }
        public bool HorzGridLines { get => p.Get(false); set => p.Set(value); }
        public bool AlternateColor { get => p.Get(false); set => p.Set(value); }
        /// <summary>Rows per band of alternating colour.</summary>
        public int AlternateItems { get => p.Get(1); set => p.Set(value); }
        public Color AltColorEven { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color AltColorOdd { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color SelectedBackColor { get => p.Get(SystemColors.Highlight); set => p.Set(value); }
        public Color SelectedBackColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color SelectedForeColor { get => p.Get(SystemColors.HighlightText); set => p.Set(value); }
        public Color SelectedBorderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color HeaderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color ItemHeaderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Font ListFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Font HeaderFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Font SelectedFont { get => p.Get<Font>(null) ?? ListFont; set => p.Set(value); }
        public Font TitleFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Font BodyFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Font PreColumnFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }

        /// <summary>First row shown, counted in rows of the open tree.</summary>
        public int VertScrollValue
        {
            get => vertScroll.Value;
            set => vertScroll.Value = Math.Max(0, Math.Min(value, MaxValue(vertScroll)));
        }

        public bool IsVScrollVisible() => vertScrollShown;

        /// <summary>Lays the control out again and repaints it.</summary>
        public void InvalidateControl() => ContentChanged();

        protected bool vertScrollShown;

        protected static int MaxValue(ScrollBar bar) => Math.Max(bar.Minimum, bar.Maximum - bar.LargeChange + 1);

        internal virtual void ContentChanged() => Invalidate();

        internal void OnChange(dbiNodeItem item) => Change?.Invoke(this, new ChangeEventArgs { Item = item });
        internal void OnDropList(dbiNodeItem item, DragEventArgs e) => DropList?.Invoke(this, new DropListEventArgs { Item = item, drgevent = e });
        internal void OnItemLineHeightChanged() => ItemLineHeightChanged?.Invoke(this, EventArgs.Empty);

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ContentChanged();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ContentChanged();
        }
    }
}

namespace Dbi.Drawing
{
    public static class DbiControlPaint
    {
        /// <summary>Fills with one colour, or a gradient from one to the other (left to right, or top down).</summary>
        public static void DrawBackground(Graphics graphics, Rectangle rect, Color from, Color to, enumFillType fillType)
        {
            if (rect.Width <= 0 || rect.Height <= 0 || from.IsEmpty || fillType == enumFillType.eFillNone)
            {
                return;
            }
            if (to.IsEmpty || to == from)
            {
                using (Brush brush = new SolidBrush(from))
                {
                    graphics.FillRectangle(brush, rect);
                }
                return;
            }
            float angle = fillType == enumFillType.eFillBackVertically ? 90f : 0f;
            using (Brush brush = new LinearGradientBrush(rect, from, to, angle))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        /// <summary>A single line around the rectangle, or one with its corners cut (angular).</summary>
        public static void DrawBorder(Graphics graphics, enumBorderType borderType, Color color, Rectangle rect)
        {
            if (borderType == enumBorderType.eBorderNone || color.IsEmpty || rect.Width < 2 || rect.Height < 2)
            {
                return;
            }
            using (Pen pen = new Pen(color))
            {
                int l = rect.X, t = rect.Y, r = rect.Right - 1, b = rect.Bottom - 1;
                if (borderType == enumBorderType.eAngular && rect.Width > 6 && rect.Height > 6)
                {
                    graphics.DrawPolygon(pen, new[] { new Point(l + 2, t), new Point(r - 2, t), new Point(r, t + 2), new Point(r, b - 2),
                        new Point(r - 2, b), new Point(l + 2, b), new Point(l, b - 2), new Point(l, t + 2) });
                }
                else
                {
                    graphics.DrawRectangle(pen, l, t, r - l, b - t);
                }
            }
        }
    }
}
