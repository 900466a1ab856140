/*
 * Button-based designer control typed as CadButton, with its own toolbox bitmap. In None and FM
 * design modes it adds ComplexAttribute and Unit verification entries, both with flag false. In
 * MDD mode it adds nothing beyond what the base call left in the list.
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
	/// Summary description for CadButtonControl.
	/// </summary>
	[SRDescription("SRCadButtonControlDesc")]
	[ToolboxBitmap(typeof(CadButtonControl), "Icons.CadButton.bmp")]  
	internal class CadButtonControl : BaseButtonControl
	{
		#region Construction
		public CadButtonControl():base()
		{
			this.Type = IControlDescriptor.Type.CadButton;
		}
		#endregion
    
		#region override Methoden 

		public override StandardPropList GetExProperties(DesignType Mode)
		{ 
			base.GetExProperties (Mode);

			switch (Mode)
			{
				case DesignType.None:
				case DesignType.FM:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));			
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.Unit, false));			
					break;
				// MDD appends nothing, so the returned list then holds only whatever the base call
				// left in VerificationProperties.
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
				// Only a type other than CadButton triggers OnTypeChanged, and only after the base
				// setter has stored it.
				if (value != IControlDescriptor.Type.CadButton)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion

	}
}
