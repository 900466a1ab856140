/*
 * Designer control typed as TimeCtrl that reuses the combo box host and shows the WinForms
 * DateTimePicker toolbox bitmap. Layout, state styling and verification entries all come from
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
	/// Zusammenfassung für TimeCtrlControl.
	/// </summary>
	[SRDescription("SRTimeCtrlControlDesc")]
	[ToolboxBitmap(typeof(System.Windows.Forms.DateTimePicker))]  
	internal class TimeCtrlControl : BaseComboBoxControl
	{
		#region Construction
		public TimeCtrlControl():base()
		{
			this.Type = IControlDescriptor.Type.TimeCtrl;
		}
		#endregion
		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Only a switch away from TimeCtrl raises OnTypeChanged, and the base setter has
				// already stored the new type when it fires.
				if (value != IControlDescriptor.Type.TimeCtrl)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion
	}
}
