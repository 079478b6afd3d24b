/*
 * Backs a typed parameter with the inner text of one XML node from a parameter file. Reads parse
 * that text and writes replace it, and no controller is involved.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Garvaren.Ensemble.Parameters
{
	internal class FileParameter<T> : TypedParameter<T> where T : IComparable
	{
		private XmlNode parameterNode;

		internal FileParameter(string name, XmlNode parameterNode, PrimitiveType myType)
			: this(name, parameterNode, myType, ParameterContext.System, 0)
		{
		}
	
		internal FileParameter(string name, XmlNode parameterNode, PrimitiveType myType, ParameterContext context, int contextKey)
			: base(name, myType, context, contextKey)
		{
			this.parameterNode = parameterNode;
		}

		protected override void setValue(object value)
        {
			// Bounds are checked without a controller, and the text is written in en-US form so
			// getValue can parse it back.
			WithinBoundsException(null, value);
			parameterNode.InnerText = InternalUtilities.AlwaysEnUsToString(value);
        }

		protected override object getValue()
        {
			// Parsing is fixed to en-US, so "1.5" reads the same under any current culture. Text
			// that does not parse throws.
			CultureInfo enus = new CultureInfo("en-US", false);
			switch (ValueType)
			{
				case PrimitiveType.Double:
					return double.Parse(parameterNode.InnerText, enus);

				case PrimitiveType.Integer:
					return int.Parse(parameterNode.InnerText, enus);

				case PrimitiveType.Long:
					return long.Parse(parameterNode.InnerText, enus);

				case PrimitiveType.Single:
					return Single.Parse(parameterNode.InnerText, enus);

				case PrimitiveType.String:
					return parameterNode.InnerText;

			}
			return default(T);
        }
	}
}
