/*
 * Tree view showing one root CategoryTreeNode built from a native category descriptor pointer. The
 * constructor stores the pointer, then InitializeComponent adds the root node only when the
 * pointer is not null. If setup throws, the constructor disposes the control before the exception
 * propagates.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Managed
{
    public class CategoryTreeView : TreeView
    {
        /// <summary>
        /// The pointer must be stored first because InitializeComponent reads the field rather than
        /// a parameter.
        /// </summary>
        public unsafe CategoryTreeView(CSolroFen_SettingCategoryDescriptor* categoryDescriptor)
        {
            m_pCategoryDescriptor = categoryDescriptor;

            // Set only after InitializeComponent returns, so the finally block disposes the
            // control exactly when setup threw.
            bool fCallDtor = false;
            try
            {
                InitializeComponent();

                fCallDtor = true;
            }
            finally
            {
                if (!fCallDtor)
                {
                    base.Dispose(true);
                }
            }
        }

        private unsafe void InitializeComponent()
        {
            CSolroFen_SettingCategoryDescriptor* pCategory = m_pCategoryDescriptor;
            if (null != pCategory)
            {
                CategoryTreeNode rootNode = new CategoryTreeNode(pCategory);
                this.Nodes.Add(rootNode);
            }
        }

        /// <summary>
        /// Disposes components before the base even if components.Dispose throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (null != components)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private Container components;
        private unsafe CSolroFen_SettingCategoryDescriptor* m_pCategoryDescriptor;
    }
}
