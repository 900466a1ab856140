/*
 * Combo box designer control typed as DeleteSemanticComboBox. It adds nothing to
 * BaseComboBoxControl's behaviour beyond the type override.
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
	/// Zusammenfassung für DeleteSemanticComboBoxControl.
	/// </summary>
	[SRDescription("SRDeleteSemanticComboBoxControlDesc")]
	internal class DeleteSemanticComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public DeleteSemanticComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.DeleteSemanticComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Only a type other than DeleteSemanticComboBox raises OnTypeChanged, and the base
				// setter runs before the event.
				if (value != IControlDescriptor.Type.DeleteSemanticComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
