/*
 * Combo box designer control typed as EditComboBox and otherwise identical to BaseComboBoxControl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolroFen.Designer.Controls;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Zusammenfassung für EditComboBoxControl.
	/// </summary>
	[SRDescription("SREditComboBoxControlDesc")]
	internal class EditComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public EditComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.EditComboBox;
		}
		#endregion
		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Keeping EditComboBox raises nothing. Changing to another type stores it in the
				// base first and then raises OnTypeChanged.
				if (value != IControlDescriptor.Type.EditComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
