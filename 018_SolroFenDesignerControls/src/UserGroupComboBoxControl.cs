/*
 * Combo box designer control typed as UserGroupComboBox. It contributes only the type override,
 * and everything else comes from BaseComboBoxControl.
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
	/// Zusammenfassung für UserGroupComboBoxControl.
	/// </summary>
	[SRDescription("SRUserGroupComboBoxControlDesc")]
	internal class UserGroupComboBoxControl : BaseComboBoxControl
	{

		#region Construction
		public UserGroupComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.UserGroupComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// OnTypeChanged fires only when a type other than UserGroupComboBox is assigned,
				// after the base setter has run.
				if (value != IControlDescriptor.Type.UserGroupComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
