/*
 * Combo box designer control typed as DbmsComboBox. It inherits layout, state styling and
 * verification entries from BaseComboBoxControl.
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
	/// Zusammenfassung für DbmsComboBoxControl.
	/// </summary>
	[SRDescription("SRDbmsComboBoxControlDesc")]
    internal class DbmsComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public DbmsComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.DbmsComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// The constructor's own assignment does not raise OnTypeChanged. A later switch to
				// any other type does, once the base has stored it.
				if (value != IControlDescriptor.Type.DbmsComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
