/*
 * Stand-in for TX Text Control's drawings, charts and barcodes, written from the calls TXManaged makes:
 * a drawing canvas holds shapes with fill and outline; shapes are drawn as their outline geometry (a
 * polygon, an ellipse, a line or a star) so they show on screen, in print and in PDF.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using TXTextControl;

namespace TXTextControl.Drawing
{
    public enum ShapeType
    {
        Line, BentConnector3, CurvedConnector3, Rectangle, RoundRectangle, Snip1Rectangle, Snip2SameSideRectangle, Snip2DiagonalRectangle,
        SnipRoundRectangle, Round1Rectangle, Round2SameSideRectangle, Round2DiagonalRectangle, Ellipse, Triangle, RightTriangle, Parallelogram,
        NonIsoscelesTrapezoid, Diamond, Pentagon, Hexagon, Heptagon, Octagon, Decagon, Dodecagon, Pie, Chord, Teardrop, Frame, HalfFrame, Corner,
        DiagonalStripe, Plus, Plaque, Can, Cube, Bevel, Donut, NoSmoking, BlockArc, FoldedCorner, SmileyFace, Heart, LightningBolt, Sun, Moon, Cloud,
        Arc, BracketPair, BracePair, LeftBracket, RightBracket, LeftBrace, RightBrace, RightArrow, LeftArrow, UpArrow, DownArrow, LeftRightArrow,
        UpDownArrow, QuadArrow, LeftRightUpArrow, BentArrow, UTurnArrow, LeftUpArrow, BentUpArrow, CurvedRightArrow, CurvedLeftArrow,
        CurvedUpArrow, CurvedDownArrow, StripedRightArrow, NotchedRightArrow, HomePlate, Chevron, RightArrowCallout, DownArrowCallout,
        LeftArrowCallout, UpArrowCallout, LeftRightArrowCallout, QuadArrowCallout, CircularArrow, MathPlus, MathMinus, MathMultiply, MathDivide,
        MathEqual, MathNotEqual, FlowChartProcess, FlowChartAlternateProcess, FlowChartDecision, FlowChartInputOutput, FlowChartPredefinedProcess,
        FlowChartInternalStorage, FlowChartDocument, FlowChartMultidocument, FlowChartTerminator, FlowChartPreparation, FlowChartManualInput,
        FlowChartManualOperation, FlowChartConnector, FlowChartOffpageConnector, FlowChartPunchedCard, FlowChartPunchedTape,
        FlowChartSummingJunction, FlowChartOr, FlowChartCollate, FlowChartSort, FlowChartExtract, FlowChartMerge, FlowChartOnlineStorage,
        FlowChartDelay, FlowChartMagneticTape, FlowChartMagneticDisk, FlowChartMagneticDrum, FlowChartDisplay, IrregularSeal1, IrregularSeal2,
        Star4, Star5, Star6, Star7, Star8, Star10, Star12, Star16, Star24, Star32, Ribbon2, Ribbon, EllipseRibbon2, EllipseRibbon, VerticalScroll,
        HorizontalScroll, Wave, DoubleWave, WedgeRectangleCallout, WedgeRoundRectangleCallout, WedgeEllipseCallout, CloudCallout, BorderCallout1,
        BorderCallout2, BorderCallout3, AccentCallout1, AccentCallout2, AccentCallout3, Callout1, Callout2, Callout3, AccentBorderCallout1,
        AccentBorderCallout2, AccentBorderCallout3
    }

    public class ShapeFill { public Color Color { get; set; } = Color.FromArgb(91, 155, 213); }

    public class ShapeOutline { public Color Color { get; set; } = Color.FromArgb(65, 113, 156); public int Width { get; set; } = 20; }

    public class Shape
    {
        public Shape(ShapeType shapeType) { ShapeType = shapeType; ShapeFill = new ShapeFill(); ShapeOutline = new ShapeOutline(); }
        public ShapeType ShapeType { get; private set; }
        public ShapeFill ShapeFill { get; private set; }
        public ShapeOutline ShapeOutline { get; private set; }
        public bool AutoSize { get; set; }
        public bool Movable { get; set; } = true;
        public bool Sizable { get; set; } = true;
        /// <summary>Location and size on the canvas in twips.</summary>
        public Rectangle Bounds { get; set; }
    }

    public class ShapeCollection : IEnumerable
    {
        public enum AddStyle { OnlyParameter, CloneLocationPointTable, MouseCreation }
        private readonly TXDrawingControl _owner;
        internal readonly List<Shape> Items = new List<Shape>();
        internal ShapeCollection(TXDrawingControl owner) { _owner = owner; }
        public int Count { get { return Items.Count; } }
        public Shape[] ToArray() { return Items.ToArray(); }
        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }

        /// <summary>Adds a shape; an autosized one fills the canvas, others are placed in a cascade.</summary>
        public void Add(Shape shape, AddStyle style)
        {
            if (shape.Bounds.IsEmpty)
            {
                int n = Items.Count;
                shape.Bounds = shape.AutoSize || n == 0 && style == AddStyle.OnlyParameter
                    ? new Rectangle(0, 0, _owner.Width, _owner.Height)
                    : new Rectangle(200 + n * 300 % Math.Max(1, _owner.Width / 2), 200 + n * 300 % Math.Max(1, _owner.Height / 2), _owner.Width / 3, _owner.Height / 3);
            }
            Items.Add(shape);
        }
    }

    public class DrawingSelection { internal DrawingSelection(TXDrawingControl d) { _d = d; } private readonly TXDrawingControl _d; public Shape[] Shapes { get { return _d.SelectedShapes.ToArray(); } } }

    public class TXDrawingControl
    {
        internal readonly List<Shape> SelectedShapes = new List<Shape>();
        public TXDrawingControl(int width, int height) { Width = width; Height = height; Shapes = new ShapeCollection(this); Selection = new DrawingSelection(this); IsCanvasVisible = true; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public ShapeCollection Shapes { get; private set; }
        public DrawingSelection Selection { get; private set; }
        public bool IsCanvasVisible { get; set; }
        internal void LoadShapes(string text) { ShapeText.Load(this, text); }
    }
}

namespace TXTextControl.DataVisualization
{
    public delegate void ChartEventHandler(object sender, ChartEventArgs e);
    public delegate void BarcodeEventHandler(object sender, BarcodeEventArgs e);
    public delegate void DrawingEventHandler(object sender, DrawingEventArgs e);

    public class ChartFrame : FrameBase { }
    public class BarcodeFrame : FrameBase { }
    public class ChartEventArgs : EventArgs { internal ChartEventArgs(ChartFrame f) { ChartFrame = f; } public ChartFrame ChartFrame { get; private set; } }
    public class BarcodeEventArgs : EventArgs { internal BarcodeEventArgs(BarcodeFrame f) { BarcodeFrame = f; } public BarcodeFrame BarcodeFrame { get; private set; } }
    public class DrawingEventArgs : EventArgs { internal DrawingEventArgs(DrawingFrame f) { DrawingFrame = f; } public DrawingFrame DrawingFrame { get; private set; } }

    public class DrawingFrame : FrameBase
    {
        internal TextControl Control;
        public DrawingFrame(object drawing)
        {
            Drawing = drawing;
            var dc = drawing as TXTextControl.Drawing.TXDrawingControl;
            if (dc != null) Size = new Size(dc.Width, dc.Height);
        }

        public object Drawing { get; private set; }

        /// <summary>Activates the drawing for editing its shapes.</summary>
        public void Activate()
        {
            if (Doc == null) return;
            Doc.Root.ActivePart = this;
            if (Control != null) { Control.SelectFrame(this); Control.RaiseFrameEvent(this, "Activated"); }
        }

        public void Deactivate()
        {
            if (Doc == null || Doc.Root.ActivePart != this) return;
            Doc.Root.ActivePart = null;
            if (Control != null) Control.RaiseFrameEvent(this, "Deactivated");
        }

        public void Refresh() { Doc?.RaiseChanged(); }

        /// <summary>The shapes as text: type:fill:outline:width:x,y,w,h separated by '|'.</summary>
        internal string SaveShapes()
        {
            var dc = Drawing as TXTextControl.Drawing.TXDrawingControl;
            if (dc == null) return "";
            return string.Join("|", dc.Shapes.Items.Select(s => string.Join(":", s.ShapeType, s.ShapeFill.Color.ToArgb(), s.ShapeOutline.Color.ToArgb(), s.ShapeOutline.Width,
                string.Join(",", s.Bounds.X, s.Bounds.Y, s.Bounds.Width, s.Bounds.Height))));
        }
    }

    public class DrawingCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        private readonly TextControl _control;
        internal DrawingCollection(Func<Document> doc, TextControl control) { _doc = doc; _control = control; }
        public IEnumerator GetEnumerator() { return _doc().All<DrawingFrame>().GetEnumerator(); }
        public int Count { get { return _doc().All<DrawingFrame>().Count(); } }
        public DrawingFrame GetItem() { return _doc().Root.SelectedFrame as DrawingFrame; }
        public DrawingFrame GetActivatedItem() { return _doc().Root.ActivePart as DrawingFrame; }

        public bool Add(DrawingFrame frame, FrameInsertionMode mode) { return Add(frame, HorizontalAlignment.Left, -1, mode); }

        public bool Add(DrawingFrame frame, HorizontalAlignment alignment, int textPosition, FrameInsertionMode mode)
        {
            frame.Control = _control;
            return FrameAdder.Add(_doc(), frame, alignment, textPosition, mode, null);
        }
    }
}

namespace TXTextControl.Drawing
{
    internal static class ShapeText
    {
        internal static void Load(TXDrawingControl dc, string text)
        {
            foreach (string item in (text ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = item.Split(':');
                ShapeType type;
                if (parts.Length < 5 || !Enum.TryParse(parts[0], out type)) continue;
                var b = parts[4].Split(',').Select(int.Parse).ToArray();
                var shape = new Shape(type) { Bounds = new Rectangle(b[0], b[1], b[2], b[3]) };
                shape.ShapeFill.Color = Color.FromArgb(int.Parse(parts[1]));
                shape.ShapeOutline.Color = Color.FromArgb(int.Parse(parts[2]));
                shape.ShapeOutline.Width = int.Parse(parts[3]);
                dc.Shapes.Items.Add(shape);
            }
        }
    }

}

namespace TXDrawing
{
    /// <summary>Draws the shapes of a drawing canvas into a rectangle of a page.</summary>
    public static class ShapeRenderer
    {
        internal static void Draw(IPageCanvas canvas, TXTextControl.Drawing.TXDrawingControl drawing, RectangleF area)
        {
            float sx = area.Width / Math.Max(1, drawing.Width), sy = area.Height / Math.Max(1, drawing.Height);
            foreach (var shape in drawing.Shapes.Items)
            {
                var b = new RectangleF(area.X + shape.Bounds.X * sx, area.Y + shape.Bounds.Y * sy, shape.Bounds.Width * sx, shape.Bounds.Height * sy);
                float width = Math.Max(1, shape.ShapeOutline.Width);
                // Connectors are drawn as one straight line from the top-left to the bottom-right
                // corner of their bounds, ignoring any bends or curves.
                if (shape.ShapeType == TXTextControl.Drawing.ShapeType.Line || shape.ShapeType.ToString().Contains("Connector"))
                {
                    canvas.Line(b.Left, b.Top, b.Right, b.Bottom, shape.ShapeOutline.Color, width);
                    continue;
                }
                canvas.Polygon(Outline(shape.ShapeType, b).ToArray(), shape.ShapeOutline.Width == 0 ? Color.Empty : shape.ShapeOutline.Color, shape.ShapeFill.Color, width);
            }
        }

        /// <summary>The outline of a shape: ellipses and stars by their points, the rest by its corners.</summary>
        private static List<PointF> Outline(TXTextControl.Drawing.ShapeType type, RectangleF b)
        {
            string name = type.ToString();
            int corners = 4;
            bool star = false;
            if (name.StartsWith("Star")) { star = true; int.TryParse(name.Substring(4), out corners); }
            else if (name.Contains("Ellipse") || name.Contains("Donut") || name.Contains("Connector") && name.StartsWith("FlowChart") || name == "Pie" || name == "Chord" || name == "SmileyFace" || name == "Sun" || name == "Moon") corners = 32;
            else if (name.Contains("Triangle") || name == "FlowChartExtract" || name == "FlowChartMerge") corners = 3;
            else if (name == "Pentagon" || name == "HomePlate") corners = 5;
            else if (name == "Hexagon" || name == "FlowChartPreparation") corners = 6;
            else if (name == "Heptagon") corners = 7;
            else if (name == "Octagon") corners = 8;
            else if (name == "Decagon") corners = 10;
            else if (name == "Dodecagon") corners = 12;
            var points = new List<PointF>();
            float cx = b.X + b.Width / 2, cy = b.Y + b.Height / 2;
            // Any shape not matched above falls through with four corners and is drawn as its
            // bounding rectangle. This includes arrows, callouts, hearts, clouds, ribbons and
            // rounded or snipped rectangles. The real TX Text Control drawing library renders each
            // shape type with its own geometry.
            if (corners == 4 && !star && !(name == "Diamond" || name == "FlowChartDecision"))
                return new List<PointF> { new PointF(b.Left, b.Top), new PointF(b.Right, b.Top), new PointF(b.Right, b.Bottom), new PointF(b.Left, b.Bottom) };
            int n = star ? corners * 2 : corners;
            for (int i = 0; i < n; i++)
            {
                double angle = -Math.PI / 2 + i * 2 * Math.PI / n;
                // Star points sit on the bounding ellipse and inner points at 45% of it, so the
                // inner radius is fixed for every star count. For Star5 the loop makes 10 points
                // starting straight up, 36° apart.
                float r = star && i % 2 == 1 ? 0.45f : 1f;
                points.Add(new PointF(cx + (float)Math.Cos(angle) * b.Width / 2 * r, cy + (float)Math.Sin(angle) * b.Height / 2 * r));
            }
            return points;
        }
    }
}
