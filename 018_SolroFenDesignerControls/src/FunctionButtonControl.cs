/*
 * Button-based designer control typed as FunctionButton. For None and FM design modes it adds
 * ComplexAttribute and Unit verification entries, both with flag false. MDD mode adds no entry of
 * its own.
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
	/// Zusammenfassung für FunctionButtonControl.
	/// </summary>
	[SRDescription("SRFunctionButtonControlDesc")]
	internal class FunctionButtonControl : BaseButtonControl
	{
		#region Construction
		public FunctionButtonControl():base()
		{
			this.Type = IControlDescriptor.Type.FunctionButton;
		}
		#endregion
    
		#region override Methoden 

		public override StandardPropList GetExProperties(DesignType Mode)
		{ 
			// The entries go into the inherited VerificationProperties list after the base call,
			// and that list is returned in place of the base call's discarded result.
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
				// Assigning FunctionButton raises nothing, while any other type is stored and then
				// reported through OnTypeChanged.
				if (value != IControlDescriptor.Type.FunctionButton)
				{
					OnTypeChanged(EventArgs.Empty); 
				}
			}
		}
		#endregion

	}

}
