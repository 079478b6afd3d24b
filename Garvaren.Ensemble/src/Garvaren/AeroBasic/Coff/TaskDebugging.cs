/*
 * Models the symbols of a compiled AeroBasic program so a debugger can map statement numbers to
 * source lines and functions, and can build name paths to variables. Symbols holds libraries by
 * number. Each Library owns files, types and globals, each AerobasicFile owns functions and a
 * two-way statement/line map, and each Function owns arguments and a Block of locals. Debug paths
 * are built by chaining scope prefixes: library, then function, then name. VariableNavigator
 * extends these paths for structure fields and array indexes. SymbolsOptimizer flattens all files
 * into lookups that fall back to the nearest earlier statement or line.
 */
using System;
using System.Collections.Generic;

using Garvaren.AeroBasic.Coff;
using Garvaren.Common;
using Garvaren.Ensemble;
using Garvaren.Ensemble.Tasks;

namespace Garvaren.AeroBasic.Coff
{
    #region Internal classes to represent the Symbolic representation of an ABC program
    //Base class of the various variable types that we know about.
    internal abstract class Variable
    {
        private readonly string name;
        private readonly AerobasicType type;
        /// <summary>
        /// Set by each subclass constructor to Global, Argument or Local, matching the kind of
        /// scope the variable sits in.
        /// </summary>
        private readonly VariableScope scopeType;

        protected Variable(string name, AerobasicType type, VariableScope scopeType)
        {
            this.name = name;
            this.type = type;
            this.scopeType = scopeType;
        }

        //Property to get the variable name
        public string Name
        {
            get { return this.name; }
        }

        // property to get the variable type
        public AerobasicType Type
        {
            get { return this.type; }
        }

        // property to get the debug path name where global or local is specified 
        public abstract string DebugPath
        {
            get;
        }

        // property to get the scope type of the varaible.
        public VariableScope ScopeType
        {
            get { return this.scopeType; }
        }
    }//Variable

    // This class is used to store variables used inside program and it is
    // derived from base class Variable.
    internal abstract class TypedVariable<TVariable> : Variable where TVariable : TypedVariable<TVariable>
    {
        /// <summary>
        /// The scope whose DebugPath prefixes this variable's name. The self-referencing constraint
        /// pairs each variable kind with its own scope kind: a Global sits in a Library, an
        /// Argument in a Function and a Local in a Block.
        /// </summary>
        private readonly Scope<TVariable> scope;

        protected TypedVariable(string name, AerobasicType type, VariableScope scopeType, Scope<TVariable> scope)
            : base(name, type, scopeType)
        {
            this.scope = scope;
        }

        public Scope<TVariable> Scope
        {
            get { return this.scope; }
        }

        public override string DebugPath
        {
            // Example: a local x in function main of a library with path lib and number 1 gives
            // "lib>" + "main:" + "x" = "lib>main:x".
            get { return this.scope.DebugPath + this.Name; }
        }
    }//TypedVariable<Typevariable>

    /// <summary>
    /// This contains functions which are used in the global scope of the user program.
    /// </summary>
    internal class Global : TypedVariable<Global>
    {
        /// <summary>
        /// The path comes from the library prefix, so a global g reads "lib&gt;g". In library 0
        /// whose first file ends in ".ab" it reads just "g".
        /// </summary>
        public Global(string name, AerobasicType type, Library scope)
            : base(name, type, VariableScope.Global, scope)
        {
        }
    }// class Global

    /// <summary>
    /// This contains functions which are used in the function scope of the
    /// user program.
    /// </summary>
    internal class Argument : TypedVariable<Argument>
    {
        public Argument(string name, AerobasicType type, Function scope)
            : base(name, type, VariableScope.Argument, scope)
        {
        }
    }//class Argument

    /// <summary>
    /// This contains functions which are used in the local scope of the
    /// user program.
    /// </summary>
    internal class Local : TypedVariable<Local>
    {
        /// <summary>
        /// A Block returns its function's path, so locals and arguments of the same function share
        /// a prefix such as "lib&gt;main:".
        /// </summary>
        public Local(string name, AerobasicType type, Block scope)
            : base(name, type, VariableScope.Local, scope)
        {
        }
    }//class Local

