/*
 * Combo box designer control typed as UnitComboBox, shown in the toolbox with its own embedded
 * bitmap. Layout, state styling and verification entries are inherited from BaseComboBoxControl.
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
	/// Summary description for UnitComboBoxControl.
	/// </summary>
	[SRDescription("SRUnitComboBoxControlDesc")]
	[ToolboxBitmap(typeof(UnitComboBoxControl), "Icons.UnitCombobox.bmp")]  
	internal class UnitComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public UnitComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.UnitComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// The constructor's assignment passes this check silently. Any other type is
				// stored in the base first and then announced through OnTypeChanged.
				if (value != IControlDescriptor.Type.UnitComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
