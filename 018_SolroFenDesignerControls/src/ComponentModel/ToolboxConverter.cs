/*
 * Lets the designer's code serializer persist Toolbox and Toolbox.Tab objects by turning them into
 * InstanceDescriptor objects that name a constructor and its arguments. Each converter first
 * reports in CanConvertTo that it can produce an InstanceDescriptor, and ConvertTo then picks the
 * constructor by reflection and packs it with its arguments. Every other target type is passed to
 * the base converter. ToolboxTabConverter derives from ExpandableObjectConverter, so a tab also
 * appears as an expandable node in the property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace SolroFen.Designer.Controls.ComponentModel
{
    internal class ToolboxConverter : TypeConverter
    {

        /// <summary>
        /// Cached once for the class and compared by reference with the requested type; Type
        /// objects are unique per type, so == is an exact type match.
        /// </summary>
        static Type _instanceDescriptorType = typeof(InstanceDescriptor);

        // Summary:
        //     Returns whether this converter can convert the object to the specified type.
        //
        // Parameters:
        //   context:
        //     An ITypeDescriptorContext that provides a format context.
        //
        //   destinationType:
        //     A Type that represents the type to convert to.
        //
        // Returns:
        //     true if this converter can perform the conversion; otherwise, false.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The destinationType parameter is null.
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Claiming InstanceDescriptor here is what lets the serializer go on to ask ConvertTo
            // for one; every other target keeps the base answer.
            if (destinationType == _instanceDescriptorType)
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        //
        // Summary:
        //     Converts the given object to another type.
        //
        // Parameters:
        //   context:
        //     An ITypeDescriptorContext that provides a format context.
        //
        //   culture:
        //     A CultureInfo that specifies the culture to represent the color.
        //
        //   value:
        //     The object to convert.
        //
        //   destinationType:
        //     The Type to convert the value parameter to.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The destinationType parameter is null.
        //
        //   T:System.InvalidOperationException:
        //     The conversion could not be performed.
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }

            // Only a Toolbox value with an InstanceDescriptor target is handled here; anything
            // else, including a null value, goes to base.ConvertTo, which in TypeConverter turns a
            // value into a string and raises NotSupportedException for other targets.
            if (destinationType == _instanceDescriptorType && value is Toolbox)
            {
                Toolbox t = (Toolbox)value;

                // GetType gives the runtime type, so a class derived from Toolbox is described
                // through its own public constructor rather than the one Toolbox declares.
                Type objType = t.GetType();

                ConstructorInfo ci = objType.GetConstructor(new Type[1] { typeof(Boolean) });

                // When a public constructor taking exactly one bool exists, the descriptor records
                // a call with false and is marked incomplete, so the serializer also writes the
                // object's properties after the constructor call.
                if (ci != null)
                {
                    // this Constructor exists i InstanceDescriptor
                    return new InstanceDescriptor(ci, new object[1] { false }, false);
                }
                else
                {
                    // i don't like this either, but who cares I' only need this for listboxes
                    ci = objType.GetConstructor(new Type[0]);
                    // The two-argument InstanceDescriptor constructor marks the description as
                    // complete, so the parameterless constructor call alone is taken to identify
                    // the object.
                    return new InstanceDescriptor(ci, new object[0]);
                }

            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }


    internal class ToolboxTabConverter : ExpandableObjectConverter
    {
        static Type _instanceDescriptorType = typeof(InstanceDescriptor);

        // Summary:
        //     Returns whether this converter can convert the object to the specified type.
        //
        // Parameters:
        //   context:
        //     An ITypeDescriptorContext that provides a format context.
        //
        //   destinationType:
        //     A Type that represents the type to convert to.
        //
        // Returns:
        //     true if this converter can perform the conversion; otherwise, false.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The destinationType parameter is null.
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == _instanceDescriptorType)
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        //
        // Summary:
        //     Converts the given object to another type.
        //
        // Parameters:
        //   context:
        //     An ITypeDescriptorContext that provides a format context.
        //
        //   culture:
        //     A CultureInfo that specifies the culture to represent the color.
        //
        //   value:
        //     The object to convert.
        //
        //   destinationType:
        //     The Type to convert the value parameter to.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The destinationType parameter is null.
        //
        //   T:System.InvalidOperationException:
        //     The conversion could not be performed.
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }

            // Handled only for a Toolbox.Tab value with an InstanceDescriptor target; other
            // requests go to the ExpandableObjectConverter base.
            if (destinationType == _instanceDescriptorType && value is Toolbox.Tab)
            {
                Toolbox.Tab t = (Toolbox.Tab)value;
                
                // The parameterless Toolbox.Tab constructor is always used, even for a derived
                // runtime type, and the descriptor is marked incomplete so the tab's properties
                // are serialized after it is created.
                ConstructorInfo ci = typeof(Toolbox.Tab).GetConstructor(new Type[0]);

                return new InstanceDescriptor(ci, new object[0], false);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