    /// <summary>
    /// This class allows to extract the information from the symbol tables for
    /// the variables those were used inside the program.
    /// </summary>
    internal abstract class VariableNavigator
    {
        /// <summary>
        /// Both defaults are empty, so a navigator built with the short constructor has paths equal
        /// to the variable's own.
        /// </summary>
        private static readonly string DefaultLocalDebugPath = string.Empty;
        private static readonly string DefaultAerobasicDebugPath = string.Empty;

        private readonly string localDebugPath;
        private readonly string localAerobasicPath;

        private readonly Variable variable;
        private readonly AerobasicType type;

        /// <summary>
        /// The four path fields are computed on first read and reused afterwards. Null means the
        /// value has not been computed yet.
        /// </summary>
        private string debugPath;
        private string aerobasicPath;
        private string debugScopePath;
        private string aerobasicScopePath;

        protected VariableNavigator(Variable variable, AerobasicType type)
            : this(variable, type, DefaultLocalDebugPath, DefaultAerobasicDebugPath)
        {
        }

        protected VariableNavigator(Variable variable, AerobasicType type,
            string localDebugPath, string localAerobasicPath)
        {
            this.variable = variable;
            this.type = type;
            this.localDebugPath = localDebugPath;
            this.localAerobasicPath = localAerobasicPath;
        }

        protected string LocalDebugPath
        {
            get { return this.localDebugPath; }
        }

        protected string LocalAerobasicPath
        {
            get { return this.localAerobasicPath; }
        }

        public Variable Variable
        {
            get { return this.variable; }
        }

        public AerobasicType Type
        {
            get { return this.type; }
        }

        public string DebugPath
        {
            get
            {
                if (this.debugPath == null)
                {
                    // Full scope path plus the bracket-style suffix. For example, "lib>main:a"
                    // with suffix "[1][2]" gives "lib>main:a[1][2]".
                    this.debugPath = this.variable.DebugPath + this.localDebugPath;
                }
                return this.debugPath;
            }
        }

        public string AerobasicPath
        {
            get
            {
                if (this.aerobasicPath == null)
                {
                    // Uses the same prefix as DebugPath but with the parenthesised suffix, so the
                    // same element reads "lib>main:a(1,2)".
                    this.aerobasicPath = this.variable.DebugPath + this.localAerobasicPath;
                }
                return this.aerobasicPath;
            }
        }

        public string DebugScopePath
        {
            get
            {
                if (this.debugScopePath == null)
                {
                    // The scope paths leave out the library and function prefix and start from the
                    // bare variable name, e.g. "a[1][2]".
                    this.debugScopePath = this.variable.Name + this.localDebugPath;
                }
                return this.debugScopePath;
            }
        }

        public string AerobasicScopePath
        {
            get
            {
                if (this.aerobasicScopePath == null)
                {
                    this.aerobasicScopePath = this.variable.Name + this.localAerobasicPath;
                }
                return this.aerobasicScopePath;
            }
        }

        /// <summary>
        /// Variable details are created when there is no type specified.
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        public static VariableNavigator Create(Variable variable)
        {
            // Starts navigation at the variable itself, with its declared type and empty suffixes.
            // Returns null when that type is not one of the three handled kinds.
            return Create(variable, variable.Type);
        }

        /// <summary>
        /// This defines the debug path and ABC path with special condition when
        /// the debug path and ABC path is specified.
        /// This is used to resolve the varaible.
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static VariableNavigator Create(Variable variable, AerobasicType type)
        {
            return Create(variable, type, string.Empty, string.Empty);
        }

        protected static VariableNavigator Create(Variable variable, AerobasicType type,
            string debugPath, string aerobasicPath)
        {
            // The navigator class is chosen by the runtime class of type. A null type, or any
            // other AerobasicType subclass, matches none of the tests and yields null, so callers
            // must check the result.
            if (type is AerobasicFundamental)
            {
                return new FundamentalNavigator(variable, type, debugPath, aerobasicPath);
            }
            else if (type is AerobasicArray)
            {
                return new ArrayNavigator(variable, type, debugPath, aerobasicPath);
            }
            else if (type is AerobasicStructure)
            {
                return new StructureNavigator(variable, type, debugPath, aerobasicPath);
            }

            return null;
        }
    }//class VariableNavigator

