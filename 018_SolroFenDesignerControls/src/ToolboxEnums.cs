/*
 * Enumerations for the designer controls. They hold the numbers of three Windows mouse messages,
 * plus choices of orientation, ruler alignment and scale unit.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SolroFen.Designer.Controls
{	
	internal enum Msg
	{
		WM_MOUSEMOVE      = 0x200,
		WM_MOUSELEAVE     = 0x2A3,
		WM_NCMOUSELEAVE   = 0x2A2,
	}

	public enum OrientationMode
	{ 
		Horizontal,
		Vertical,
	}

	public enum RulerAlignment
	{
		TopOrLeft,
		Middle,
		BottomOrRight,
	}

	public enum ScaleMode
	{
		Columns,
		VerticalDBU,
		VerticalPixels,
		Rows,
		HorizontalDBU,
		HorizontalPixels,
	}
}
