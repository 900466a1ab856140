/*
 * Gives the property grid a drop-down of the units that a selected ObvoTia's attribute can be
 * converted to, and maps each unit to and from its display text. The list is offered only when
 * every selected object's attribute has the type "eUnit". Because the list is exclusive, only
 * listed units can be picked. ConvertTo writes a unit as its PrintName with the Label in square
 * brackets, and ConvertFrom cuts off that bracket part and looks the name up among the same
 * convertible units.
 */
using System;
using System.ComponentModel;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Model.Descriptor;

using SolroFen.Designer.Controls.Properties;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using SolroFen.Model;

namespace SolroFen.Designer.Controls.ComponentModel
{
    public class UnitBaseConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// eingezogene Einheiten ( z.B. Odometer eingezogen auf m, cm und km ) in einer Liste anzeigen
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // filter for unit
            IAttributeDescriptor desc;
            desc = ((context.Instance is object[] ? (context.Instance as object[])[0] : context.Instance) as ObvoTia).Attribute;
            // Only an attribute of type "eUnit" with a Unit set yields a list; otherwise the base
            // converter answers, which in TypeConverter is null.
            if (desc.Type == "eUnit")
            {
                UnitBase u = desc.Unit;

                if (u != null)
                {
                    // return the list of Convertable items from unit base
                    return new StandardValuesCollection(u.ConvertableUnits);
                }
            }

            return base.GetStandardValues(context);
        }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Returning true makes the list exclusive, so the grid offers a drop-down without free
            // text entry.
            return true;
        }

        /// <summary>
        /// anzeigen wenn das attriebut vom Typ eUnit ist
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // if multiselect
            if (context.Instance is Object[])
            {
                // With several objects selected, each must be a ObvoTia whose attribute is
                // non-null and of type "eUnit"; one object failing turns the list off for the
                // whole selection.
                foreach (ObvoTia pc in (context.Instance as object[]))
                {
                    if (pc.Attribute == null || pc.Attribute.Type != "eUnit") return false;
                }

                return true;
            }


            // single selection
            if ((context.Instance as ObvoTia).Attribute != null &&
                (context.Instance as ObvoTia).Attribute.Type == "eUnit")
            {
                return true;
            }

            return false;
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string)) return true;

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value.GetType() == typeof(string))
            {
                IAttributeDescriptor desc;
                desc = ((context.Instance is object[] ? (context.Instance as object[])[0] : context.Instance) as ObvoTia).Attribute;
                // The lookup runs against the convertible units of the attribute's own Unit, the
                // same set that GetStandardValues lists.
                UnitBase u = desc.Unit;

                if (u != null)
                {
                    foreach (UnitBase ub in u.ConvertableUnits)
                    {
                        string hlp = (string)value;
                        // The text may carry the " [Label]" suffix that ConvertTo adds, so it is
                        // cut at the first " [": "Kilometer [km]" becomes "Kilometer" and is
                        // compared with each PrintName; a text starting with " [" stays whole
                        // because IndexOf must be above 0.
                        if (hlp.IndexOf(" [") > 0)
                        {
                            hlp = hlp.Substring(0, hlp.IndexOf(" ["));
                        }
                        if (ub.PrintName == hlp)
                        {
                            return ub;
                        }
                    }
                }
                // Reached when no PrintName matches or the attribute has no Unit; after the
                // message the base ConvertFrom runs, which in TypeConverter raises
                // NotSupportedException for a string.
                MessageBox.Show("Kann die Einheit nicht finden");
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value or a plain string shows the translated empty-unit text instead of a
                // unit name.
                if (value == null || value.GetType() == typeof(string))
                {
                    return Locale.GetTranslation(Resources.EmptyUnit);
                }
                else
                {
                    UnitBase unit = value as UnitBase;

                    // An empty Label gives the bare PrintName; otherwise the Label is appended in
                    // brackets, so PrintName "Kilometer" with Label "km" gives "Kilometer [km]",
                    // which ConvertFrom splits back at " [".
                    if (unit.Label == String.Empty)
                    {
                        return unit.PrintName;
                    }
                    else if (unit.Label == null) // null should not exists
                    {
                        return Locale.GetTranslation(Resources.EmptyUnit);
                    }
                    else
                    {
                        return unit.PrintName + " [" + unit.Label + "]";
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