    //Sub class of VariableNaviagtor to resolve the variable of Fundamental type
    internal class FundamentalNavigator : VariableNavigator
    {
        public FundamentalNavigator(Variable variable, AerobasicType type)
            : base(variable, type)
        {
        }

        public FundamentalNavigator(Variable variable, AerobasicType type,
            string localDebugPath, string localAerobasicPath)
            : base(variable, type, localDebugPath, localAerobasicPath)
        {
        }
    }//class FundamentalNavigator

    //Sub class of VariableNaviagtor to resolve the variable of Structure type
    internal class StructureNavigator : VariableNavigator
    {
        private AerobasicStructure type;

        public StructureNavigator(Variable variable, AerobasicType type)
            : base(variable, type)
        {
        }

        public StructureNavigator(Variable variable, AerobasicType type,
            string localDebugPath, string localAerobasicPath)
            : base(variable, type, localDebugPath, localAerobasicPath)
        {
        }

        /// <summary>
        /// Caches the cast of the base Type. Create builds a StructureNavigator only for an
        /// AerobasicStructure, so the cast holds for navigators made there.
        /// </summary>
        public AerobasicStructure Type
        {
            get
            {
                if (this.type == null)
                {
                    this.type = (AerobasicStructure)base.Type;
                }
                return this.type;
            }
        }

        public VariableNavigator this[string fieldName]
        {
            get
            {
                // Appends ".field" to both suffixes, e.g. an empty suffix and field x give ".x".
                // An unknown field name makes Type[fieldName] null, so Create returns null.
                string debugPath = string.Format("{0}.{1}", this.LocalDebugPath, fieldName);
                string aerobasicPath = string.Format("{0}.{1}", this.LocalAerobasicPath, fieldName);
                return Create(this.Variable, this.Type[fieldName], debugPath, aerobasicPath);
            }
        }

        public VariableNavigator this[int index]
        {
            get
            {
                // Picks the field by its position in declaration order, then goes through the name
                // indexer. An index outside the field count throws ArgumentOutOfRangeException
                // from the read-only collection.
                return this[this.Type.Fields[index].Key];
            }
        }
    }//class StrcutureNavigator

    //Sub class of VariableNaviagtor to resolve the variable of Array type
    internal class ArrayNavigator : VariableNavigator
    {
        private AerobasicArray type;

        public ArrayNavigator(Variable variable, AerobasicType type)
            : base(variable, type)
        {
        }

        public ArrayNavigator(Variable variable, AerobasicType type,
            string localDebugPath, string localAerobasicPath)
            : base(variable, type, localDebugPath, localAerobasicPath)
        {
        }

        /// <summary>
        /// Cached cast of the base Type. Create builds an ArrayNavigator only for an
        /// AerobasicArray.
        /// </summary>
        public AerobasicArray Type
        {
            get
            {
                if (this.type == null)
                {
                    this.type = (AerobasicArray)base.Type;
                }
                return this.type;
            }
        }

        public VariableNavigator this[int index]
        {
            get
            {
                string aerobasicPath = this.LocalAerobasicPath;
                // The first index opens a parenthesised list after the suffix. A suffix ending in
                // ")" already holds an index list, so its closing parenthesis is dropped and the
                // new index is appended.
                // With "(1)" and index 2 this gives "(1,2)", while the debug suffix becomes
                // "[1][2]".
                if (aerobasicPath.Length == 0 || !aerobasicPath.EndsWith(")", StringComparison.Ordinal))
                {
                    // Example after a field step: "(1).f" does not end in ")", so index 2 gives
                    // "(1).f(2)" rather than extending the earlier list.
                    aerobasicPath = string.Format("{0}({1})", aerobasicPath, index);
                }
                else
                {
                    // The existing list is extended in place, keeping any field names before it,
                    // so ".f(1)" with index 2 gives ".f(1,2)".
                    aerobasicPath = string.Format("{0},{1})", aerobasicPath.Substring(0, aerobasicPath.Length - 1), index);
                }

                string debugPath = string.Format("{0}[{1}]", this.LocalDebugPath, index);
                // The element navigator is built from the element type. For a multi-dimensional
                // array this is another ArrayNavigator, so indexes can be chained.
                return Create(this.Variable, this.Type.ElementType, debugPath, aerobasicPath);
            }
        }
    }

