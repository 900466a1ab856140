/*
 * Inserts pictures into the editor: from the clipboard, from a file the user picks, or a dropped file
 * at the place it was dropped. A picture without data asks for a file first.
 */
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace TXManaged
{
    internal static class TxImageHelper
    {
        private const string ImageFilter = "Bilder (*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff)|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff|Alle Dateien (*.*)|*.*";

        public static bool Add(System.Drawing.Image image, ref TextControl textControl, bool bAutoEmbed)
        {
            return Add(image, ref textControl, bAutoEmbed, default(Point), 0);
        }

        public static bool Add(System.Drawing.Image image, ref TextControl textControl, bool bAutoEmbed, Point location, int textPosition)
        {
            if (image == null)
            {
                return false;
            }
            return Add(new TXTextControl.Image(image), ref textControl, bAutoEmbed, location, textPosition);
        }

        public static bool Add(TXTextControl.Image image, ref TextControl textControl, bool bAutoEmbed)
        {
            return Add(image, ref textControl, bAutoEmbed, default(Point), 0);
        }

        /// <summary>
        /// Without a location the picture goes in as a character at the input position; with one it is
        /// anchored at the given (1-based) text position and placed at that location (twips).
        /// </summary>
        public static bool Add(TXTextControl.Image image, ref TextControl textControl, bool bAutoEmbed, Point location, int textPosition)
        {
            if (image == null || textControl == null)
            {
                return false;
            }

            if (image.FileName == null && image.Size.IsEmpty)
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Filter = ImageFilter, Title = FormMain.GetTranslation("«i7.4.0»Bild einfügen") })
                {
                    if (dialog.ShowDialog(textControl.FindForm()) != DialogResult.OK)
                    {
                        return false;
                    }
                    image.FileName = dialog.FileName;
                }
            }

            image.SaveMode = bAutoEmbed;
            if (location == default(Point))
            {
                return textControl.Images.Add(image, -1);
            }

            image.Location = location;
            return textControl.Images.Add(image, TXTextControl.HorizontalAlignment.Left, System.Math.Max(0, textPosition - 1), FrameInsertionMode.DisplaceText | FrameInsertionMode.MoveWithText);
        }
    }
}
