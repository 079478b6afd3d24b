using System;
using System.Collections.Generic;
using Garvaren.Ensemble;
using Garvaren.Ensemble.Tasks;
using Garvaren.Ensemble.Commands;

namespace Garvaren.AeroBasic.Coff
{
	/// <summary>
	/// Provides helpers for the parsing of COFF sections.
	/// </summary>
	internal static class Parser
	{
		#region Constants
		/// <summary>
		/// Mask used to extract the library number from an absolute location.
		/// </summary>
		private const Int32 LibraryNumberMask = 0x3F;

		/// <summary>
		/// Mask used to extract the include number from an absolue location.
		/// </summary>
		private const Int32 IncludeNumberMask = 0x3F;

		/// <summary>
		/// Mask used to extract the line number form an absolute location.
		/// </summary>
		private const Int32 LineNumberMask = 0xFFFFF;

		/// <summary>
		/// Offset used to extract the include number from an absolue location.
		/// </summary>
		private const Int32 AbsoluteIncludeNumber2IncludeNumberOffset = 0x0;

		/// <summary>
		/// Offset used to extract the library number from an absolute location.
		/// </summary>
		private const Int32 AbsoluteIncludeNumber2LibraryNumberOffset = 0x6;

		/// <summary>
		/// Offset used to extract the line number form an absolute location.
		/// </summary>
		private const Int32 AbsoluteLineNumber2LineNumberOffset = 0x0;

		/// <summary>
		/// Offset used to extract the include number from an absolue location.
		/// </summary>
		private const Int32 AbsoluteLineNumber2IncludeNumberOffset = 0x14;

		/// <summary>
		/// Offset used to extract the library number from an absolute location.
		/// </summary>
		private const Int32 AbsoluteLineNumber2LibraryNumberOffset = 0x1A;
		#endregion

		#region Variables
		/// <summary>
		/// Separates library name from kind in line section.
		/// </summary>
		private const Char FullFileNameSeparator = '>';

		/// <summary>
		/// Separates type name from kind in structured sections.
		/// </summary>
		private const Char FullTypeNameSeparator = '@';

		/// <summary>
		/// Translates from one type enumeration to another.
		/// </summary>
		private static Dictionary<FundamentalType, VariableType> fundamentalType2variableType;
		#endregion

		#region Enumerations
		/// <summary>
		/// Note; shadows values in binary-values.h.in
		/// </summary>
		private enum StorageType
		{
			FunctionEnd = -1,//Internal value which signals the end of the "stype" table.
			Null = 0,
			Auto = 1,
			External = 2,
			Static = 3,
			Register = 4,
			ExternalDefinition = 5,
			Label = 6,
			UndefinedLabel = 7,
			StructureMember = 8,
			Argument = 9,
			StructureTag = 10,
			UnionMember = 11,
			UnionTag = 12,
			TypeDefinition = 13,
			UninitializedStatic = 14,
			EnumTag = 15,
			EnumMember = 16,
			RegisterParameter = 17,
			BitField = 18,
			FunctionReturn = 19
		}

		/// <summary>
		/// Note; shadows values in binary-values.h.in
		/// </summary>
		private enum DerivedType
		{
			None = 0,
			Pointer = 1,
			Function = 2,
			Array = 3
		}

		/// <summary>
		/// Note; shadows values in binary-values.h.in
		/// </summary>
		private enum FundamentalType
		{
			Null = 0,
			Void = 1,
			Char = 2,
			Short = 3,
			Int = 4,
			Long = 5,
			Float = 6,
			Double = 7,
			Struct = 8,
			Union = 9,
			Enum = 10,
			UChar = 12,
			UShort = 13,
			UInt = 14,
			ULong = 15,
		}
		#endregion

