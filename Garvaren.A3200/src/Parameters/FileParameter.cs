/*
 * Exposes a parameter whose value is the inner text of an XML node from a parameter file. Writes
 * check bounds and store the value as en-US text. Reads parse that text with the en-US culture
 * into the type chosen by ValueType, so the decimal separator is always "." whatever the machine
 * culture.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Garvaren.A3200.Parameters
{
    using Garvaren.A3200.SystemDLLWrapper;
    using Garvaren.A3200.Exceptions;
    using Garvaren.Common;
    [
        SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "CommonHelper replaces this coupling")
    ]

	internal class FileParameter<T> : TypedParameter<T> where T : IComparable
	{
		private System.Xml.XmlNode parameterNode;

		internal FileParameter(string name, System.Xml.XmlNode parameterNode, PrimitiveType myType)
			: this(name, parameterNode, myType, ParameterContext.System, 0)
		{
		}

		internal FileParameter(string name, System.Xml.XmlNode parameterNode, PrimitiveType myType, ParameterContext context, int contextKey)
            : base(name, myType, context, contextKey)
		{
			this.parameterNode = parameterNode;
		}

		protected override void setValue(object value)
		{
            // A null controller is passed because no controller is attached. With no bounds
            // defined, a NaN or negative-infinity double still counts as out of range and throws
            // ParameterValueOutOfRange.
            this.WithinBoundsException(null, value);

			parameterNode.InnerText = InternalUtilities.AlwaysEnUsToString(value);
		}

		protected override object getValue()
		{
			// The false argument ignores user overrides of the culture settings.
			CultureInfo enUsCulture = new CultureInfo("en-US", false);
			parameterNode.InnerText.Trim();
			switch (this.ValueType)
			{
				case PrimitiveType.Double:
					// "10.2" parses to 10.2 even on a machine whose culture uses a comma.
					return double.Parse(this.parameterNode.InnerText, enUsCulture);
				case PrimitiveType.Integer:
					return int.Parse(this.parameterNode.InnerText, enUsCulture);
				case PrimitiveType.Long:
					return long.Parse(this.parameterNode.InnerText, enUsCulture);
				case PrimitiveType.Single:
					return float.Parse(this.parameterNode.InnerText, enUsCulture);
				case PrimitiveType.String:
					return parameterNode.InnerText;
				// Value types not listed return default(T).
				default:
					return default(T);
			}
		}
	}

}
