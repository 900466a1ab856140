using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Pit dockable control position struct
	/// </summary>
	[TypeConverter(typeof(SolroFen.Designer.Controls.ComponentModel.PositionConverter))]
	public struct PitPosition
	{
		private Int32 _left;
		private Int32 _top;
		private Int32 _width;
		private Int32 _height;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="left"></param>
		/// <param name="top"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public PitPosition(Int32 left, Int32 top, Int32 width, Int32 height)
		{
			_width  = width;
			_height = height;
			_left   = left;
			_top    = top;
		}

		/// <summary>
		/// Left property
		/// </summary>
		public Int32 Left
		{
			get { return _left; }
			set { _left = value; }
		}
		
		/// <summary>
		/// Top property
		/// </summary>
		public Int32 Top
		{
			get { return _top; }
			set { _top = value; }
		}
		
		/// <summary>
		/// Width property
		/// </summary>
		public Int32 Width
		{
			get { return _width; }
			set { _width = value; }
		}
		
		/// <summary>
		/// Height property
		/// </summary>
		public Int32 Height
		{
			get { return _height; }
			set { _height = value; }
		}
	}
}
