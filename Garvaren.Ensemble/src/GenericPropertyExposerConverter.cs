using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Garvaren.Ensemble
{
    /// <summary>
    /// Generic converter to better expose individual 
    /// axis faults and axis status.
    /// Note: This class does not use EnumPropertyExposerConverter
    /// as we only deal with getter properties - there
    /// is no proper way too set properties on
    /// the enums, since many are read only.
    /// </summary>
    /// <typeparam name="TValue">The type to convert.</typeparam>
    internal class GenericPropertyExposerConverter<TValue> : TypeConverter
    {
        /// <summary>
        /// Converts from.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="sourceType">Type of the source to convert from.</param>
        /// <returns>True/False.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only same-type conversions are allowed, so the grid can expand the object but never
            // parse it from text.
            return sourceType == typeof(TValue);
        }
        /// <summary>
        /// Converts to.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="destinationType">Type of the destination to convert to.</param>
        /// <returns>True/False.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(TValue);
        }
        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param>
        /// <param name="value">The <see cref="T:System.Object"/> to convert.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Pass-through conversion, valid only because CanConvertFrom allows nothing but TValue
            // itself.
            return value;
        }
        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param>
        /// <param name="value">The <see cref="T:System.Object"/> to convert.</param>
        /// <param name="destinationType">The <see cref="T:System.Type"/> to convert the <paramref name="value"/> parameter to.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> that represents the converted value.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="destinationType"/> parameter is null.</exception><exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Returns the value unchanged, not a string. The converter relies on CanConvertTo
            // limiting the destination to TValue.
            return value;
        }

        /// <summary>
        /// Creates an <see cref="T:System.Object"/> given a set of property values for the object.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="propertyValues">An <see cref="T:System.Collections.IDictionary"/> of new property values.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> representing the given <see cref="T:System.Collections.IDictionary"/>, or null if the object cannot be created. This method always returns null if <see cref="M:System.ComponentModel.TypeConverter.GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext)"/> returns false.
        /// </returns>
        /// <exception cref="T:System.Reflection.TargetInvocationException">An error occurred while attempting to invoke the constructor.  This usually wraps another exception.</exception><exception cref="T:System.ArgumentException"><paramref name="propertyValues"/> is null.- or -One or more of the property values required to initialize the object are missing.- or -One or more of the property values could not be set on the object.</exception>
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            // TValue needs a public parameterless constructor, or this throws at run time.
            object instance = Activator.CreateInstance(typeof(TValue));
            foreach (var propInfo in typeof(TValue).GetProperties())
            {
                // Read-only properties and missing entries are skipped, so they keep the values
                // set by the default constructor. A null dictionary throws here.
                if (propertyValues.Contains(propInfo.Name) && propInfo.CanWrite)
                    propInfo.SetValue(instance, propertyValues[propInfo.Name], null);
            }
            return instance;
        }

        /// <summary>
        /// Determines if changing a value on this object should require a call to <see cref="M:System.ComponentModel.TypeConverter.CreateInstance(System.Collections.IDictionary)"/> to create a new value.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <returns>
        /// true if changing a property on this object requires a call to <see cref="M:System.ComponentModel.TypeConverter.CreateInstance(System.Collections.IDictionary)"/> to create a new value; otherwise, false.
        /// </returns>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the property grid rebuild the value through CreateInstance on
            // every sub-property edit, instead of changing the existing object.
            return true;
        }

        /// <summary>
        /// Gets a collection of properties for the type of array specified by the value parameter using the specified context and attributes.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="value">An <see cref="T:System.Object"/> that specifies the type of array for which to get properties.</param>
        /// <param name="attributes">An array of type <see cref="T:System.Attribute"/> that is used as a filter.</param>
        /// <returns>
        /// A <see cref="T:System.ComponentModel.PropertyDescriptorCollection"/> with the properties that are exposed for this data type, or null if there are no properties.
        /// </returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Properties come from the type rather than the instance, so every value shows the
            // same set. The attributes argument filters them.
            return TypeDescriptor.GetProperties(typeof(TValue), attributes);
        }

        /// <summary>
        /// Determines if this object supports properties. By default, this is false.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
        /// <returns>
        /// true if <see cref="M:System.ComponentModel.TypeConverter.GetProperties(System.Object)"/> should be called to find the properties of this object; otherwise, false.
        /// </returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Lets the grid expand the value into its individual properties.
            return true;
        }
    }
}
