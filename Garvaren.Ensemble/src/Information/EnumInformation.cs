/*
 * Maps .NET enum types and their values to names read from an XML resource, one XML text per
 * culture. A shared instance is created on first use with a delegate that fetches that text from
 * the resource manager, and its constructor parses the en-US text at once because type-to-id
 * matching reads only that culture's table. Parsed tables, type ids and flag settings are cached
 * under one lock. Name lookups pass a per-culture lookup to InternalUtilities.TryCultures and
 * prefer display names over full names; set bits of a flags value are joined with the culture's
 * list separator.
 */
namespace Garvaren.Ensemble.Information
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using System.Threading;
	using System.Xml;

	using Garvaren.Ensemble.Properties;

	/// <summary>
	/// Convert enum data definitions into useful forms by looking up data 
	/// included in an associated resource included in Ensemble.
	/// </summary>
	public class EnumInformation
	{
		private const string StructsInfo_ResourceName = "structsInfo";

		private static EnumInformation structsInformation;

		#region EnumInfo class

		/// <summary>
		/// Holds one parsed enum element; the constructor stores the dictionary it is given, and
		/// Value2Name hands that same dictionary out.
		/// </summary>
		private class EnumInfo
		{
			private readonly string id;
			private readonly string localDotNetName;
			private readonly string nameSpace;
			private readonly string fullName;
			private readonly string displayName;
			/// <summary>
			/// Keyed by the numeric value; each pair holds the display name as Key and the full
			/// name as Value, and either may be null.
			/// </summary>
			private readonly Dictionary<long, KeyValuePair<string, string>> value2name;

			public EnumInfo(string id, 
							string localDotNetName, 
							string nameSpace, 
							string fullName, 
							string displayName,
							Dictionary<long, KeyValuePair<string, string>> value2name)
			{
				this.id = id;
				this.localDotNetName = localDotNetName;
				this.nameSpace = nameSpace;
				this.fullName = fullName;
				this.displayName = displayName;
				this.value2name = value2name;
			}

			public string Id
			{
				get { return this.id; }
			}
			public string LocalDotNetName
			{
				get { return this.localDotNetName; }
			}
			public string NameSpace
			{
				get { return this.nameSpace; }
			}
			public string FullName
			{
				get { return this.fullName; }
			}
			public string DisplayName
			{
				get { return this.displayName; }
			}
			public IDictionary<long, KeyValuePair<string, string>> Value2Name
			{
				get { return this.value2name; }
			}
			/// <summary>
			/// Matched against Type.FullName in getEnumId; for example, namespace "A.B" and dotnet
			/// name "Mode" give "A.B.Mode".
			/// </summary>
			public string FullDotNetName
			{
				get { return string.Format("{0}.{1}", this.nameSpace, this.localDotNetName); }
			}
		}

		#endregion

		/// <summary>
		/// Retrieves the enumeration name (type name) for the specified enumeration type.
		/// </summary>
		/// <param name="enumType">an enumeration type.</param>
		/// <returns>The name (type name) of the speified enumeration type.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="enumType"/> is a <c>null</c> reference.</exception>
		public static string GetEnumName(Type enumType)
		{
			return StructsInformation.getEnumName(enumType);
		}
		/// <summary>
		/// Retrieves the enumeration value name (constant name) for the specified enumeration value.
		/// </summary>
		/// <param name="enumValue">an enumeration value.</param>
		/// <returns>The name (type name) of the speified enumeration value.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="enumValue"/> is a <c>null</c> reference.</exception>
		public static string GetValueName(Enum enumValue)
		{
			return StructsInformation.getValueName(enumValue);
		}
		/// <summary>
		/// Retrieves the list of value namess (constants names) for the specified enumeration type.
		/// </summary>
		/// <param name="enumType">an enumeration type.</param>
		/// <returns>The list of value names some enumeration type.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="enumType"/> is a <c>null</c> reference.</exception>
		public static IDictionary<long, string> GetValueNames(Type enumType)
		{
			return StructsInformation.getValueNames(enumType);
		}
		internal static IDictionary<TValue, string> GetValueNames<TValue>(Type enumType, string enumId)
		{
			return StructsInformation.getValueNames<TValue>(enumType, enumId);
		}
		internal static IDictionary<TValue, string> GetValueNames<TValue>(Type enumType, string enumId, CultureInfo cultureInfo)
		{
			return StructsInformation.getValueNames<TValue>(enumType, enumId, cultureInfo);
		}
		internal static string GetValueName(Enum enumValue, string enumId, CultureInfo cultureInfo = null)
		{
			return StructsInformation.getValueName(enumValue, enumId, cultureInfo);
		}

		/// <summary>
		/// Built on first access with a delegate that asks the resource manager for the structsInfo
		/// string in the requested culture.
		/// </summary>
		private static EnumInformation StructsInformation
		{
			get
			{
				if (EnumInformation.structsInformation == null)
				{
					EnumInformation.structsInformation = new EnumInformation(
						delegate(CultureInfo ci)
						{
							return Resources.ResourceManager.GetString(StructsInfo_ResourceName, ci);
						}
					);
				}
				return EnumInformation.structsInformation;
			}
		}
		
		/// <summary>
		/// Called at most once per culture with a successful parse, because getInformation caches
		/// each parsed table.
		/// </summary>
		private readonly Converter<CultureInfo, string> getInformationForCulture;

		/// <summary>
		/// These three caches are read and written only inside lock(cacheLock).
		/// </summary>
		private Dictionary<Type, string> enumType2id = new Dictionary<Type, string>();
		private Dictionary<string, bool> enumId2bitFlags = new Dictionary<string, bool>();
		private Dictionary<CultureInfo, Dictionary<string, EnumInfo>> culture2data = new Dictionary<CultureInfo, Dictionary<string, EnumInfo>>();
		private readonly object cacheLock = new object();

		internal EnumInformation(Converter<CultureInfo, string> getInformationForCulture)
		{
			if (getInformationForCulture == null)
			{
				throw new ArgumentNullException("getInformationForCulture");
			}
			this.getInformationForCulture = getInformationForCulture;

			// Must run before any lookup: getEnumId indexes culture2data with an en-US key
			// directly and would throw KeyNotFoundException if that entry were missing.
			getInformation(new CultureInfo("en-US", false));
		}

		internal string getEnumName(Type enumType)
		{
			return getEnumName(enumType, null);
		}
		internal string getEnumName(Type enumType, CultureInfo cultureInfo)
		{
			if (enumType == null)
			{
				throw new ArgumentNullException("enumType");
			}

			string enumId = getEnumId(enumType);
			if (enumId == null)
			{
				throw new ArgumentException(Resources.UnsupportedEnumeration, "enumType");
			}

			// A null culture falls back to the current thread's UI culture.
			cultureInfo = cultureInfo ?? Thread.CurrentThread.CurrentUICulture;

			Converter<Converter<EnumInfo, string>, string> getEnumName = delegate(Converter<EnumInfo, string> nameTypeSelector)
			{
				return InternalUtilities.TryCultures(
					delegate(CultureInfo ci)
					{
						Dictionary<string, EnumInfo> id2data = getInformation(ci);
						if (id2data == null) { return null; }

						if (!id2data.ContainsKey(enumId)) { return null; }

						return nameTypeSelector(id2data[enumId]);
					},
					cultureInfo
				);
			};

			// The display name is tried first and the full name only when no display name is
			// found; the result is null if neither exists.
			string result =
				getEnumName(delegate(EnumInfo ei) { return ei.DisplayName; })
				?? getEnumName(delegate(EnumInfo ei) { return ei.FullName; });

			return result;
		}
		internal string getValueName(Enum enumValue, CultureInfo cultureInfo)
		{
			return getValueName(enumValue, null, cultureInfo);
		}
		internal string getValueName(Enum enumValue, string enumId, CultureInfo cultureInfo)
		{
			// A caller-supplied id skips the type scan; otherwise the id is resolved from the
			// value's runtime type.
			enumId = enumId ?? getEnumId(enumValue.GetType());
			if (enumId == null)
			{
				throw new ArgumentException(Resources.UnsupportedEnumeration, "enumValue");
			}

			cultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;

			long enumAsLong = InternalUtilities.EnumTo<long>(enumValue);
			IDictionary<long, string> data = getValueNames<long>(enumValue.GetType(), enumId, cultureInfo);
			// Only non-zero values of enums marked with FlagsAttribute are split into names; zero
			// is looked up as a single value below.
			if (enumAsLong != 0 && getEnumBitFlags(enumValue.GetType(), enumId))
			{
				string delimiter = cultureInfo.TextInfo.ListSeparator + " ";
				StringBuilder buffer = new StringBuilder();
				// Counts the names already written so that no delimiter is put before the first
				// one.
				long entryNumber = 0;
				// Every named key whose bits all lie within the value is kept. For example, with
				// names 1 "A", 2 "B" and 4 "C", the value 5 keeps 1 and 4 and gives "A, C" when
				// the list separator is ",". Bits without a name are dropped, so the result can be
				// an empty string.
				new List<long>(data.Keys)
					.FindAll(
						delegate(long value) { return value != 0 && (value & enumAsLong) == value; }
					)
					.ConvertAll<string>(delegate(long value) { return data[value]; })
					.ForEach(
						delegate(string name) { buffer.AppendFormat("{0}{1}", (entryNumber++) == 0 ? string.Empty : delimiter, name); }
					);
				return buffer.ToString();
			}
			else
			{
				// The table comes from Enum.GetValues, so a value that is not a declared member,
				// including zero in a flags enum with no zero member, throws here.
				if (!data.ContainsKey(enumAsLong))
				{
					throw new ArgumentOutOfRangeException("enumValue");
				}
				return data[enumAsLong];

			}
		}
		internal string getValueName(Enum enumValue)
		{
			return getValueName(enumValue, null);
		}

		internal IDictionary<long, string> getValueNames(Type enumType)
		{
			return getValueNames(enumType, null);
		}
		internal IDictionary<long, string> getValueNames(Type enumType, CultureInfo cultureInfo)
		{
			if (enumType == null)
			{
				throw new ArgumentNullException("enumType");
			}

			string enumId = getEnumId(enumType);
			if (enumId == null)
			{
				throw new ArgumentException(Resources.UnsupportedEnumeration, "enumType");
			}

			return getValueNames<long>(enumType, enumId, cultureInfo);
		}

		internal IDictionary<TValue, string> getValueNames<TValue>(Type enumType, string enumId)
		{
			return getValueNames<TValue>(enumType, enumId, null);
		}
		internal IDictionary<TValue, string> getValueNames<TValue>(Type enumType, string enumId, CultureInfo cultureInfo)
		{
			if (enumType == null)
			{
				throw new ArgumentNullException("enumType");
			}

			if (enumId == null)
			{
				throw new ArgumentException(Resources.UnsupportedEnumeration, "enumType");
			}

			cultureInfo = cultureInfo ?? Thread.CurrentThread.CurrentUICulture;

			Dictionary<TValue, string> result = new Dictionary<TValue, string>();

			// Members that share a numeric value produce one key, because each later assignment
			// overwrites the earlier one.
			foreach (Enum value in Enum.GetValues(enumType))
			{
				Converter<Converter<KeyValuePair<string, string>, string>, string> getValueName;
				TValue typedValue = InternalUtilities.EnumTo<TValue>(value);
				getValueName = delegate(Converter<KeyValuePair<string, string>, string> nameTypeSelector)
				{
					return InternalUtilities.TryCultures(
						delegate(CultureInfo ci)
						{
							Dictionary<string, EnumInfo> id2data = getInformation(ci);
							if (id2data == null) { return null; }

							if (!id2data.ContainsKey(enumId)) { return null; }

							EnumInfo enumInfo = id2data[enumId];

							// Value2Name is keyed by long, so the typed value is converted back to
							// long for the lookup.
							long longKeyValue = (long)Convert.ChangeType(typedValue, typeof(long));
							if (!enumInfo.Value2Name.ContainsKey(longKeyValue)) { return null; }

							return nameTypeSelector(enumInfo.Value2Name[longKeyValue]);
						},
						cultureInfo
					);
				};

				// Prefers the pair's Key (the display name) and falls back to its Value (the full
				// name); null is stored when the resource has neither.
				result[typedValue] =
					getValueName(delegate(KeyValuePair<string, string> kv) { return kv.Key; })
					?? getValueName(delegate(KeyValuePair<string, string> kv) { return kv.Value; });
			}

			return result;
		}

		/// <summary>
		/// Finds an enum id by a linear scan of the en-US table. Matches are cached, but misses are
		/// not, so an unknown type is scanned again on every call.
		/// </summary>
		private string getEnumId(Type enumType)
		{
			lock (this.cacheLock)
			{
				if (enumType2id.ContainsKey(enumType))
				{
					return enumType2id[enumType];
				}

				// Ids are always taken from the en-US table, whatever culture the caller asked
				// for.
				CultureInfo cultureInfoInvariant = new CultureInfo("en-US", false);
				Dictionary<string, EnumInfo> id2data = culture2data[cultureInfoInvariant];

				foreach (KeyValuePair<string, EnumInfo> kv in id2data)
				{
					if (kv.Value.FullDotNetName == enumType.FullName)
					{
						enumType2id[enumType] = kv.Key;
						return enumType2id[enumType];
					}
				}

				return null;
			}
		}
		private bool getEnumBitFlags(Type enumType)
		{
			return getEnumBitFlags(enumType, null);
		}
		/// <summary>
		/// Whether the enum is a flags enum is read once from FlagsAttribute, including inherited
		/// attributes, and cached by id.
		/// </summary>
		private bool getEnumBitFlags(Type enumType, string enumId)
		{
			enumId = enumId ?? getEnumId(enumType);
			lock (this.cacheLock)
			{
				if (!enumId2bitFlags.ContainsKey(enumId))
				{
					enumId2bitFlags[enumId] =
						enumType.GetCustomAttributes(typeof(FlagsAttribute), true).Length > 0;
				}

				return enumId2bitFlags[enumId];
			}
		}

		/// <summary>
		/// Holds the lock while fetching and parsing, so other threads wait until the first parse
		/// of a culture is finished. An exception during the parse leaves nothing cached for that
		/// culture.
		/// </summary>
		private Dictionary<string, EnumInfo> getInformation(CultureInfo ci)
		{
			lock (this.cacheLock)
			{
				if (!this.culture2data.ContainsKey(ci))
				{
					string structsInfo = this.getInformationForCulture(ci);
					this.culture2data[ci] = processStructsInfo(structsInfo);
				}
				return this.culture2data[ci];
			}
		}
		private Dictionary<string, EnumInfo> processStructsInfo(string content)
		{
			XmlDocument doc = new XmlDocument();
			// Setting XmlResolver to null stops the document from resolving external DTDs or
			// entities while it loads.
			doc.XmlResolver = null;
			doc.LoadXml(content);

			CultureInfo cultureInfoInvariant = new CultureInfo("en-US", false);

			Dictionary<string, EnumInfo> result = new Dictionary<string, EnumInfo>();

			// Selects the enum elements that are direct children of the root element.
			foreach (XmlElement enumElement in doc.SelectNodes("/*/enum"))
			{
				// Each enum element must have a names/id child, because it is read before the
				// attribute check.
				string id = enumElement["names"]["id"].InnerText;
				// Enums without both a dotnet and a namespace attribute are left out, so getEnumId
				// can never match a type to them.
				if (enumElement.Attributes["dotnet"] != null &&
					enumElement.Attributes["namespace"] != null)
				{
					string localDotNetName = enumElement.Attributes["dotnet"].Value;
					string nameSpace = enumElement.Attributes["namespace"].Value;
					string fullName =
						enumElement["names"] != null
						&& enumElement["names"]["full"] != null
							? enumElement["names"]["full"].InnerText
							: null;
					string displayName =
						enumElement["names"] != null
						&& enumElement["names"]["display"] != null
							? enumElement["names"]["display"].InnerText
							: null;
					Dictionary<long, KeyValuePair<string, string>> value2name =
						new Dictionary<long, KeyValuePair<string, string>>();
					foreach (XmlElement valueElement in enumElement.SelectNodes("value"))
					{
						if (valueElement.Attributes["value"] != null)
						{
							String valueString = valueElement.Attributes["value"].Value;
							long valueNumeric = 0;

							// A "0x" prefix is parsed as hex, so "0x10" gives 16. Other text is
							// parsed with NumberStyles.Any, which allows forms such as "-1" or
							// "1,000". Values that cannot be parsed are skipped.
							bool safeParse =
								valueString.StartsWith("0x")
									? long.TryParse(valueString.Substring("0x".Length), NumberStyles.HexNumber, cultureInfoInvariant, out valueNumeric)
									: long.TryParse(valueString, NumberStyles.Any, cultureInfoInvariant, out valueNumeric);

							if (safeParse)
							{
								string valueFullName =
									valueElement["names"] != null
									&& valueElement["names"]["full"] != null
										? valueElement["names"]["full"].InnerText
										: null;
								string valueDisplayName =
									valueElement["names"] != null
									&& valueElement["names"]["display"] != null
										? valueElement["names"]["display"].InnerText
										: null;
								// A value that appears twice keeps the names from the later
								// element.
								value2name[valueNumeric] = new KeyValuePair<string, string>(valueDisplayName, valueFullName);
							}
						}
					}

					// A repeated id replaces the earlier entry.
					result[id] = new EnumInfo(id, localDotNetName, nameSpace, fullName, displayName, value2name);
				}
			}
			return result;
		}
	}
}
