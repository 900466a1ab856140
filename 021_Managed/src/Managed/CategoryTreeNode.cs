/*
 * Tree node for one setting category that holds the property descriptors of that category's
 * settings. Save walks the subtree depth-first, saving every child node before its own
 * descriptors. SettingsForm hands PropDescriptorCollection to the settings grid when this node is
 * selected, and calls Save on each root node when OK is pressed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Managed
{
    public partial class CategoryTreeNode : TreeNode, IDisposable
    {
        public void Save()
        {
            foreach (CategoryTreeNode node in this.Nodes)
            {
                node.Save();
            }
            // A null collection means the node has no settings of its own; children were already
            // saved above.
            if (null != m_propertyDescriptorCollection)
            {
                // Each entry is cast to SettingsPropertyDescriptor, so any other descriptor type
                // in the collection throws InvalidCastException.
                foreach (SettingsPropertyDescriptor descriptor in m_propertyDescriptorCollection)
                {
                    descriptor.Save();
                }
            }
        }

        public PropertyDescriptorCollection PropDescriptorCollection
        {
            get
            {
                return m_propertyDescriptorCollection;
            }
        }

        /// <summary>
        /// Only components is disposed; the native category pointer is left untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private Container components;
        private unsafe CSolroFen_SettingCategoryDescriptor* m_pCategoryDescriptor;
        private PropertyDescriptorCollection m_propertyDescriptorCollection;
    }
}
