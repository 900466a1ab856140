/*
 * Combo box designer control typed as ControltypeComboBox, with no behaviour of its own beyond the
 * type override. Its visuals and verification entries come from BaseComboBoxControl.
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
	/// Summary description for ControltypeComboBoxControl.
	/// </summary>
	[SRDescription("SRControltypeComboBoxControlDesc")]
	internal class ControltypeComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public ControltypeComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.ControltypeComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Assigning ControltypeComboBox, as the constructor does, raises nothing. Any
				// other value is stored and then raises OnTypeChanged.
				if (value != IControlDescriptor.Type.ControltypeComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion

	}
}
