/*
 * Hands out the board's images through static properties, and each one returns a newly built 16 by
 * 16 bitmap filled with white. Nothing is cached, so two reads of the same property give two
 * separate Bitmap objects, and whoever reads a property owns the result and may dispose it.
 */
using System.Drawing;

namespace SelleNo.Properties
{
    /// <summary>
    /// The board's pictures. The pictures themselves are missing: each is a blank placeholder of
    /// 16 x 16 pixels, made new on every call as a resource bitmap would be.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            // A Bitmap made this way starts with every pixel fully transparent; the Clear below
            // turns the whole image opaque white.
            Bitmap bitmap = new Bitmap(16, 16);
            // The using block releases the Graphics before the return, so the bitmap leaves this
            // method with no drawing surface still open on it.
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(Color.White);
            return bitmap;
        }

        internal static Bitmap SolroFenLogoBmp { get { return Blank(); } }
        internal static Bitmap _new { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap documents_new { get { return Blank(); } }
        internal static Bitmap save { get { return Blank(); } }
        internal static Bitmap refresh { get { return Blank(); } }
        internal static Bitmap print { get { return Blank(); } }
        internal static Bitmap Sort { get { return Blank(); } }
        internal static Bitmap row { get { return Blank(); } }
        internal static Bitmap form_green { get { return Blank(); } }
        internal static Bitmap file_excel { get { return Blank(); } }
        internal static Bitmap reference { get { return Blank(); } }
        internal static Bitmap Yes { get { return Blank(); } }
        internal static Bitmap No { get { return Blank(); } }
        internal static Bitmap open { get { return Blank(); } }
        internal static Bitmap close { get { return Blank(); } }
    }
}
