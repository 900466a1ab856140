using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// The mouse cursor while a tool is selected: a cross with the tool's bitmap beside it, made from the
    /// cursor file it would have (a handle of a bitmap is no cursor to X11).
    /// </summary>
    public class ToolCursor
    {
        private const int Size = 32;
        private Cursor _cursor;

        public ToolCursor(ToolboxItem item)
        {
            using (Bitmap bitmap = new Bitmap(Size, Size))
            using (MemoryStream file = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawLine(Pens.Black, 0, 5, 10, 5);
                    g.DrawLine(Pens.Black, 5, 0, 5, 10);
                    if (item.Bitmap != null)
                        g.DrawImage(item.Bitmap, 10, 10, 16, 16);
                }

                BinaryWriter w = new BinaryWriter(file);
                w.Write((short)0); w.Write((short)2); w.Write((short)1);                       // a cursor file of one image
                w.Write((byte)Size); w.Write((byte)Size); w.Write((short)0);                  // 32 x 32
                w.Write((short)5); w.Write((short)5);                                          // hot spot: the cross
                w.Write(40 + Size * Size * 4 + Size * 4); w.Write(22);                         // image bytes and offset
                w.Write(40); w.Write(Size); w.Write(2 * Size); w.Write((short)1); w.Write((short)32);
                w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                for (int y = Size - 1; y >= 0; y--)                                            // colours, bottom up
                    for (int x = 0; x < Size; x++)
                        w.Write(bitmap.GetPixel(x, y).ToArgb());
                for (int y = Size - 1; y >= 0; y--)                                            // mask: 1 where transparent
                {
                    uint mask = 0;
                    for (int x = 0; x < Size; x++)
                        if (bitmap.GetPixel(x, y).A == 0)
                            mask |= 1u << (Size - 1 - x);
                    w.Write((byte)(mask >> 24)); w.Write((byte)(mask >> 16)); w.Write((byte)(mask >> 8)); w.Write((byte)mask);
                }
                file.Position = 0;
                _cursor = new Cursor(file);
            }
        }

        public Cursor Cursor
        {
            get { return _cursor; }
        }
    }
}
