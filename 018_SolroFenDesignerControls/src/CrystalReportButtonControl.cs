/*
 * Button-based designer control typed as CrystalReportButton, with its own toolbox bitmap. In None
 * and FM design modes it adds ComplexAttribute and Unit verification entries with flag false. MDD
 * adds nothing, so in that mode the list holds only what the base call left there.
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
	/// Summary description for CrystalReportButtonControl.
	/// </summary>
	[SRDescription("SRCrystalReportButtonControlDesc")]
	[ToolboxBitmap(typeof(CrystalReportButtonControl), "Icons.CrystalReportButton.bmp")]  
	internal class CrystalReportButtonControl : BaseButtonControl
	{
		#region Construction
		public CrystalReportButtonControl():base()
		{
			this.Type = IControlDescriptor.Type.CrystalReportButton;
		}
		#endregion
    
		#region override Methoden 

		public override StandardPropList GetExProperties(DesignType Mode)
		{ 
			// The base return value is ignored. Both entries are appended to the inherited
			// VerificationProperties list, which is also the result.
			base.GetExProperties (Mode);

			switch (Mode)
			{
				case DesignType.None:
				case DesignType.FM:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));			
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.Unit, false));			
					break;
				case DesignType.MDD:
					break;
			}
			return this.VerificationProperties;
		}

		#endregion
		
		#region override Property

		public override IControlDescriptor.Type Type
		{
			get{ return base.Type;}
			set
			{
				base.Type = value;
				// Only a type other than CrystalReportButton raises OnTypeChanged, and only after
				// the base setter has stored it.
				if (value != IControlDescriptor.Type.CrystalReportButton)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion

	}
}
