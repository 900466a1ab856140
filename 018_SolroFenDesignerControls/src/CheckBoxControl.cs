/*
 * Plain checkbox designer control that fixes its type to CheckBox and takes every visual and
 * verification behaviour from BaseCheckBoxControl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.Frontend.Interfaces;



namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Zusammenfassung für CheckBoxControl.
	/// </summary>
	[SRDescription("SRCheckBoxControlDesc")]
	internal class CheckBoxControl : BaseCheckBoxControl
	{
		#region Construction
		public CheckBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.CheckBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Only a change away from CheckBox raises OnTypeChanged, and only after the base
				// setter has run.
				if (value != IControlDescriptor.Type.CheckBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
