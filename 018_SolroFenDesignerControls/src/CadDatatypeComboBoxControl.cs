/*
 * Combo box designer control typed as CadDatatypeComboBox. It inherits all layout, styling and
 * verification entries from BaseComboBoxControl and overrides only the type property.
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
	/// Zusammenfassung für CadDatatypeComboBoxControl.
	/// </summary>
	[SRDescription("SRCadDatatypeComboBoxControlDesc")]
	internal class CadDatatypeComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public CadDatatypeComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.CadDatatypeComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Reassigning CadDatatypeComboBox raises nothing, while switching to another type
				// stores it and then raises OnTypeChanged.
				if (value != IControlDescriptor.Type.CadDatatypeComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
