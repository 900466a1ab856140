/*
 * The property grid's converters for a control's descriptors: its main control (a control of its
 * page), its property page (a page of its sheet), its attribute (of the page's class) and its complex
 * attribute (a path from the page's class). Each shows its value by name, offers the values of the
 * selected control to pick from and finds a value by its name; an empty value shows as EmptyItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using SolroFen.Model;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls.ComponentModel
{
    internal abstract class NamedValueConverter : TypeConverter
    {
        protected abstract string GetName(object value);

        protected abstract IList GetValues(ObvoTia control);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return context != null && context.Instance is ObvoTia;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues((ObvoTia)context.Instance));
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return value == null ? Locale.GetTranslation(Resources.EmptyItem) : GetName(value);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null || context == null || !(context.Instance is ObvoTia))
                return base.ConvertFrom(context, culture, value);
            if (text.Length == 0 || text == Locale.GetTranslation(Resources.EmptyItem))
                return null;
            object found = Find((ObvoTia)context.Instance, text);
            if (found == null)
                throw new ArgumentException(text);
            return found;
        }

        /// <summary>The value of that name for the control; null when there is none.</summary>
        protected virtual object Find(ObvoTia control, string name)
        {
            foreach (object item in GetValues(control))
                if (item != null && GetName(item) == name)
                    return item;
            return null;
        }
    }

    /// <summary>The main control (label) of a control: none or another control of its page.</summary>
    internal class ControlConverter : NamedValueConverter
    {
        protected override string GetName(object value)
        {
            return ((IControlDescriptor)value).ControlName;
        }

        protected override IList GetValues(ObvoTia control)
        {
            List<IControlDescriptor> controls = new List<IControlDescriptor>();
            controls.Add(null);
            foreach (IControlDescriptor desc in control.Descriptor.PropPageDesc.Controls)
                if (desc != control.Descriptor)
                    controls.Add(desc);
            return controls;
        }
    }

    /// <summary>The property page of a control: a page of its sheet.</summary>
    internal class PropertyPageConverter : NamedValueConverter
    {
        protected override string GetName(object value)
        {
            return ((PropertyPageControl)value).Text;
        }

        protected override IList GetValues(ObvoTia control)
        {
            List<PropertyPageControl> pages = new List<PropertyPageControl>();
            Control sheet = control.PropertyPage == null ? null : control.PropertyPage.Parent;
            if (sheet != null)
                foreach (Control page in sheet.Controls)
                    if (page is PropertyPageControl)
                        pages.Add((PropertyPageControl)page);
            return pages;
        }
    }

    /// <summary>The attribute of a control: one of the class of its page.</summary>
    internal class AttributeConverter : NamedValueConverter
    {
        protected override string GetName(object value)
        {
            return ((IAttributeDescriptor)value).Name;
        }

        protected override IList GetValues(ObvoTia control)
        {
            List<IAttributeDescriptor> attributes = new List<IAttributeDescriptor>();
            attributes.Add(null);
            foreach (IAttributeDescriptor attribute in control.Descriptor.PropPageDesc.EntityDesc.AttributeDescriptors)
                if (!attribute.IsDeleted)
                    attributes.Add(attribute);
            return attributes;
        }
    }

    /// <summary>The complex attribute of a control: a path of attributes from the class of its page.</summary>
    internal class ComplexAttributeConverter : NamedValueConverter
    {
        protected override string GetName(object value)
        {
            return ((IComplexAttributeDescriptor)value).Name;
        }

        protected override IList GetValues(ObvoTia control)
        {
            return new object[0];
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        protected override object Find(ObvoTia control, string name)
        {
            return control.Descriptor.PropPageDesc.EntityDesc.GetComplexAttributeDesc(name);
        }
    }
}
