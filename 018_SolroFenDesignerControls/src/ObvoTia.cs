/*
 * Declares what a designer control exposes to the designer: descriptors for its attribute, complex
 * attribute, design-mode form and main control, its place on a property page, display and state
 * flags, and operations to check, initialize from a descriptor and designer host, and reset it.
 * UIComplexAttributeEditor reaches the edited entity through Descriptor.PropPageDesc.EntityDesc.
 */
using System.ComponentModel;
using CliMdd = CLI.Model.Descriptor;
using CliCommon = CLI.Common;
using CliFrontend = CLI.Frontend.Interface;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;
namespace SolroFen.Designer.Controls
{
    public interface ObvoTia
    {
        
        IAttributeDescriptor Attribute { get; set; }
        IControlDescriptor.Type Type { get; set; }
        IComplexAttributeDescriptor ComplexAttribute { get; set; }
        IDesignModeControlDescriptor Descriptor { get; set; }
        IControlDescriptor MainControl { get; set; }

        PitPosition Position { get; set; }
        PropertyPageControl PropertyPage { get; set; }
        int TabPosition { get; set; }
        string DataField { get; set; }
        string Tooltip { get; set; }

        string DisplayedText { get; set; }
        UnitBase Unit { get; set; }
        bool Visibel { get; set; }
        bool Needed { get; set; }
        bool OnlyRead { get; set; }
        bool TypeIsChanged { get; set; }
        bool NeedNewLable { get; set; }
        bool IsDerived { get; set; }
        bool Remove { get; set; }

        bool CheckControl();
        StandardPropList GetExProperties(DesignType Mode);
        /// <summary>
        /// host is passed by ref, so an implementation may replace the caller's reference.
        /// </summary>
        void InitControl(IDesignModeControlDescriptor desc, ref System.ComponentModel.Design.IDesignerHost host);
        void ResetProperties();
        void SetSelectedControl(ObvoTia control);
        void SetDeletedDerivedControl();
    }
}
