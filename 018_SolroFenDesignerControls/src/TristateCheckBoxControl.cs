/*
 * Checkbox designer control typed as TristateCheckBox, with its own toolbox bitmap. The inner
 * control and all styling and verification entries come from BaseCheckBoxControl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Summary description for TristateCheckBoxControl.
	/// </summary>
	[SRDescription("SRTristateCheckBoxControlDesc")]
	[ToolboxBitmap(typeof(TristateCheckBoxControl), "Icons.TristateCheckBox.bmp")]  
	internal class TristateCheckBoxControl : BaseCheckBoxControl
	{
		#region Construction
		public TristateCheckBoxControl():base()
		{
			this.Type = IControlDescriptor.Type.TristateCheckBox;
		}
		#endregion

		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Reassigning TristateCheckBox raises nothing, while any other type is stored and
				// then reported by OnTypeChanged.
				if (value != IControlDescriptor.Type.TristateCheckBox)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