    //Internal Abstract class to group the scopes
    internal abstract class Scope<T> where T : TypedVariable<T>
    {
        /// <summary>
        /// Keeps variables in insertion order and accepts duplicates. Variables wraps this same
        /// list read-only, so later additions show up through a view obtained earlier.
        /// </summary>
        private readonly List<T> variables = new List<T>();

        //Property to get the Debugpath
        public abstract string DebugPath
        {
            get;
        }

        //Property to get the Vaiables
        public System.Collections.ObjectModel.ReadOnlyCollection<T> Variables
        {
            get { return this.variables.AsReadOnly(); }
        }

        public void AddVariable(T variable)
        {
            this.variables.Add(variable);
        }
    }

    //Private Class "Library"
    internal class Library : Scope<Global>
    {
        private readonly string path;
        /// <summary>
        /// The slot this library occupies in Symbols. Number 0 gets the special prefix rule in
        /// DebugPath.
        /// </summary>
        private readonly int number;

        private readonly List<AerobasicType> types = new List<AerobasicType>();
        /// <summary>
        /// Name lookup filled by AddType. A repeated name replaces the earlier entry here, while
        /// types keeps both.
        /// </summary>
        private Dictionary<string, AerobasicType> name2type = new Dictionary<string, AerobasicType>();

        private readonly List<AerobasicFile> files = new List<AerobasicFile>();

        public Library(string path, int number)
        {
            this.number = number;
            this.path = path;
        }

        public string Path
        {
            get { return this.path; }
        }

