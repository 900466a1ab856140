/*
 * Button-based designer control typed as UsergroupListButton. Like the mandant list and privilege
 * buttons, it adds ComplexAttribute for None and FM and Attribute for MDD, each with flag true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Designer.Controls.Design;
using System.ComponentModel.Design;

namespace SolroFen.Designer.Controls
{
	/// <summary>
	/// Zusammenfassung für UsergroupListButtonControl.
	/// </summary>
	[SRDescription("SRUsergroupListButtonControlDesc")]
	internal class UsergroupListButtonControl : BaseButtonControl
	{
		#region Construction
		public UsergroupListButtonControl():base()
		{
			this.Type = IControlDescriptor.Type.UsergroupListButton;
		}
		#endregion

		#region override Methoden 

		public override StandardPropList GetExProperties(DesignType Mode)
		{ 
			// The base result is discarded. The mode-specific entry is appended to the inherited
			// VerificationProperties list, which this method returns.
			base.GetExProperties (Mode);

			switch (Mode)
			{
				case DesignType.None:
				case DesignType.FM:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, true));			
					break;
				case DesignType.MDD:
					this.VerificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, true));			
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
				// Only a type other than UsergroupListButton raises OnTypeChanged, after the base
				// has stored it.
				if (value != IControlDescriptor.Type.UsergroupListButton)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion

	}
}
