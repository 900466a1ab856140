/*
 * Designer helpers. They convert between pixels and DiaolgBox units, place a control from its
 * descriptor's rectangle and build the relative paths the path editors return. They also find the
 * DesignType of the MainForm holding a control. Toward pixels, X is multiplied by 6/4 and Y by
 * 13/8. Each conversion rounds halves away from zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Drawing;
using System.ComponentModel;
using SolroFen.Internal.Frontend.Interfaces;
using CliCommon = CLI.Common;
using CliMdd = CLI.Model.Descriptor;
using CliCore = CLI.Core;
using SolroFen.Internal;
namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// GetDesignType yields None for a control with no MainForm ancestor; other values come from
    /// MainForm.Type.
    /// </summary>
    public enum DesignType
    {
        None = 0,

        FM = 1,

        MDD = 2

    };
    public class Util
    {
        /// <summary>
        /// Coordinates must be a Rect, or the cast throws. The top-left and the size (Right - Left
        /// by Bottom - Top) are converted separately. Left 10, Top 8, Right 50, Bottom 22 gives 15,
        /// 13, 60 and 23, since 14 * 13 / 8 = 22.75.
        /// </summary>
        static internal void SetPosition(IControlDescriptor desc, Control control)
        {
            Rect rect = (Rect)desc.Coordinates;

            PointF bottomRight = new PointF((rect.Right - rect.Left), (rect.Bottom - rect.Top));
            PointF topLeft = new PointF((rect.Left), (rect.Top));

            Util.DiaolgBoxToPixel(ref bottomRight);
            Util.DiaolgBoxToPixel(ref topLeft);


            control.Left = (int)topLeft.X;
            control.Top = (int)topLeft.Y;

            control.Width = (int)bottomRight.X;
            control.Height = (int)bottomRight.Y;

        }
        /// <summary>
        /// Rounding halves away from zero makes 3 units in X give 5 pixels (4.5), where banker's
        /// rounding would give 4.
        /// </summary>
        static internal void DiaolgBoxToPixel(ref PointF point)
        {
            point.X = (point.X * 6) / 4;
            point.Y = (point.Y * 13) / 8;

            point.X = (float)Math.Round(point.X, 0, MidpointRounding.AwayFromZero);
            point.Y = (float)Math.Round(point.Y, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Not an exact inverse: 1 pixel in X gives 0.67, rounded to 1 unit, which converts back to
        /// 2 pixels.
        /// </summary>
        static internal void PixelToDiaolgBox(ref PointF point)
        {
            point.X = (point.X * 4) / 6;
            point.Y = (point.Y * 8) / 13;

            point.X = (float)Math.Round(point.X, 0, MidpointRounding.AwayFromZero);
            point.Y = (float)Math.Round(point.Y, 0, MidpointRounding.AwayFromZero);
        }


        static public int XPixelToDiaolgBox(int x)
        {
            // x * 4 is done in int before the division by 6.0, so x beyond int.MaxValue / 4 wraps
            // in unchecked arithmetic.
            double newX = (x * 4) / 6d;
            return (int)Math.Round(newX, 0, MidpointRounding.AwayFromZero);
        }

        static public int YPixelToDiaolgBox(int y)
        {
            double newY = (y * 8) / 13d;
            return (int)Math.Round(newY, 0, MidpointRounding.AwayFromZero);
        }
        static public int XDiaolgBoxToPixel(int x)
        {
            double newX = (x * 6) / 4d;
            return (int)Math.Round(newX, 0, MidpointRounding.AwayFromZero);
        }

        static public int YDiaolgBoxToPixel(int y)
        {
            double newY = (y * 13) / 8d;
            return (int)Math.Round(newY, 0, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Example with \ as separator: from C:\app\image\ to C:\app\other\x.bmp the common part is
        /// C:\app. The one remaining from-folder gives .., so the result is ..\other\x.bmp.
        /// </summary>
        internal static string RelativePathTo(string fromDirectory, string toPath)
        {
            if (fromDirectory == null)
                throw new ArgumentNullException("fromDirectory");

            if (toPath == null)
                throw new ArgumentNullException("toPath");

            if (System.IO.Path.IsPathRooted(fromDirectory) && System.IO.Path.IsPathRooted(toPath))
            { 
                 // Different roots, compared ignoring case, allow no relative path, so toPath
                 // comes back whole.
                 bool isDifferentRoot = (string.Compare(System.IO.Path.GetPathRoot(fromDirectory), System.IO.Path.GetPathRoot(toPath), true) != 0);

                if (isDifferentRoot)
                    return toPath;
            }
            StringCollection relativePath = new StringCollection();
            // An empty segment from a trailing separator takes part in matching but adds no ..
            // level.
            string[] fromDirectories = fromDirectory.Split(System.IO.Path.DirectorySeparatorChar);

            string[] toDirectories = toPath.Split(System.IO.Path.DirectorySeparatorChar);

            int length = Math.Min(fromDirectories.Length, toDirectories.Length);

            int lastCommonRoot = -1;

            // find common root
            for (int x = 0; x < length; x++)
            {
                if (string.Compare(fromDirectories[x], toDirectories[x], true) != 0)
                    break;

                lastCommonRoot = x;
            }
            // No shared first segment also means no relative path, so toPath is returned
            // unchanged.
            if (lastCommonRoot == -1)
                return toPath;

            // add relative folders in from path
            for (int x = lastCommonRoot + 1; x < fromDirectories.Length; x++)
                if (fromDirectories[x].Length > 0)
                    relativePath.Add("..");

            // add to folders to path
            for (int x = lastCommonRoot + 1; x < toDirectories.Length; x++)
                relativePath.Add(toDirectories[x]);

            // create relative path
            string[] relativeParts = new string[relativePath.Count];
            relativePath.CopyTo(relativeParts, 0);

            // Equal paths leave nothing to join, so the result is the empty string.
            return string.Join( System.IO.Path.DirectorySeparatorChar.ToString(), relativeParts);
        }
        static internal DesignType GetDesignType(Control control)
        {       
            Control parent = control;
           // Climbs Parent links until a MainForm is found; the control itself counts when it is
           // one.
           while(!(parent is MainForm))
            {
                if (parent.Parent == null)
                    return DesignType.None;
                else
                    parent = parent.Parent;
            }
           return (parent as MainForm).Type;
        }
    }
}
