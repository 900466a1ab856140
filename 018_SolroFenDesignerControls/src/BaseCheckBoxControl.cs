/*
 * Abstract designer host around one docked WinForms CheckBox, with the box drawn to the right of
 * its text. It mirrors the displayed text into the checkbox and restyles it for the read-only,
 * visible, derived and deleted states. For each design mode it adds one checkbox-specific entry to
 * the verification property list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SolroFen.Designer.Controls;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.ComponentModel;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Summary description for BaseCheckBoxControl.
	/// </summary>
	[ToolboxItem(true)]
	[Designer(typeof(ZaldaRa))]
	[ToolboxBitmap(typeof(CheckBox))]
	internal abstract class BaseCheckBoxControl : BaseControl
	{
		#region private Member
		private System.Windows.Forms.CheckBox _control;

		#endregion

		public BaseCheckBoxControl():base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// CheckAlign MiddleRight with TextAlign MiddleLeft puts the caption on the left and the
		/// box on the right. Fill docking makes the 150x21 size only an initial value.
		/// </summary>
		private void InitializeComponent()
		{ 
			this._control = new System.Windows.Forms.CheckBox();

			this.SuspendLayout();

			this._control.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._control.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this._control.Dock = System.Windows.Forms.DockStyle.Fill;
			this._control.Location = new System.Drawing.Point(0, 0);
			this._control.BackColor = SystemColors.Control;
			this._control.Size = new System.Drawing.Size(150, 21);

			this.Controls.Add(this._control);
			this.ResumeLayout(false);
		}

		#region override Methoden 

		/// <summary>
		/// The base call's return value is ignored, and the result is the inherited
		/// VerificationProperties list after this method appends to it. None and FM add
		/// ComplexAttribute with flag true, MDD adds Attribute with flag true, and any other mode
		/// adds nothing.
		/// </summary>
		public override StandardPropList GetExProperties(DesignType Mode)
		{ 
			base.GetExProperties (Mode);

			switch (Mode)
			{
				case DesignType.None:
				case DesignType.FM:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, true));			
					break;
				case DesignType.MDD:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, true));			
					break;
			}
			return this.VerificationProperties;
		}

		#endregion
		
		#region override Property

		/// <summary>
		/// Only the setter is overridden, so reads use the inherited getter, and every write also
		/// updates the checkbox caption.
		/// </summary>
		public override string DisplayedText
		{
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
			base.BaseControl_OnlyReadChanged (sender, e);

			if (OnlyRead)
			{
				_control.BackColor = System.Drawing.SystemColors.ControlLight;
				_control.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic , System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
			else
			{
				_control.BackColor = System.Drawing.SystemColors.Control;
				_control.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
		}

		public override void BaseControl_VisibelChanged(object sender, System.EventArgs e)
		{
			base.BaseControl_VisibelChanged (sender, e);
			_control.ForeColor = (Visibel == true)? SystemColors.ControlText :  SystemColors.ActiveBorder;
		}

		public override void BaseControl_IsDerivedChanged(object sender, System.EventArgs e)
		{
			base.BaseControl_IsDerivedChanged (sender, e);
			_control.ForeColor = (IsDerived == true)? Color.SteelBlue :  SystemColors.ControlText;
		}

		public override void SetDeletedDerivedControl()
		{
			this._control.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		}

		#endregion

	}
}
