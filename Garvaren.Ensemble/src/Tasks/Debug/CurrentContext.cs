using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace Garvaren.Ensemble.Tasks.Debug
{
    using Properties;
    using AeroBasic = Garvaren.AeroBasic;
    /// <summary>
    /// This object simply consists of a list of variables.
    /// </summary>
    public class CurrentContext : IEnumerable<Variable>
    {
        #region Static Interface
        // VariablePath = \w[\w\d]*(\(\d(,\d)*\))?(\.\w[\w\d]*)*
        private static readonly Regex pathRegex = new Regex(@"^(?<var>\w[\w\d]*)(\((?<arr>[\d,\s]+)\))?(?<fields>(\.\w[\w\d]*)+)?");
        #endregion

        private Controller controller;
        private Task task;

        internal AeroBasic.Coff.Symbols symbols;

        private AeroBasic.Coff.SymbolsOptimizer.Location location;

        // Lazy initialization set
        private Variable[]                              globals;
        private bool                                    inFunction;

        private string                                  functionName;
        private Variable[]                              args;
        private Variable[]                              locals;
        /// <summary>
        /// Filled as a side effect of the Globals, Arguments and Locals getters; a later list
        /// overwrites an earlier entry of the same name and a global never replaces an entry,
        /// so a local hides a global.
        /// </summary>
        private Dictionary<string, Variable>            name2variable = new Dictionary<string, Variable>();

        internal CurrentContext( Controller controller, Task task, AeroBasic.Coff.Symbols symbols, Int32 statement )
        {
            this.controller = controller;
            this.task = task;
            this.symbols = symbols;

            // A null location means the statement did not resolve; the Location property then
            // falls back to the first file of the first library.
            this.location = symbols.Optimizer.ResolveStatement( statement );
            // Only a resolved location with a function counts as being inside a function;
            // otherwise args and locals are preset to empty arrays so their getters never touch
            // location.Function.
            this.inFunction = ( location != null && location.Function != null );

            if( inFunction )
            {
                this.functionName = location.Function.Name;
            }
            else
            {
                this.args = new Variable[0];
                this.locals = new Variable[0];
            }
        }

        /// <summary>
        /// A list of global variables.
        /// </summary>
        public Variable[] Globals
        {
            get
            {
                if( globals == null )
                {
                    // An unresolved statement takes the main program's globals, as Location does.
                    AeroBasic.Coff.Library library = ( location != null ? location.Library : symbols.Libraries[ 0 ] );
                    List<Variable> globalsList = new List<Variable>();
                    foreach( AeroBasic.Coff.Global g in library.Variables )
                    {
                        Variable v = Variable.Create( controller, task, AeroBasic.Coff.VariableNavigator.Create( g ) );
                        globalsList.Add( v );
                        if( !name2variable.ContainsKey( v.Name ) )
                            name2variable[ v.Name ] = v;
                    }
                    globals = globalsList.ToArray();
                }
                return globals;
            }
        }
        /// <summary>
        /// Tests whether the current location is inside a function.
        /// </summary>
        public Boolean InFunction
        {
            get
            {
                return inFunction;
            }
        }
        /// <summary>
        /// The name of the function the program is currently in, if program is in a function.
        /// </summary>
        public String Function
        {
            get
            {
                return functionName;
            }
        }
        /// <summary>
        /// The location in the file.
        /// </summary>
        public Garvaren.Common.FilePoint Location
        {
            get
            {
                if( location == null )
                {
                    // Int32.MaxValue as the line stands for "no resolved line" in that file.
                    return new Garvaren.Common.FilePoint( symbols.Libraries[ 0 ].Files[ 0 ].Path, Int32.MaxValue );
                }
                else
                {
                    return location.FilePoint;
                }
            }
        }
        /// <summary>
        /// A list of variables that were passed into the current function.
        /// </summary>
        public Variable[] Arguments
        {
            get
            {
                if( args == null )
                {
                    List<Variable> argsList = new List<Variable>();
                    foreach( AeroBasic.Coff.Argument a in location.Function.Variables )
                    {
                        Variable v = Variable.Create( controller, task, AeroBasic.Coff.VariableNavigator.Create( a ) );
                        argsList.Add( v );
                        name2variable[ v.Name ] = v;
                    }
                    args = argsList.ToArray();
                }
                return args;
            }
        }
        /// <summary>
        /// A list of local variables.
        /// </summary>
        public Variable[] Locals
        {
            get
            {
                if( locals == null )
                {
                    List<Variable> localsList = new List<Variable>();
                    foreach( AeroBasic.Coff.Local l in location.Function.Body.Variables )
                    {
                        Variable v = Variable.Create( controller, task, AeroBasic.Coff.VariableNavigator.Create( l ) );
                        localsList.Add( v );
                        name2variable[ v.Name ] = v;
                    }
                    locals = localsList.ToArray();
                }
                return locals;
            }
        }
        /// <summary>
        /// Resolve a variable by name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Variable this[ String name ]
        {
            get
            {
                return Resolve( name );
            }
        }
        /// <summary>
        /// Returns an enumerator for all variables.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Variable> GetEnumerator()
        {
            List<Variable> variables = new List<Variable>();
            // Order is globals, then arguments, then locals; each list is built on first use and
            // reused afterwards.
            variables.AddRange( Globals );
            variables.AddRange( Arguments );
            variables.AddRange( Locals );
            return variables.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Boxes each Variable from the generic enumerator so both enumerators yield the same
            // sequence.
            foreach( Object o in this )
                yield return o;
        }

        /// <summary>
        /// Resolves a variable by path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Variable Resolve( String path )
        {
            // Spaces are removed before matching, so "A (1, 2)" is treated like "A(1,2)"; the
            // pattern is anchored only at the start, so trailing text that does not match is
            // ignored.
            Match m = pathRegex.Match( path.Replace( " ", "" ) );
            if( !m.Success )
            {
                throw new FormatException( Resources.InvalidVariablePathFormat );
            }

            String name = m.Groups[ "var" ].Value;
            // "1,2" gives two indices, which are applied one after another below, each on the
            // element the previous index returned.
            String[] indices = ( m.Groups[ "arr" ].Value.Length == 0 ? new String[0] : m.Groups[ "arr" ].Value.Split( ',' ) );
            String[] fields;
            {
                if( m.Groups[ "fields" ].Value.Length != 0 )
                {
                    // The fields group keeps its leading dot, e.g. ".X.Y"; trimming it gives "X.Y"
                    // and then the pieces X and Y.
                    String fieldNames = m.Groups[ "fields" ].Value.Trim( '.' );
                    fields = fieldNames.Split( '.' );
                }
                else
                {
                    fields = new String[ 0 ];
                }
            }

            // Names are looked up in upper case, so the variable names stored in the dictionary
            // are expected in upper case too.
            name = name.ToUpper();

            // Evaluate all variables
            _ = Globals;
            _ = Arguments;
            _ = Locals;

            // Locate the variable
            Variable retVal = ( name2variable.ContainsKey( name ) ? name2variable[ name.ToUpper() ] : null );

            if( retVal != null )
            {
                // Traverse arrays
                for( int i = 0; i < indices.Length; i++ )
                {
                    // Each index selects one element of the flat array; a non-array at this point
                    // or a non-numeric index causes an exception here.
                    retVal = ( retVal as ArrayVariable )[ Int32.Parse( indices[ i ] ) ];
                }

                // Traverse fields
                for( int i = 0; i < fields.Length; i++ )
                {
                    // Field names are upper-cased the same way as the variable name.
                    retVal = ( retVal as StructVariable )[ fields[ i ].ToUpper() ];
                }
            }

            return retVal;
        }
    }
}
