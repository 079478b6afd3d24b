/*
 * Lets a TValue instance be shown and rebuilt as an expandable object in designers such as a
 * property grid. Conversion is only declared to and from TValue itself and returns the value
 * unchanged. Sub-properties are described from TValue's type. Edited sub-property values are
 * turned back into a new object by CreateInstance.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.ComponentModel.Design;

namespace Garvaren.A3200
{
    class GenericPropertyExposerConverter<TValue> : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(TValue);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(TValue);
        }

        /// <summary>
        /// Identity conversion; the CanConvertFrom and CanConvertTo checks above limit this to
        /// values that are already TValue.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return value;
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues) 
        {
            // Needs a public parameterless constructor on TValue, or Activator throws; properties
            // missing from propertyValues, or without a setter, keep whatever that constructor
            // assigned.
            object obj = Activator.CreateInstance(typeof(TValue));
            foreach (PropertyInfo info in typeof(TValue).GetProperties()) { 
	            if( propertyValues.Contains(info.Name) && info.CanWrite ){
		            info.SetValue(obj, propertyValues[info.Name], null);
	            }
            }
            return obj;
        }
        
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) 
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Describes the type rather than the passed value, so every instance exposes the same
            // property list, filtered by the given attributes.
            return TypeDescriptor.GetProperties(typeof(TValue), attributes);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
        {
            return true;
        }
    }
}
