/*
 * Combo box designer control typed as DatatypeComboBox. Apart from the type override, it behaves
 * exactly like BaseComboBoxControl.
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
	/// Zusammenfassung für DatatypeComboBoxControl.
	/// </summary>
	[SRDescription("SRDatatypeComboBoxControlDesc")]
	internal class DatatypeComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public DatatypeComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.DatatypeComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Setting DatatypeComboBox again raises nothing, while any other type is stored in
				// the base and then announced through OnTypeChanged.
				if (value != IControlDescriptor.Type.DatatypeComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
