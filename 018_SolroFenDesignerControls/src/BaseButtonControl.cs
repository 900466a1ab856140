/*
 * An abstract designer control that hosts one WinForms Button filling its whole surface and
 * mirrors the base control's state onto it. Displayed text is copied to the button, the read-only
 * flag is pushed to the descriptor and shown as an italic font, and visibility, derived status and
 * deletion are shown through the button's text colour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SolroFen.Designer.Controls;
using SolroFen.Designer.Controls.Design;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Summary description for BaseButtonControl.
	/// </summary>
	[ToolboxItem(true)]
	[Designer(typeof(ZaldaRa))]
	[ToolboxBitmap(typeof(Button))]
	internal abstract class BaseButtonControl : BaseControl
	{
		#region private Member
		private System.Windows.Forms.Button _control;
		#endregion

		public BaseButtonControl():base()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{ 
			this._control = new System.Windows.Forms.Button();
 
			this.SuspendLayout();
			this.Controls.Add(this._control);
	
			this._control.Size = new System.Drawing.Size(100, 20);

			this._control.Dock = DockStyle.Fill;

			this.ResumeLayout(false);
		}

		#region override Property

		public override string DisplayedText
		{
			get{ return base.DisplayedText; }
			set
			{ 
				base.DisplayedText = value; 
				_control.Text = value;
			}
		}
		#endregion


		#region override EventHandler

		public override void BaseControl_OnlyReadChanged(object sender, System.EventArgs e)
		{
			// The descriptor is only written when it differs from the control's flag.
			if(this.Descriptor.ReadOnly != this.OnlyRead)
			{
				this.Descriptor.ReadOnly = this.OnlyRead;
			}

			if (OnlyRead)
			{
				_control.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic , System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
			else
			{
				_control.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
		}

		public override void BaseControl_VisibelChanged(object sender, System.EventArgs e)
		{
			base.BaseControl_VisibelChanged (sender, e);
			this._control.ForeColor = (Visibel == true)? SystemColors.ControlText :  SystemColors.ActiveBorder;
		}

		public override void BaseControl_IsDerivedChanged(object sender, System.EventArgs e)
		{
			base.BaseControl_IsDerivedChanged (sender, e);

			// This handler and the visibility handler both set ForeColor, so whichever of them
			// runs last decides the colour.
			this._control.ForeColor = (this.IsDerived == true)? Color.SteelBlue :  SystemColors.ControlText;
		}

		public override void SetDeletedDerivedControl()
		{
			// Nothing here resets this colour.
			this._control.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		}

		#endregion
	}
}
