/*
 * Loads parameter metadata once from an embedded XML resource and answers lookups by parameter
 * name. The static constructor parses each parameter element under the root and turns it into an
 * immutable ParameterInfo through Create. It stores the result in a name-keyed dictionary, which
 * every Get method reads. Values come back boxed as int, long, double, float or string, matching
 * the PrimitiveType that GetType reports, so callers must unbox to that exact type.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using Garvaren.Common;
using Garvaren.Ensemble.Properties;
using System.Globalization;
using System.Resources;
using System.IO;

namespace Garvaren.Ensemble.Parameters
{
    static class ParameterInfoProvider
    {
        /// <summary>
        /// Each Get method indexes the dictionary directly, so a name that was never loaded throws
        /// KeyNotFoundException instead of returning a default.
        /// </summary>
        public static object GetMax(string name)
        {
            return data[name].Max;
        }

        public static object GetMin(string name)
        {
            return data[name].Min;
        }

        public static object GetDefault(string name)
        {
            return data[name].Default;
        }

        public static int GetNumber(string name)
        {
            return data[name].Number;
        }

        public static bool GetHasBounds(string name)
        {
            return data[name].HasBounds;
        }

        public static PrimitiveType GetType(string name)
        {
            return data[name].Type;
        }

        private class ParameterInfo
        {
            private ParameterInfo(object max, object min, object def, int number, bool hasBounds, PrimitiveType type)
            {
                this.max = max;
                this.min = min;
                this.def = def;
                this.number = number;
                this.hasBounds = hasBounds;
                this.type = type;
            }

            /// <summary>
            /// Builds one entry from a parameter node. The type attribute picks a parser, a typed
            /// zero and the type's full range; then the default, the number and any bounds are
            /// read. A missing type attribute, number attribute or default element throws here, and
            /// the exception reaches the static constructor's catch, which ends the loading loop.
            /// </summary>
            public static ParameterInfo Create(XmlNode xnParameter, IFormatProvider formatProvider)
            {          
                Converter<string, object> convert;
                PrimitiveType ptype;

                object min, max, def;
                object minLimit, maxLimit;

                minLimit = null;
                maxLimit = null;

                switch(xnParameter.Attributes["type"].Value)
                {
                  case "int":
                    minLimit = int.MinValue;
                    maxLimit = int.MaxValue;
                    convert = (value) =>
                    {
                      try
                      {
                        // Hex is detected anywhere in the text: "0x1F" becomes "1F" and parses as
                        // 31. Any parse failure yields 0 instead of throwing.
                        if (value.Contains("0x"))
                          return int.Parse(value.Replace("0x", string.Empty), NumberStyles.AllowHexSpecifier, formatProvider);
                        return int.Parse(value, formatProvider);
                      }
                      catch
                      {
                        return 0;
                      }
                    };
            
                    ptype = PrimitiveType.Integer;
            
                    min = max = def = 0;
                    break;
                  case "long":
                    minLimit = long.MinValue;
                    maxLimit = long.MaxValue;
                    
                    convert = (value) =>
                    {
                      try
                      {
                        if (value.Contains("0x"))
                          return long.Parse(value.Replace("0x", string.Empty), NumberStyles.AllowHexSpecifier, formatProvider);
                        return long.Parse(value, formatProvider);
                      }
                      catch
                      {
                        return 0L;
                      }
                    };
            
                    ptype = PrimitiveType.Long;
            
                    min = max = def = 0L;
                    break;
                  case "double":
                    minLimit = double.MinValue;
                    maxLimit = double.MaxValue;

                    convert = (value) =>
                    {
                      try
                      {
                        // Doubles and floats get no hex handling. With the en-US culture "1.5"
                        // parses as 1.5, and unparsable text becomes 0.
                        return double.Parse(value, formatProvider);
                      }
                      catch
                      {
                        return 0.0;
                      }
                    };

                    ptype = PrimitiveType.Double;

                    min = max = def = 0.0;
                    break;
                  case "float":
                    minLimit = float.MinValue;
                    maxLimit = float.MaxValue;

                    convert = (value) =>
                    {
                      try
                      {
                        return float.Parse(value, formatProvider);
                      }
                      catch
                      {
                        return (float)0;
                      }
                    };

                    ptype = PrimitiveType.Single;

                    min = max = def = (float)0.0;
                    break;
                  // Any other type attribute keeps the raw text. Empty strings stand in as the
                  // open range, and min, max and default start as null.
                  default:
                    minLimit = string.Empty;
                    maxLimit = string.Empty;

                    convert = (value) => value;
                    ptype = PrimitiveType.String;

                    min = max = def = null;
                    break;
                }

                // Without a bounds element, Min and Max keep the typed zero (null for strings) and
                // HasBounds is false.
                bool hasBounds = (xnParameter.SelectSingleNode("bounds") != null);

                def = convert(xnParameter["default"].InnerText);
          
                int currIndex = int.Parse(xnParameter.Attributes["number"].Value);

                if(hasBounds)
                {
                  // Each bound falls back to the type's full range when its child element is
                  // missing. For example, an int with only <min>5</min> gets Min 5 and Max
                  // int.MaxValue.
                  min = (xnParameter["bounds"]["min"] != null) ? convert(xnParameter["bounds"]["min"].InnerText) : minLimit;
                  max = (xnParameter["bounds"]["max"] != null) ? convert(xnParameter["bounds"]["max"].InnerText) : maxLimit;
                }

                return new ParameterInfo(max, min, def, currIndex, hasBounds, ptype);
            }

            public object Max
            {
                get { return max; }
            }
            public object Min
            {
                get { return min; }
            }
            public object Default
            {
                get { return def; }
            }
            public int Number
            {
                get { return number; }
            }
            public bool HasBounds
            {
                get { return hasBounds; }
            }
            public PrimitiveType Type
            {
                get { return type; }
            }

            private object max;
            private object min;
            private object def;
            private int number;
            private bool hasBounds;
            private PrimitiveType type;
        }

        #region Constructor

        static ParameterInfoProvider()
        {
            data = new Dictionary<string, ParameterInfo>();
            oldNames = new Dictionary<string, string>();

            // Uses the fixed en-US culture with user overrides off, so decimal points parse the
            // same way on every machine.
            CultureInfo formatProvider = new CultureInfo("en-US", false);

            XmlDocument xoLibrary = new XmlDocument();

            // An exception anywhere in loading keeps the entries already stored and leaves the
            // rest out, so lookups of the missing names throw later.
            try
            {
                xoLibrary.LoadXml(InfoResources.parametersInfo);

                // Reads only parameter elements directly under the root. A later element with the
                // same name replaces the earlier entry.
                foreach (XmlNode xNode in xoLibrary.SelectNodes("/*/parameter"))
                {
                    string name = xNode.Attributes["name"].Value;
                    //story the parameter in the data taable
                    data[name] = ParameterInfo.Create(xNode, formatProvider);
                }
            }
            catch (Exception) { }

            addLegacyNames();
        }

        private static void addLegacyNames()
        {
        }

        #endregion

        private static Dictionary<string, ParameterInfo> data;
        private static Dictionary<string, string> oldNames;

        /// <summary>
        /// Returns null for a name that has no legacy mapping.
        /// </summary>
        public static string GetLegacyName(string name)
        {
            if (!oldNames.ContainsKey(name)) return null;
            return oldNames[name];
        }
    }
}
