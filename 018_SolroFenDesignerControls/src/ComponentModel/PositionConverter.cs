using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System;

namespace SolroFen.Designer.Controls.ComponentModel
{
	/// <summary>
	/// Position type converter for the SolroFen Dock Control position
	/// </summary>
	public class PositionConverter : TypeConverter
	{
		/// <summary>
		/// Overrides the base class method.
		/// Determine whether this converter can convert from string type.  Overrides TypeConverter.CanConvertFrom()
		/// </summary>
		public override bool CanConvertFrom ( ITypeDescriptorContext context, Type sourceType )
		{
			return sourceType == typeof (string) || base.CanConvertFrom(context, sourceType) ;
		}

		/// <summary>
		/// Overrides the base class method.
		/// Convert from string to dimensions.  Overrides TypeConverter.ConvertFrom()
		/// </summary>
		public override object ConvertFrom ( ITypeDescriptorContext context, CultureInfo culture, object value )
		{
			string text = value as string;
			if (text == null)
			{
				return base.ConvertFrom(context,culture,value);
			}

			string text1 = text.Trim();
			if (text1.Length == 0)
			{
				return null;
			}

			if (culture == null)
			{
				culture = CultureInfo.CurrentCulture;
			}

			char listSep = culture.TextInfo.ListSeparator [0];
			string[] textParts = text1.Split(listSep);
			int[] appDimension = new int [textParts.Length];

			TypeConverter converter = TypeDescriptor.GetConverter(typeof(Int32));

			for (int iCtr = 0 ; iCtr < appDimension.Length ; iCtr++)
			{
				appDimension [iCtr] = (int) converter.ConvertFromString(context, culture, textParts[iCtr]) ;
			}

			if (appDimension.Length != 4)
			{
				throw new ArgumentException("TextParseFailedFormat");
			}

			return new PitPosition(appDimension[0],appDimension[1],appDimension[2],appDimension[3]) ;
		}

		/// <summary>
		/// Overrides the base class method.
		/// Convert to string from padding type.  Overrides TypeConverter.ConvertTo()
		/// </summary>
		public override object ConvertTo ( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			if ( destinationType == null )
			{
				throw new ArgumentNullException("destinationType");
			}
    
			if ( value is PitPosition )
			{
				if ( destinationType == typeof ( string ) )
				{
					PitPosition appDimension = (PitPosition) value ;
					if ( culture == null )
					{
						culture = CultureInfo.CurrentCulture;
					}

					string separater = culture.TextInfo.ListSeparator + " ";
					TypeConverter converter = TypeDescriptor.GetConverter(typeof(Int32));

					string [] textParts = new string [4] ;
					int iCtr = 0 ;
					textParts[iCtr++] = converter.ConvertToString(context, culture, appDimension.Left) ;
					textParts[iCtr++] = converter.ConvertToString(context, culture, appDimension.Top) ;
					textParts[iCtr++] = converter.ConvertToString(context, culture, appDimension.Width) ;
					textParts[iCtr++] = converter.ConvertToString(context, culture, appDimension.Height) ;

					return string.Join ( separater, textParts ) ;
				}
				else if (destinationType == typeof (InstanceDescriptor))
				{   // created instance descriptor
					PitPosition appDimension = (PitPosition) value ;
					ConstructorInfo appConstructor = typeof(PitPosition).GetConstructor(new Type[]{typeof(Int32),typeof(Int32), typeof(Int32), typeof(Int32)}) ;

					if (appConstructor != null)
					{
						return new InstanceDescriptor ( appConstructor, new object[]{appDimension.Left,appDimension.Top,appDimension.Width,appDimension.Height } ) ;
					}
				}
			}
			return base.ConvertTo(context,culture,value,destinationType);
		}
 
		/// <summary>
		/// Overrides the base class method.
		/// Creates an instance of the type that this <see cref="TypeConverter"/> is associated with,.  Overrides TypeConverter.CreateInstance()
		/// </summary>
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			if (propertyValues == null)
			{
				throw new ArgumentNullException("propertyValues");
			}

			object left   = propertyValues["Left"];
			object top    = propertyValues["Top"];
			object width  = propertyValues["Width"];
			object height = propertyValues["Height"];

			if ((left == null)  || ( top == null) || (width == null) || (height == null)
				|| !(left  is Int32) || !(top is Int32)
				|| !(width is Int32) || !(height is Int32))
			{
				throw new ArgumentException("PropertyValueInvalidEntry");
			}
			return new PitPosition((Int32)left, (Int32)top, (Int32)width, (Int32)height);
		}
 
		/// <summary>
		/// Overrides the base class method.
		/// Specify whether we support CreateInstance.  Overrides TypeConverter.GetCreateInstancesSupported()
		/// </summary>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true ;
		}
 
		/// <summary>
		/// Overrides the base class method.
		/// Get the properties of the type + their corresponding values.  Overrides TypeConverter.GetProperties()
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// We have to return the in the exact order in which the contructor expects the args to appear. 
			string[] propertyOrder = new string[4] { "Left", "Top", "Width", "Height" } ;

			return TypeDescriptor.GetProperties ( typeof (PitPosition), attributes ).Sort (propertyOrder);
		}
 
		/// <summary>
		/// Overrides the base class method.
		/// Specify whether we have sub properties.  Overrides TypeConverter.GetPropertiesSupported()
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true ;
		}
	}
}
