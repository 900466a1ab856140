/*
 * Generic combo box designer control that pins its type to ComboBox. It relies on
 * BaseComboBoxControl for layout, state styling and verification entries.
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
	/// Summary description for ComboBoxControl.
	/// </summary>
	[SRDescription("SRComboBoxControlDesc")]
	internal class ComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public ComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.ComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// OnTypeChanged fires only when a type other than ComboBox is assigned, after the
				// base has stored it.
				if (value != IControlDescriptor.Type.ComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
