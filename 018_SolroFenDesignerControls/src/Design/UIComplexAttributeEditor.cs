/*
 * Drop-down property editor for complex attribute descriptors. EditValue takes the current value
 * as its starting descriptor. When there is none, it uses the descriptor for the first attribute
 * of the edited control's entity. It shows that descriptor in a ComplexAttributeTreeView inside
 * the grid's drop-down and returns the tree view's selection once the drop-down closes.
 */
using System;
using CliMdd = CLI.Model.Descriptor;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Descriptor;

namespace SolroFen.Designer.Controls.Design
{
	public class UIComplexAttributeEditor : UITypeEditor
	{
        private System.Windows.Forms.Design.IWindowsFormsEditorService _winFormsEditorService;
        private ComplexAttributeTreeView _attributeTreeView;

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _winFormsEditorService = provider.GetService(typeof(IWindowsFormsEditorService))
                                           as IWindowsFormsEditorService;
            // Without the editor service no drop-down can be shown, so the value comes back
            // unchanged.
            if (_winFormsEditorService == null)
            {
                return value;
            }

            IComplexAttributeDescriptor cad;
            if (value == null || value.ToString() == "")
            {
                // With several objects selected, context.Instance is an array and its first object
                // stands for all; that object must be an ObvoTia, whose entity descriptor supplies
                // the default.
                IEntityDescriptor ed = ((context.Instance is object[] ? (context.Instance as object[])[0] : context.Instance) as ObvoTia).Descriptor.PropPageDesc.EntityDesc;
                cad = ed.GetComplexAttributeDesc(ed.AttributeDescriptors[0].Name);
            }
            else
                cad = (IComplexAttributeDescriptor)value;


            _attributeTreeView = new ComplexAttributeTreeView(cad, _winFormsEditorService);
            // DropDownControl returns only after the drop-down closes, so the selection is read
            // and the tree view disposed afterwards.
            _winFormsEditorService.DropDownControl(_attributeTreeView);

            IComplexAttributeDescriptor selected = _attributeTreeView.SelectedComplexAttribute;
            _attributeTreeView.Dispose();
            return selected;
        }

        /// <summary>
        /// Returning true lets the user resize the drop-down holding the tree view.
        /// </summary>
        public override bool IsDropDownResizable
        {
            get { 
                return true;
            }
        }

	}
}