        public int Number
        {
            get { return this.number; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<AerobasicType> Types
        {
            get { return this.types.AsReadOnly(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<AerobasicFile> Files
        {
            get { return this.files.AsReadOnly(); }
        }

        public override string DebugPath
        {
            get
            {
                // Library 0 whose file 0 has the extension .ab, in any letter case, gets no
                // prefix, so its functions read "main:". Any other library gets its path plus ">",
                // e.g. "lib>". This reads files[0], so file 0 must be added before the path is
                // requested.
                if (this.number == 0 && System.IO.Path.GetExtension(this.files[0].Path).ToUpper() == ".AB")
                {
                    return string.Empty;
                }

                return this.path + ">";
            }
        }

        public void AddFile(AerobasicFile file)
        {
            // Files are stored at the index equal to their Number, not in call order. A repeated
            // number replaces the earlier file.
            InternalUtilities.EnsureCapacity(this.files, file.Number);
            this.files[file.Number] = file;
        }

        public void AddType(AerobasicType type)
        {
            this.types.Add(type);
            this.name2type[type.Name] = type;
        }

        /// <summary>
        /// An unknown name yields null instead of throwing.
        /// </summary>
        public AerobasicType ResolveTypeName(string typeName)
        {
            if (!this.name2type.ContainsKey(typeName))
            {
                return null;
            }
            return this.name2type[typeName];
        }
    }// class Library

    //Private class "Function"
    internal class Function : Scope<Argument>
    {
        private readonly string name;
        private readonly AerobasicFile file;
        /// <summary>
        /// Statement numbers owned by this function. SymbolsOptimizer reads them to fill
        /// Location.Function.
        /// </summary>
        private readonly List<int> statements = new List<int>();
        private Block body;
        private AerobasicType returnType;

        private string debugPath;

        public Function(string name, AerobasicFile file)
        {
            this.name = name;
            this.file = file;
            // Each function starts with an empty body block tied back to it, so its locals take
            // this function's path. Body can be replaced later.
            this.body = new Block(this);
        }

        public Block Body
        {
            get { return this.body; }
            set { this.body = value; }
        }

        public string Name
        {
            get { return this.name; }
        }

        public AerobasicFile File
        {
            get { return this.file; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<int> Statements
        {
            get { return this.statements.AsReadOnly(); }
        }

        public AerobasicType ReturnType
        {
            get { return this.returnType; }
            set { this.returnType = value; }
        }

        public override string DebugPath
        {
            get
            {
                if (this.debugPath == null)
                {
                    // Built as library prefix + name + ":", e.g. "lib>main:". The library prefix
                    // is read only on the first access and then kept.
                    this.debugPath = string.Format("{0}{1}:", this.file.Library.DebugPath, this.name);
                }
                return this.debugPath;
            }
        }

        public void AddStatement(int statement)
        {
            this.statements.Add(statement);
        }
    }//class Function

    //Private class Block
    internal class Block : Scope<Local>
    {
        private readonly Function function;

        public Block(Function function)
        {
            this.function = function;
        }

        public Function Function
        {
            get { return this.function; }
        }

        public override string DebugPath
        {
            get { return this.function.DebugPath; }
        }
    }// class Block

    //Private Class AerobasicFile
    internal class AerobasicFile
    {
        private readonly Library library;
        private readonly int number;
        private readonly string path;

        private string debugPath;

        /// <summary>
        /// Two-way maps filled together by AddStatement. The lists below keep every pair in call
        /// order, duplicates included, while each map keeps only the last pair for a key.
        /// </summary>
        private Dictionary<int, int> statement2line = new Dictionary<int, int>();
        private Dictionary<int, int> line2statement = new Dictionary<int, int>();

        private readonly List<Function> functions = new List<Function>();
        private readonly List<int> statements = new List<int>();
        private readonly List<int> lines = new List<int>();

        public AerobasicFile(Library library, int number, string path)
        {
            this.library = library;
            this.number = number;
            this.path = path;
        }

        public Library Library
        {
            get { return this.library; }
        }

        public int Number
        {
            get { return this.number; }
        }

        public string Path
        {
            get { return this.path; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<Function> Functions
        {
            get { return this.functions.AsReadOnly(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<int> Statements
        {
            get { return this.statements.AsReadOnly(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<int> Lines
        {
            get { return this.lines.AsReadOnly(); }
        }

        public string DebugPath
        {
            get
            {
                if (this.debugPath == null)
                {
                    // Library prefix followed by the file path, e.g. "lib>" + "prog.ab".
                    this.debugPath = this.library.DebugPath + this.path;
                }
                return this.debugPath;
            }
        }

        /// <summary>
        /// Exact lookup only: returns the line recorded for the statement, or null. The
        /// nearest-earlier fallback is done in SymbolsOptimizer.
        /// </summary>
        public int? ResolveStatement(int statement)
        {
            if (!this.statement2line.ContainsKey(statement))
            {
                return null;
            }

            return this.statement2line[statement];
        }

        /// <summary>
        /// Exact reverse lookup: returns the statement recorded for the line, or null if that line
        /// has none.
        /// </summary>
        public int? ResolveLine(int line)
        {
            if (!this.line2statement.ContainsKey(line))
            {
                return null;
            }

            return this.line2statement[line];
        }

        public void AddStatement(int statement, int line)
        {
            this.statements.Add(statement);
            this.lines.Add(line);
            this.statement2line[statement] = line;
            this.line2statement[line] = statement;
        }

        public void AddFunction(Function function)
        {
            this.functions.Add(function);
        }
    }// class AerobasicFile

    //Private Class Symbols to access the symbol information
    internal class Symbols
    {
        /// <summary>
        /// Shared by every Symbols instance, with one AerobasicFundamental per supported
        /// VariableType. ResolveFundamental therefore returns the same object each time for a given
        /// kind.
        /// </summary>
        private static Dictionary<VariableType, AerobasicFundamental> fundamentalTypes;

        private List<Library> libraries = new List<Library>();

        static Symbols()
        {
            fundamentalTypes = new Dictionary<VariableType, AerobasicFundamental>();
            // Only these five kinds are registered. Asking ResolveFundamental for any other
            // VariableType makes the dictionary indexer throw KeyNotFoundException.
            foreach (VariableType variableType in new VariableType[] { VariableType.Integer, VariableType.Long, VariableType.Float, VariableType.Double, VariableType.String })
            {
                fundamentalTypes[variableType] = new AerobasicFundamental(variableType);
            }
        }

        public Symbols()
        {
            // The optimizer keeps a reference back to this object and reads Libraries each time it
            // resolves.
            this.optimizer = new SymbolsOptimizer(this);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<Library> Libraries
        {
            get { return this.libraries.AsReadOnly(); }
        }

        public SymbolsOptimizer Optimizer
        {
            get { return this.optimizer; }
        }

        public void AddLibrary(Library library)
        {
            InternalUtilities.EnsureCapacity(this.libraries, library.Number);
            // Libraries are stored at the index equal to their Number, so type lookups can address
            // them by number.
            this.libraries[library.Number] = library;
        }

        public AerobasicType ResolveTypeName(KeyValuePair<string, int> typeName)
        {
            // Key is the type name and Value the library number, so ("Point", 2) searches library
            // 2. An unknown name gives null, but a number at or past the list's count throws
            // ArgumentOutOfRangeException.
            return this.libraries[typeName.Value].ResolveTypeName(typeName.Key);
        }

        public AerobasicFundamental ResolveFundamental(VariableType fundamentalType)
        {
            return fundamentalTypes[fundamentalType];
        }

        private readonly SymbolsOptimizer optimizer;
    }//class Symbols

    //Private class to optimizes the symbols  
    internal class SymbolsOptimizer
    {
        /// <summary>
        /// Result of a statement lookup: the source file and line, the owning library, and the
        /// function. Function stays null for statements that no function lists.
        /// </summary>
        public class Location
        {
            private FilePoint filePoint;
            private Library library;
            private Function function;

            public Location(FilePoint filePoint, Library library, Function function)
            {
                this.filePoint = filePoint;
                this.library = library;
                this.function = function;
            }

            public FilePoint FilePoint
            {
                get { return this.filePoint; }
                set { this.filePoint = value; }
            }

            public Library Library
            {
                get { return this.library; }
                set { this.library = value; }
            }

            public Function Function
            {
                get { return this.function; }
                set { this.function = value; }
            }
        }//Location

        private readonly Symbols symbols;

        private bool optimized;
        /// <summary>
        /// Maps each statement number to its location across all libraries, and each lower-cased
        /// file path to its file. Both maps are filled by optimize.
        /// </summary>
        private Dictionary<int, Location> statement2scope;
        private Dictionary<string, AerobasicFile> path2file;

        public SymbolsOptimizer(Symbols symbols)
        {
            this.symbols = symbols;
        }

        // This functions defines and optimizes the source mapping of the statements internally.
        // This checks for similar statements and libraries.
        private void optimize()
        {
            if (this.optimized)
            {
                return;
            }

            // Fills the statement map file by file from each file's statement/line pairs, then
            // marks which function owns each statement. A later library or file that registers the
            // same statement number replaces the earlier entry.
            this.statement2scope = new Dictionary<int, Location>();
            this.path2file = new Dictionary<string, AerobasicFile>();

            foreach (Library library in this.symbols.Libraries)
            {
                foreach (AerobasicFile file in library.Files)
                {
                    foreach (int statement in file.Statements)
                    {
                        // Value is present because AddStatement also records every statement in
                        // the file's statement-to-line map.
                        this.statement2scope[statement] = new Location(new FilePoint(file.Path, file.ResolveStatement(statement).Value), library, null);
                    }
                    foreach (Function function in file.Functions)
                    {
                        foreach (int statement in function.Statements)
                        {
                            // Each statement a function lists must already be in the map from this
                            // file or an earlier one. Otherwise the indexer throws
                            // KeyNotFoundException.
                            this.statement2scope[statement].Function = function;
                        }
                    }

                    // Paths are compared lower-cased, and the first file seen for a path keeps the
                    // slot.
                    if (!this.path2file.ContainsKey(file.Path.ToLower()))
                    {
                        this.path2file[file.Path.ToLower()] = file;
                    }
                }
            }
        }

        public Location ResolveStatement(int statement)
        {
            this.optimize();
            // Walks back to the nearest earlier registered statement. With 10 and 20 registered,
            // 15 resolves to the location of 10, while 5 walks down to -1 and yields null.
            while (!this.statement2scope.ContainsKey(statement) && statement >= 0)
            {
                statement--;
            }
            if (statement < 0)
            {
                return null;
            }

            return this.statement2scope[statement];
        }

        //Get the file point based on the path
        public int ResolveFilePoint(FilePoint filePoint)
        {
            this.optimize();

            // An unknown path gives -1 before any line search.
            AerobasicFile file = this.ResolvePath(filePoint.Path);
            if (file == null)
            {
                return -1;
            }
            int line = filePoint.LineNumber;
            while (!file.ResolveLine(line).HasValue && line >= 0)
            {
                line--;
            }
            int? result = file.ResolveLine(line);
            if (result == null)
            {
                return -1;
            }

            return result.Value;
        }

        //Get the file point based on the path
        public AerobasicFile ResolvePath(string path)
        {
            this.optimize();

            // Lower-casing matches the keys built in optimize, so "Main.ab" and "MAIN.AB" find the
            // same file.
            path = path.ToLower();
            if (!this.path2file.ContainsKey(path))
            {
                return null;
            }

            return this.path2file[path];
        }
    }

    /// <summary>
    /// Private class to hold the information about Variables type
    /// </summary>
    internal abstract class AerobasicType
    {
        private readonly string name;
        /// <summary>
        /// Null for fundamental and array types, which their constructors create without a library.
        /// </summary>
        private readonly Library library;

        protected AerobasicType(Library library, string name)
        {
            this.library = library;
            this.name = name;
        }

        public string Name
        {
            get { return this.name; }
        }
        public Library Library
        {
            get { return this.library; }
        }
    }//class AerobasicType

    //Private class which holds information about Stucture type variable
    internal class AerobasicStructure : AerobasicType
    {
        /// <summary>
        /// Built from fields on the first name lookup. With duplicate names the last field wins
        /// here, while Fields keeps all of them in declaration order.
        /// </summary>
        private Dictionary<string, AerobasicType> name2field;
        private readonly List<KeyValuePair<string, AerobasicType>> fields;

        public AerobasicStructure(Library library, string name, List<KeyValuePair<string, AerobasicType>> fields)
            : base(library, name)
        {
            this.fields = fields;
        }

        public AerobasicType this[string fieldName]
        {
            get
            {
                if (this.name2field == null)
                {
                    this.name2field = new Dictionary<string, AerobasicType>();
                    foreach (KeyValuePair<string, AerobasicType> field in this.fields)
                    {
                        this.name2field[field.Key] = field.Value;
                    }
                }
                // An unknown field yields null. StructureNavigator passes this on, and Create then
                // returns null.
                if (!this.name2field.ContainsKey(fieldName))
                {
                    return null;
                }

                return this.name2field[fieldName];
            }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<KeyValuePair<string, AerobasicType>> Fields
        {
            get { return this.fields.AsReadOnly(); }
        }
    }//class AerobasicStructure

    //Private class which holds information about the Fundamental Type
    internal class AerobasicFundamental : AerobasicType
    {
        private readonly VariableType type;

        public AerobasicFundamental(VariableType type)
            : base(null, type.ToString())
        {
            this.type = type;
        }

        public VariableType Type
        {
            get { return this.type; }
        }
    }//class AerobasicFundamental

    //Private class which hold the information about Array type variable
    internal class AerobasicArray : AerobasicType
    {
        private readonly int size;
        private readonly AerobasicType elementType;

        public AerobasicArray(int[] dimensions, AerobasicType elementType)
            : this(dimensions, 0, elementType)
        {
        }

        /// <summary>
        /// The name is the element type's ToString() followed by one '*' for each dimension from
        /// this level down. For dimensions {3,4} that is two stars on the outer array and one on
        /// the inner.
        /// </summary>
        private AerobasicArray(int[] dimensions, int nestingLevel, AerobasicType elementType)
            : base(null, elementType.ToString() + new string('*', dimensions.Length - nestingLevel))
        {
            // Size is this level's dimension. An empty dimensions array throws
            // IndexOutOfRangeException here.
            this.size = dimensions[nestingLevel];
            // Only the last level holds the given element type, and earlier levels nest a new
            // array. So {3,4} yields an array of size 3 whose elements are arrays of size 4.
            if (dimensions.Length - 1 == nestingLevel)
            {
                this.elementType = elementType;
            }
            else
            {
                this.elementType = new AerobasicArray(dimensions, nestingLevel + 1, elementType);
            }
        }

        public int Size
        {
            get { return this.size; }
        }

        public AerobasicType ElementType
        {
            get { return this.elementType; }
        }
    }// class AerobasicArray

    #endregion
}