		#region Construction
		/// <summary>
		/// Class constructor.
		/// </summary>
		static Parser()
		{
			fundamentalType2variableType = new Dictionary<FundamentalType, VariableType>();
			fundamentalType2variableType[FundamentalType.Int] = VariableType.Integer;
			fundamentalType2variableType[FundamentalType.Long] = VariableType.Long;
			fundamentalType2variableType[FundamentalType.Float] = VariableType.Float;
			fundamentalType2variableType[FundamentalType.Double] = VariableType.Double;
			fundamentalType2variableType[FundamentalType.UChar] = VariableType.String;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns a symbols datacontainers object based on the XML.
		/// </summary>
		/// <param name="xmlDataSource">COFF XML datasource.</param>
		/// <returns>A symbols datacontainer.</returns>
		public static Symbols LoadSymbols(String xmlDataSource)
		{
			System.Xml.XmlDocument xmlData = new System.Xml.XmlDocument();
			xmlData.LoadXml(xmlDataSource);

			Symbols retVal = new Symbols();

			// Libraries are loaded first and the later loaders index into them in this order:
			// files need libraries, lines need files, types need libraries, and globals and
			// functions need types and files.
			LoadLibraries(retVal, xmlData);
			LoadFiles(retVal, xmlData);
			LoadLines(retVal, xmlData);
			LoadTypes(retVal, xmlData);
			LoadGlobals(retVal, xmlData);
			LoadFunctions(retVal, xmlData);

			return retVal;
		}

		private static void LoadLibraries(Symbols symbols, System.Xml.XmlDocument xmlData)
		{
			// Library number 0 is registered under an empty name so that entity names without an
			// '@' suffix, which SplitEntityName maps to library 0, always resolve to a library.
			Library wildCard = new Library(String.Empty, 0);
			symbols.AddLibrary(wildCard);

			foreach (System.Xml.XmlElement libraryEl in xmlData.SelectNodes("/*/libraries/library")) {//Loop through all the libraries in the program
				System.Diagnostics.Debug.Assert(libraryEl.Name == "library");

				String name = libraryEl.Attributes["value"].Value;
				// The "name" attribute holds the numeric id and "value" holds the display name.
				Int32 id = Int32.Parse(libraryEl.Attributes["name"].Value);

				symbols.AddLibrary(new Library(name, id));
			}
		}

		private static void LoadFiles(Symbols symbols, System.Xml.XmlDocument xmlData)
		{
			foreach (System.Xml.XmlElement includeEl in xmlData.SelectNodes("/*/includes/include")) {//Loop through all the include files in the program
				System.Diagnostics.Debug.Assert(includeEl.Name == "include");

				Int32 id = Int32.Parse(includeEl.Attributes["name"].Value);
				String fileName = includeEl.Attributes["value"].Value;

				// An absolute include number packs the library in bits 6-11 and the include in
				// bits 0-5; for example 0x85 gives library 2 and include 5.
				Int32 libraryNumber = (id >> Parser.AbsoluteIncludeNumber2LibraryNumberOffset) & Parser.LibraryNumberMask;
				id = (id >> Parser.AbsoluteIncludeNumber2IncludeNumberOffset) & Parser.IncludeNumberMask;

				// Only the text after the first '>' is kept as the file name; a name without '>'
				// is kept whole.
				Int32 sepPos = fileName.IndexOf(Parser.FullFileNameSeparator);
				if (sepPos >= 0) fileName = fileName.Substring(sepPos + 1);

				// Throws if the library number was never registered by LoadLibraries.
				Library lib = symbols.Libraries[libraryNumber];
				lib.AddFile(new AerobasicFile(lib, id, fileName));
			}
		}

		private static void LoadLines(Symbols symbols, System.Xml.XmlDocument xmlData)
		{
			foreach (System.Xml.XmlElement lineEl in xmlData.SelectNodes("/*/lines/line/line")) {//Loop through all the lines in the program
				System.Diagnostics.Debug.Assert(lineEl.Name == "line");

				Int32 line = Int32.Parse(lineEl.Attributes["line"].Value);
				Int32 statement = Int32.Parse(lineEl.Attributes["statement"].Value);

				// A negative value has bit 31 set; such lines are skipped rather than decoded.
				if (line >= 0) {//Eliminate system generated lines
					// Absolute line layout: line in bits 0-19, include in bits 20-25, library in
					// bits 26-31. For example 0x0850000A gives library 2, include 5 and line 10.
					Int32 lineNumber = line & Parser.LineNumberMask;
					Int32 includeNumber = (line >> Parser.AbsoluteLineNumber2IncludeNumberOffset) & Parser.IncludeNumberMask;
					Int32 libraryNumber = (line >> Parser.AbsoluteLineNumber2LibraryNumberOffset) & Parser.LibraryNumberMask;

					symbols.Libraries[libraryNumber].Files[includeNumber].AddStatement(statement, lineNumber);
				}
			}
		}

		private static void LoadTypes(Symbols symbols, System.Xml.XmlDocument xmlData)
		{
			//add all defined types to datasource in dependency order

			List<KeyValuePair<System.Xml.XmlElement, List<String>>> unsatisfied = new List<KeyValuePair<System.Xml.XmlElement, List<String>>>();
			// Each structure tag definition is followed by sibling member definitions up to an
			// element whose def is ".eos"; members that carry a "tag" reference another structure
			// that must be registered first.
			foreach (System.Xml.XmlElement typeRef in xmlData.SelectNodes(String.Format("/*/refs/definition[@storage='{0}']", (Int32) StorageType.StructureTag))) {//Loop through each defined type
				System.Diagnostics.Debug.Assert(typeRef.Name == "definition");
				List<String> refDeps = new List<String>();
				for (System.Xml.XmlElement entryRef = InternalUtilities.FindNextElement(typeRef.NextSibling); entryRef.Attributes["def"].Value != ".eos"; entryRef = InternalUtilities.FindNextElement(entryRef.NextSibling)) {
					if (entryRef.Attributes["tag"] != null) {
						refDeps.Add(entryRef.Attributes["tag"].Value);
					}
				}

				unsatisfied.Add(new KeyValuePair<System.Xml.XmlElement, List<string>>(typeRef, refDeps));
			}

			// Each pass registers every structure whose dependencies already resolve. A cycle, or
			// a tag that never resolves, leaves the list unchanged, and those structures stay
			// unregistered.
			while (unsatisfied.Count != 0) {
				List<KeyValuePair<System.Xml.XmlElement, List<string>>> changed = new List<KeyValuePair<System.Xml.XmlElement, List<string>>>(unsatisfied.Count);
				foreach (KeyValuePair<System.Xml.XmlElement, List<String>> pair in unsatisfied) {//Loop through each type
					
					// The list is iterated over a copy because entries are removed from it inside
					// the loop.
					foreach (String entDep in pair.Value.ToArray()) {//Remove all dependencies that already exist from list
						if (symbols.ResolveTypeName(SplitEntityName(entDep)) != null) {
							pair.Value.Remove(entDep);
						}
					}

					if (pair.Value.Count == 0) {//No dependencies
						System.Xml.XmlElement typeRef = pair.Key;
						KeyValuePair<String, Int32> name = SplitEntityName(typeRef.Attributes["def"].Value);
						List<KeyValuePair<String, AerobasicType>> members = new List<KeyValuePair<string, AerobasicType>>();
						for (typeRef = InternalUtilities.FindNextElement(typeRef.NextSibling); typeRef.Attributes["def"].Value != ".eos"; typeRef = InternalUtilities.FindNextElement(typeRef.NextSibling)) {
							String memName = SplitEntityName(typeRef.Attributes["def"].Value).Key;

							members.Add(new KeyValuePair<string, AerobasicType>(memName, GetVariableType(symbols, typeRef)));
						}

						Library library = symbols.Libraries[name.Value];
						library.AddType(new AerobasicStructure(library, name.Key, members));

						changed.Add(pair);
					}
				}

				// Completed entries are removed after the pass so that the list being enumerated
				// is not modified.
				foreach (KeyValuePair<System.Xml.XmlElement, List<String>> pair in changed) {//Remove completed items from list
					unsatisfied.Remove(pair);
				}
				if (changed.Count == 0) {
					break;
				}
			}
		}

		private static void LoadGlobals(Symbols symbols, System.Xml.XmlDocument xmlData)
		{
			foreach (System.Xml.XmlElement globalEl in xmlData.SelectNodes("/*/globals/global")) {//Loop through all the globals in the program
				System.Diagnostics.Debug.Assert(globalEl.Name == "global");

				System.Xml.XmlElement definitionEl = globalEl["definition"];
				System.Diagnostics.Debug.Assert(definitionEl.Name == "definition");

				Int32 type = Int32.Parse(definitionEl.Attributes["type"].Value);
				// Bits 4-5 of the COFF type word hold the derived type and bits 0-3 hold the
				// fundamental type.
				DerivedType derivedType = (DerivedType) ((type >> 4) & 0x3);

				// Functions and pointers are skipped here; LoadFunctions handles the functions.
				if ((derivedType == DerivedType.Array) || (derivedType == DerivedType.None)) {//If is variable
					KeyValuePair<String, Int32> name = SplitEntityName(globalEl.Attributes["name"].Value);
					AerobasicType variableType = GetVariableType(symbols, definitionEl);

					Library lib = symbols.Libraries[name.Value];
					lib.AddVariable(new Global(name.Key, variableType, lib));
				}
			}
		}

		private static void LoadFunctions(Symbols symbols, System.Xml.XmlDocument xmlData)
		{
			// Every global is visited again, but only those whose matching refs definition is a
			// function are kept.
			foreach (System.Xml.XmlElement globalEl in xmlData.SelectNodes("/*/globals/global")) {//Loop through all the functions in the program
				String defName = globalEl.Attributes["name"].Value;

				KeyValuePair<String, Int32> name = SplitEntityName(defName);
				Library lib = symbols.Libraries[name.Value];
				// The def name is inserted into the XPath unescaped, so a name containing a quote
				// breaks the query.
				System.Xml.XmlElement typeRef = xmlData.SelectSingleNode(String.Format("/*/refs/definition[@def='{0}']", defName)) as System.Xml.XmlElement;
				Int32 type = Int32.Parse(typeRef.Attributes["type"].Value);
				DerivedType derivedType = (DerivedType) ((type >> 4) & 0x3);

				if (derivedType == DerivedType.Function) {//If is function
					System.Xml.XmlElement funcEl = InternalUtilities.FindNextElement(typeRef.NextSibling);
					System.Diagnostics.Debug.Assert(funcEl.Name == "block");
					InternalUtilities.FindNextElement(funcEl.NextSibling);

					System.Xml.XmlElement startEl = funcEl["funcstart"];
					Int32 start = Int32.Parse(startEl.Attributes["line"].Value);
					System.Xml.XmlElement endEl = funcEl["funcend"];
					Int32 end = Int32.Parse(endEl.Attributes["line"].Value);

					// Only the include bits of the function start line select the file, always
					// within the function's own library.
					AerobasicFile file = lib.Files[(start >> Parser.AbsoluteLineNumber2IncludeNumberOffset) & 0x3F];
					Function func = new Function(name.Key, file);

					// Argument definitions follow funcstart and run until the nested block
					// element.
					System.Xml.XmlElement tempEl = InternalUtilities.FindNextElement(startEl.NextSibling);
					while (tempEl.Name != "block") {
						System.Diagnostics.Debug.Assert((tempEl.Name == "definition"));

						KeyValuePair<String, Int32> argName = SplitEntityName(tempEl.Attributes["def"].Value);
						func.AddVariable(new Argument(argName.Key, GetVariableType(symbols, tempEl), func));

						tempEl = InternalUtilities.FindNextElement(tempEl.NextSibling);//Next def;
					}

					System.Xml.XmlElement blockEl = funcEl["block"];
					System.Xml.XmlElement blockStartEl = blockEl["blockstart"];
					System.Diagnostics.Debug.Assert(blockStartEl.Name == "blockstart");
					Int32 blockStart = Int32.Parse(blockStartEl.Attributes["line"].Value);
					System.Xml.XmlElement blockEndEl = blockEl["blockend"];
					System.Diagnostics.Debug.Assert(blockEndEl.Name == "blockend");
					Int32 blockEnd = Int32.Parse(blockEndEl.Attributes["line"].Value);

					tempEl = InternalUtilities.FindNextElement(blockStartEl.NextSibling);
					while ((tempEl.Name != "line") && (tempEl.Name != "blockend")) {
						System.Diagnostics.Debug.Assert((tempEl.Name == "definition"));

						KeyValuePair<String, Int32> varName = SplitEntityName(tempEl.Attributes["def"].Value);
						// A local definition carrying the function's own name describes the return
						// value, not a local variable.
						if (varName.Key != func.Name) {
							func.Body.AddVariable(new Local(varName.Key, GetVariableType(symbols, tempEl), func.Body));
						} else {
							func.ReturnType = GetVariableType(symbols, tempEl);
						}

						tempEl = InternalUtilities.FindNextElement(tempEl.NextSibling);//Next def;
					}

					// Statements are the line elements between the local definitions and blockend.
					while (tempEl.Name != "blockend") {
						System.Diagnostics.Debug.Assert((tempEl.Name == "line"));
						func.AddStatement(Int32.Parse(tempEl.Attributes["statement"].Value));

						tempEl = InternalUtilities.FindNextElement(tempEl.NextSibling);//Next line;
					}

					file.AddFunction(func);
				}
			}
		}

		/// <summary>
		/// Split an entity name into the name and library.
		/// </summary>
		/// <param name="name">Name to split</param>
		/// <returns>Returns the entity name and the library.</returns>
		private static KeyValuePair<String, Int32> SplitEntityName(String name)
		{
			// The first character is always dropped; the input must be at least one character
			// long.
			name = name.Substring(1);
			Int32 sepPos = name.IndexOf(Parser.FullTypeNameSeparator);
			Int32 library = 0;

			if (sepPos >= 0) {
				// A suffix after '@' is the library number; without it, library 0 is used.
				library = Int32.Parse(name.Substring(sepPos + 1));
				name = name.Substring(0, sepPos);
			}

			return new KeyValuePair<String, Int32>(name, library);
		}

		/// <summary>
		/// Determine the variable type based on the COFF.
		/// </summary>
		/// <param name="symbols"></param>
		/// <param name="variableDeclaration"></param>
		/// <returns></returns>
		private static AerobasicType GetVariableType(Symbols symbols, System.Xml.XmlElement variableDeclaration)
		{
			Int32 type = Int32.Parse(variableDeclaration.Attributes["type"].Value);
			DerivedType derivedType = (DerivedType) ((type >> 4) & 0x3);

			Converter<KeyValuePair<System.Xml.XmlAttribute, FundamentalType>, AerobasicType> scalerTypeConverter = delegate(KeyValuePair<System.Xml.XmlAttribute, FundamentalType> data) {
				if ((data.Key != null) && (data.Key.Value != String.Empty)) {
					return symbols.ResolveTypeName(Parser.SplitEntityName(data.Key.Value));
				} else {
					// Throws KeyNotFoundException for fundamentals missing from the table, such as
					// Char, Short or the unsigned integer types other than UChar.
					return symbols.ResolveFundamental(Parser.fundamentalType2variableType[data.Value]);
				}
			};
			if (derivedType == DerivedType.Array) {
				List<Int32> dimensions = new List<Int32>();
				foreach (System.Xml.XmlElement dimEl in variableDeclaration.SelectNodes("dimension")) {
					Int32 dim = Int32.Parse(dimEl.Attributes["dimension"].Value);
					// Dimensions of zero or less are dropped.
					if (dim > 0) {
						dimensions.Add(dim);
					}
				}

				return new AerobasicArray(dimensions.ToArray(), scalerTypeConverter(new KeyValuePair<System.Xml.XmlAttribute, FundamentalType>(variableDeclaration.Attributes["tag"], (FundamentalType) (type & 0xF))));
			} else {
				return scalerTypeConverter(new KeyValuePair<System.Xml.XmlAttribute, FundamentalType>(variableDeclaration.Attributes["tag"], (FundamentalType) (type & 0xF)));
			}
		}
		#endregion
	}//Parser
}//namespace
