/*
 * Combo box designer control typed as ClassComboBox, shown in the toolbox with its own embedded
 * bitmap. Everything else, including its verification entries, comes from BaseComboBoxControl.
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
	/// Summary description for ClassComboBoxControl.
	/// </summary>
	[SRDescription("SRClassComboBoxControlDesc")]
	[ToolboxBitmap(typeof(ClassComboBoxControl), "Icons.ClassCombobox.bmp")]  
	internal class ClassComboBoxControl : BaseComboBoxControl
	{
		#region Construction
		public ClassComboBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.ClassComboBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// The constructor's assignment matches this check and so raises no event. Any
				// other type is stored first and then reported through OnTypeChanged.
				if (value != IControlDescriptor.Type.ClassComboBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
