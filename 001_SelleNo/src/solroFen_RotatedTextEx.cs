using DevAge.Drawing;
using DevAge.Windows.Forms;
using DevAge.Drawing.VisualElements;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SelleNo
{
    public class solroFen_RotatedTextEx : TextGDI
    {
        public float Angle;

        public solroFen_RotatedTextEx(float angle)
        {
            Angle = angle;
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            // save the states
            GraphicsState state = graphics.Graphics.Save();

            try
            {
                // get size of area
                float zzx = area.Width / 2;
                float zzy = area.Height / 2;

                graphics.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // used to move the center of the transforms to just outside the TextArea
                SizeF size = graphics.Graphics.MeasureString(Value, Font);
                var centeringOffset = area.Height - size.Width;
                centeringOffset /= 2.0f;

                // the center of our transforms will be the 
                // center of area.X and the center of area.Y passed in.
                graphics.Graphics.TranslateTransform(area.X + zzx, area.Y + zzy + centeringOffset);

                // rotate about the center point which is now the 0,0 coordinate.
                graphics.Graphics.RotateTransform(Angle);

                // do your string drawing
                StringFormat.Alignment = StringAlignment.Center;
                StringFormat.LineAlignment = StringAlignment.Center;
                graphics.Graphics.DrawString(Value, Font, graphics.BrushsCache.GetBrush(ForeColor), 0, 0, StringFormat);
            }
            finally
            {
                graphics.Graphics.Restore(state);
            }
        }

    }
}
