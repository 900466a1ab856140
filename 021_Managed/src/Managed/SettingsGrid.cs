/*
 * PropertyGrid whose tabs are always SettingsTab, so the grid lists a supplied descriptor
 * collection instead of reflecting the selected object. Initialize stores the collection in the
 * current tab and reassigns SelectedObject so the grid queries properties again. SettingsTab
 * returns the stored collection for top-level requests and falls back to TypeDescriptor for nested
 * ones.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing;

namespace Managed
{
    public class SettingsGrid : PropertyGrid
    {
        public SettingsGrid()
            : base()
        {
        }

        /// <summary>
        /// Does nothing unless the selected tab is a SettingsTab.
        /// </summary>
        public void Initialize(PropertyDescriptorCollection propDescCollection )
        {
            if(this.SelectedTab is SettingsTab)
            {
                (this.SelectedTab as SettingsTab).PropertyDescriptorCollection = propDescCollection;

                // Reassigning SelectedObject makes the grid ask the tab for properties again,
                // which picks up the new collection. Mono's grid ignores the same object assigned
                // again, so it is cleared first.
                this.SelectedObject = null;
                this.SelectedObject = this;
            }
        }

        /// <summary>
        /// Ignores tabType, so every tab the grid creates is a SettingsTab.
        /// </summary>
        protected override PropertyTab CreatePropertyTab(Type tabType)
        {
            return new SettingsTab();
        }
    }

    public class SettingsTab : PropertyTab
    {
        public SettingsTab()
            : base()
        {
        }

        public PropertyDescriptorCollection PropertyDescriptorCollection
        {
            get
            {
                return _propertyDescriptorCollection;
            }
            set
            {
                _propertyDescriptorCollection = value;
            }
        }

        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(component, attributes);
        }

        /// <summary>
        /// A context without a PropertyDescriptor is a top-level request and gets the stored
        /// collection; expanding a property uses TypeDescriptor. A null context throws
        /// NullReferenceException.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
        {
            if (context.PropertyDescriptor == null)
                return GetProperties();
            return TypeDescriptor.GetProperties(component, attributes);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Mono's PropertyGrid does not accept null (before Initialize, or a category without
            // settings of its own).
            return _propertyDescriptorCollection ?? PropertyDescriptorCollection.Empty;
        }

        public override string TabName
        {
            get
            {
                return "__Fabrikam-Settings";
            }
        }

        public override Bitmap Bitmap
        {
            get
            {
                // Returns a new blank 16x16 bitmap on every call.
                return new Bitmap(16, 16);
            }
        }

        private PropertyDescriptorCollection _propertyDescriptorCollection;

    }
}
