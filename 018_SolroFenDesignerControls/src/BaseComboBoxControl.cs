/*
 * Abstract designer host around one WinForms ComboBox docked to the top. It mirrors the displayed
 * text into the combo and uses background and font changes to show the read-only, visible, derived
 * and deleted states. For each design mode it appends one verification entry with flag false, and
 * the many combo box control types in this folder inherit all of this.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SolroFen.Designer.Controls;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Summary description for BaseBaseComboBoxControl.
	/// </summary>
	[ToolboxBitmap(typeof(ComboBox))]
	internal abstract class BaseComboBoxControl : BaseControl
	{
                #region private Member

		private System.Windows.Forms.ComboBox _control;

		#endregion

		public BaseComboBoxControl():base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The combo is docked Top rather than Fill, so it keeps its own 21-pixel height. The host
		/// is 24 high and never smaller than 60x24, which leaves a thin strip below the combo.
		/// </summary>
		private void InitializeComponent()
		{ 
			this._control = new System.Windows.Forms.ComboBox();
 
			this.SuspendLayout();

			this._control.Dock = System.Windows.Forms.DockStyle.Top;
			this._control.FormattingEnabled = true;
			this._control.Size = new System.Drawing.Size(150, 21);

			this.Controls.Add(this._control);
			this.MinimumSize = new System.Drawing.Size(60, 24);
			this.Size = new System.Drawing.Size(150, 24);
			this.ResumeLayout(false);
		}

		#region override Methoden 

		/// <summary>
		/// After the base call, None and FM append ComplexAttribute and MDD appends Attribute, both
		/// with flag false. The method returns the inherited VerificationProperties list, not the
		/// base result.
		/// </summary>
		public override StandardPropList GetExProperties(DesignType Mode)
		{ 
			base.GetExProperties (Mode);

			switch (Mode)
			{
				case DesignType.None:
				case DesignType.FM:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));			
					break;
				case DesignType.MDD:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, false));			
					break;
			}
			return this.VerificationProperties;
		}

		#endregion
		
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
			base.BaseControl_OnlyReadChanged (sender, e);

			if (OnlyRead)
			{
				_control.BackColor = System.Drawing.SystemColors.Control;
				_control.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic , System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
			else
			{
				_control.BackColor = System.Drawing.SystemColors.Window;
				_control.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}

		}

		public override void BaseControl_VisibelChanged(object sender, System.EventArgs e)
		{
			base.BaseControl_VisibelChanged (sender, e);
			_control.ForeColor = (Visibel == true)? SystemColors.ControlText :  SystemColors.ActiveBorder;
		}

		/// <summary>
		/// When the control is not derived, this handler resets BackColor to Window. The read-only
		/// handler also writes BackColor, so the background reflects whichever of the two ran last.
		/// </summary>
		public override void BaseControl_IsDerivedChanged(object sender, System.EventArgs e)
		{
			base.BaseControl_IsDerivedChanged (sender, e);
			_control.BackColor = (IsDerived == true)? SystemColors.ActiveCaption : SystemColors.Window;
		}

		public override void SetDeletedDerivedControl()
		{
			_control.BackColor = System.Drawing.SystemColors.ControlLight;
			_control.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		}

		#endregion
	}
}
