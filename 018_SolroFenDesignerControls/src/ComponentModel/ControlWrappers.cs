using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Reflection;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using SolroFen.Model;
using SolroFen.Designer.Controls;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.Common;
using SolroFen.Internal.Frontend.Interfaces;
using System.ComponentModel.Design.Serialization;


namespace SolroFen.Designer.Controls.ComponentModel
{
    /// <summary>
    /// Type converter for the control types. Offers a reduced choice for meta data dictionary designs.
    /// </summary>
    internal class ControlTypeConverter : EnumConverter
    {
        /// <summary>
        /// ctor
        /// </summary>
        public ControlTypeConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// Provide an alpabetical sorting of the standard values
        /// </summary>
        /// <returns>Comparer</returns>
        protected override IComparer Comparer
        {
            get
            {
               return new TypeComparer();
            }
        }

        /// <summary>
        /// returns a reduced control list if the type MetaDataDictionary
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>A collection of standardvalues</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            DesignType type = Util.GetDesignType((context.Instance is object[] ? (context.Instance as object[])[0] : context.Instance) as Control);

            switch(type)
            {
                case(DesignType.None):
                case(DesignType.FM):
                {
                    return base.GetStandardValues(context);
                }
                case(DesignType.MDD):
                {
                    return GetMDDStandardValues();
                }
            }// switch(type)
            
            return base.GetStandardValues(context);
        }//GetStandardValues

        StandardValuesCollection GetMDDStandardValues()
        {
            ArrayList fcktypes = new ArrayList();         
               // (as manual specified)            
            fcktypes.Add(SolroFen.Internal.Frontend.Interfaces.IControlDescriptor.Type.Text);           
            fcktypes.Add(SolroFen.Internal.Frontend.Interfaces.IControlDescriptor.Type.Calendar);
            fcktypes.Add(SolroFen.Internal.Frontend.Interfaces.IControlDescriptor.Type.Picture);
            fcktypes.Add(SolroFen.Internal.Frontend.Interfaces.IControlDescriptor.Type.Checkbox);
            fcktypes.Add(SolroFen.Internal.Frontend.Interfaces.IControlDescriptor.Type.Attribute);
            fcktypes.Add(SolroFen.Internal.Frontend.Interfaces.IControlDescriptor.Type.Photo);

            
            StandardValuesCollection col = new StandardValuesCollection(fcktypes);
            
            return col;
        }//GetMDDStandardValues
       
        /// <summary>
        /// this comparer class is used in the above type converter.
        /// </summary>
        public class TypeComparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                return x.ToString().CompareTo(y.ToString());
            }
        }
    }//converter class
    
   
    /// <summary>
    /// A special converter for the control Toolbox. That little thin has to educt a code generation
    /// from the designer in c#.
    /// </summary>
    /// <remarks>
    /// I used this MSDN article: 
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystemcomponentmodeldesignserializationinstancedescriptorclasstopic.asp
    /// I know that this is .NET 1.1 conform.
    /// </remarks>
    internal class HostToolboxConverter : TypeConverter
    {

        private static Type _instanceDescriptorType = typeof(InstanceDescriptor);
        
        /// <summary>
        /// Concert to a destination type.
        /// </summary>
        /// <param name="context">ITypeDescriptorCOntext.</param>
        /// <param name="destinationType">Type to convert to.</param>
        /// <returns>True, if this type is "instance descriptor". </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            if (destinationType == _instanceDescriptorType) 
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        
        /// <summary>
        /// Converts a HostToolbox to an InstanceDescriptor for the code generation.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
        {
            if (destinationType == null) 
            {
                throw new ArgumentNullException("destinationType");
            }
            if ((destinationType == _instanceDescriptorType) && (value is HostToolbox)) 
            {
                HostToolbox tool = (HostToolbox)value;
                ConstructorInfo ctor = tool.GetType().GetConstructor(new Type[] { typeof(bool) });

                if (ctor != null)      // is there a ctor with a bool parameter?
                {
                    return new InstanceDescriptor(ctor, new object[] {false}, false);
                }

                ctor = tool.GetType().GetConstructor(new Type[0]); // then stay numb.
                return new InstanceDescriptor(ctor, new object[0]);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }//converter class
}
