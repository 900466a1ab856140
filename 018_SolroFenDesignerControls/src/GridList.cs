/*
 * Builds a fixed grid of snap positions from a form's width and height. Along each axis it steps
 * through coordinates, converts each one with Util's dialog-box-to-pixel methods, and stores pairs
 * of lines both as plain values and as SnapLine objects. The lists are static, so every new
 * GridList clears and refills the same shared lists.
 */
using System.Collections.Generic;
using SolroFen.Designer.Controls;
using System.Drawing;
using System.Windows.Forms.Design.Behavior;
using System.Collections;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    public class GridList
    {
       /// <summary>
       /// create a grid list to provide snapping points
       /// </summary>
       /// <param name="x">width of form</param>
       /// <param name="y">height of form</param>
        public GridList(int x, int y)
        {

            InitList(x,y);
           
        }
        void InitList(int x, int y)
        {


            vertical.Clear();
            horizontal.Clear();
            snaplines.Clear();

          
            Size s = new Size(x - H_OFFSET, y - V_OFFSET);

            // Each pass adds a Top line at i and a Bottom line at i + V_SIZE, then steps by
            // V_SPACE, so pairs start 14 apart: with y = 100 the limit is 73 and the pairs are
            // 8/20, 22/34, 36/48, 50/62 and 64/76; only the Top is checked against the limit.
            for (int i = V_START; i < s.Height; i += V_SPACE)
            {
                vertical.Add(Util.YDiaolgBoxToPixel(i));
              
                snaplines.Add( new SnapLine(SnapLineType.Top,Util.YDiaolgBoxToPixel(i), SnapLinePriority.Always));
               

                i += V_SIZE;
                vertical.Add(Util.YDiaolgBoxToPixel(i));
              
                snaplines.Add(new SnapLine(SnapLineType.Bottom, Util.YDiaolgBoxToPixel(i), SnapLinePriority.Always));
               
                
               
            }
            // Same pattern across the width, with Left/Right pairs 6 apart and starts 7 apart:
            // with x = 30 the limit is 20 and the pairs are 2/8, 9/15 and 16/22.
            for (int i = H_START; i < s.Width; i += H_SPACE)
            {
                horizontal.Add(Util.XDiaolgBoxToPixel(i));

                snaplines.Add(new SnapLine(SnapLineType.Left, Util.XDiaolgBoxToPixel(i), SnapLinePriority.Always));
               
               
                        
                i += H_SIZE;
                horizontal.Add(Util.XDiaolgBoxToPixel(i));

                snaplines.Add(new SnapLine(SnapLineType.Right, Util.XDiaolgBoxToPixel(i), SnapLinePriority.Always));
                
            }

        }

        /// <summary>
        /// list of vertial lines in dialog box units
        /// </summary>
        public static List<int> vertical = new List<int>();
        /// <summary>
        /// list of horizontal lines in dialog box units
        /// </summary>
        public static List<int> horizontal = new List<int>();

        public static ArrayList snaplines = new ArrayList();

        // below the calculation for dialog box units
        const int V_START = 8;
        const int V_OFFSET = 27;
        const int V_SIZE = 12;
        const int V_SPACE = V_SIZE-10;

        const int H_START = 2;
        const int H_OFFSET = 10;
        const int H_SIZE = 6;
        const int H_SPACE = H_SIZE-5;
    }
}
