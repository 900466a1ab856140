/*
 * Combo box designer control that marks itself with the AcadColorComboBox control type. It has its
 * own toolbox bitmap, and it takes layout, state styling and verification entries from
 * BaseComboBoxControl.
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
	/// Summary description for AcadColorComboBoxControl.
	/// </summary>
	[SRDescription("SRAcadColorComboBoxControlDesc")]
	[ToolboxBitmap(typeof(AcadColorComboBoxControl), "Icons.AcadColor.bmp")]  
	internal class AcadColorComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public AcadColorComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.AcadColorComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// The constructor assigns AcadColorComboBox, which passes this check, so it raises
				// no event. Any other type is stored in the base first and then reported through
				// OnTypeChanged.
				if (value != IControlDescriptor.Type.AcadColorComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
