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
        /// <summary>
        /// Shows the category's name, adds a child node for each sub-category and one descriptor for
        /// each setting; a category without settings keeps a null collection.
        /// </summary>
        public unsafe CategoryTreeNode(CSolroFen_SettingCategoryDescriptor* pCategoryDescriptor)
            : base(new string(pCategoryDescriptor->m_pszCategoryName->m_pText))
        {
            m_pCategoryDescriptor = pCategoryDescriptor;

            for (int i = 0; i < pCategoryDescriptor->m_nCategories; i++)
            {
                this.Nodes.Add(new CategoryTreeNode(pCategoryDescriptor->m_ppCategories[i]));
            }

            if (pCategoryDescriptor->m_nSettings > 0)
            {
                SettingsPropertyDescriptor[] descriptors = new SettingsPropertyDescriptor[pCategoryDescriptor->m_nSettings];
                for (int i = 0; i < descriptors.Length; i++)
                {
                    descriptors[i] = new SettingsPropertyDescriptor(pCategoryDescriptor->m_ppSettings[i]);
                }
                m_propertyDescriptorCollection = new PropertyDescriptorCollection(descriptors);
            }
        }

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
