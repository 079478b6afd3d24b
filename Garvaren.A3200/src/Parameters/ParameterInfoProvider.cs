/*
 * Builds a name-keyed table of parameter metadata from an embedded XML resource, once per process,
 * and answers lookups from it. The static constructor parses each parameter element under the root
 * with en-US number rules and turns it into a ParameterInfo through Create. It stores each one
 * under its name attribute, so a later element with the same name replaces an earlier one. The
 * public getters only read that table, and a second, separate table maps names to legacy names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Reflection;

using Garvaren.A3200.Properties;

namespace Garvaren.A3200.Parameters
{
	internal static class ParameterInfoProvider
	{
		/// <summary>
		/// Only the static constructor fills this table, and each Get method indexes it directly,
		/// so a name that was never loaded throws KeyNotFoundException.
		/// </summary>
		private static Dictionary<string, ParameterInfo> data = new Dictionary<string, ParameterInfo>();
		private static Dictionary<string, string> oldNames = new Dictionary<string, string>();

		/// <summary>
		/// Holds one parameter's bounds, default, number and type, none of which change after
		/// creation; for numeric types, Min, Max and Default hold boxed values of the matching CLR
		/// type, such as a boxed int for Integer.
		/// </summary>
		private class ParameterInfo
		{
			private object max;
			private object min;
			private object def;
			private int number;
			private bool hasBounds;
			PrimitiveType type;

			private ParameterInfo(object max, object min, object def, int number, bool hasBounds, PrimitiveType type)
			{
				this.max = max;
				this.min = min;
				this.def = def;
				this.number = number;
				this.hasBounds = hasBounds;
				this.type = type;
			}

			public static ParameterInfo Create(XmlNode xnParameter, IFormatProvider formatProvider)
			{
				Converter<string, object> conv;
				PrimitiveType myType;
				object xmlDef;
				object minValue;
				object maxValue;
				object xmlMin = null;
				object xmlMax = null;
				// The type attribute picks a parser and the widest bounds for it; any value other
				// than the four numeric names is kept as a raw string with null bounds.
				switch (xnParameter.Attributes["type"].Value)
				{
					case "int":
						xmlMin = int.MinValue;
						xmlMax = int.MaxValue;
						conv = delegate(string value)
						{
							try
							{
								// Any "0x" in the text marks hexadecimal: every occurrence is
								// removed and the rest is parsed as hex, so "0x1F" becomes 31.
								// Text that fails to parse yields 0 instead of an exception.
								if (value.Contains("0x"))
									return int.Parse(value.Replace("0x", string.Empty), NumberStyles.AllowHexSpecifier, formatProvider);
								else
									return int.Parse(value, formatProvider);
							}
							catch { return 0; }
						};
						myType = PrimitiveType.Integer;
						// Numeric parameters without a bounds element report zero for both Min and
						// Max.
						minValue = maxValue = 0;
						break;
					case "long":
						xmlMin = long.MinValue;
						xmlMax = long.MaxValue;
						conv = delegate(string value)
						{
							try
							{
								if (value.Contains("0x"))
									return long.Parse(value.Replace("0x", string.Empty), NumberStyles.AllowHexSpecifier, formatProvider);
								else
									return long.Parse(value, formatProvider);
							}
							catch { return 0L; }
						};
						myType = PrimitiveType.Long;
						minValue = maxValue = 0L;
						break;
					case "double":
						xmlMin = double.MinValue;
						xmlMax = double.MaxValue;
						conv = delegate(string value)
						{
							try
							{
								return double.Parse(value, formatProvider);
							}
							catch { return 0d; }
						};
						myType = PrimitiveType.Double;
						minValue = maxValue = 0d;
						break;
					case "float":
						xmlMin = float.MinValue;
						xmlMax = float.MaxValue;
						conv = delegate(string value)
						{
							try
							{
								return float.Parse(value, formatProvider);
							}
							catch { return 0f; }
						};
						myType = PrimitiveType.Single;
						minValue = maxValue = 0f;
						break;

					default:
						xmlMin = string.Empty;
						xmlMax = string.Empty;
						conv = delegate(string value)
						{
							return value;
						};
						myType = PrimitiveType.String;

						maxValue = null;
						minValue = null;
						break;
				}

				// Inside a bounds element, a missing min or max falls back to the type's full
				// range, for example int.MinValue, or to an empty string for string parameters.
				bool hasBounds = xnParameter.SelectSingleNode("bounds") != null;

				//Note: This will only work is the default is a value.
				xmlDef = conv(xnParameter["default"].InnerText);
				// Unlike the other values, this number is parsed with the current culture, not
				// with formatProvider.
				int number = int.Parse(xnParameter.Attributes["number"].Value);
				if (hasBounds)
				{
					minValue = xnParameter["bounds"]["min"] != null ? conv(xnParameter["bounds"]["min"].InnerText) : xmlMin;
					maxValue = xnParameter["bounds"]["max"] != null ? conv(xnParameter["bounds"]["max"].InnerText) : xmlMax;
				}

				return new ParameterInfo(maxValue, minValue, xmlDef, number, hasBounds, myType);
			}


			public object Max { get { return this.max; } }
			public object Min { get { return this.min; } }
			public object Default { get { return this.def; } }
			public int Number { get { return this.number; } }
			public bool HasBounds { get { return this.hasBounds; } }
			public PrimitiveType Type { get { return type; } }
		}

		static ParameterInfoProvider()
		{
			//Note: We use the US culture for the parameter file.
			CultureInfo formatProvider = new CultureInfo("en-US", false);
			XmlDocument xdParameters = new XmlDocument();
			// An exception anywhere in loading ends the loop silently and keeps whatever entries
			// were added before it; legacy names are added either way.
			try
			{
				xdParameters.LoadXml(InfoResources.parametersInfo);
				foreach (XmlNode xnParameter in xdParameters.SelectNodes("/*/parameter"))
                {
                    string name  = xnParameter.Attributes["name"].Value;
					data[name] = ParameterInfo.Create(xnParameter, formatProvider);
                }
            }
			catch (Exception) { }
			addLegacyNames();
		}

		public static object GetMax(string name) { return data[name].Max; }
		public static object GetMin(string name) { return data[name].Min; }
		public static object GetDefault(string name) { return data[name].Default; }
		public static int GetNumber(string name) { return data[name].Number; }
		public static bool GetHasBounds(string name) { return data[name].HasBounds; }
		public static PrimitiveType GetType(string name) { return data[name].Type; }

		/// <summary>
		/// Returns parameter's legacy name or <c>null</c> if it wasn't renamed.
		/// </summary>
		/// <param name="name">Parameter name.</param>
		/// <returns>Legacy name or <c>null</c>.</returns>
		public static string GetLegacyName(string name)
		{
			// Checking the key first turns an unknown name into null instead of a
			// KeyNotFoundException.
			if (!oldNames.ContainsKey(name))
				return null;

			return oldNames[name];
		}

		/// <summary>
		/// We don't want .NET language to know about legacy names, so we have to provide them manually.
		/// </summary>
		private static void addLegacyNames()
		{
			//none
		}
	}
}
