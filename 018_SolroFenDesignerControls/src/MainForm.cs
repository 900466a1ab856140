/*
 * A bare form, 482 by 458 client pixels, that carries a DesignType value through its Type property
 * and does nothing else.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
	public class MainForm : Form
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DesignType _type;

		public DesignType Type
		{
			[DebuggerStepThrough]
			get
			{
				return _type;
			}
			[DebuggerStepThrough]
			set
			{
				_type = value;
			}
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			ClientSize = new System.Drawing.Size(482, 458);
			Name = "MainForm";
			ResumeLayout(false);

		}

		public MainForm()
		{
			InitializeComponent();
		}
	}
}
