using System;
using System.Collections.Generic;
using Garvaren.AeroBasic.Coff;
namespace Garvaren.Ensemble.Tasks.Debug
{
    using Common;
    using Core;
    using Properties;
    using AeroBasic = Garvaren.AeroBasic;
    using System.Collections;
    /// <summary>
    /// Base class for variables.  This can be an array, structure, or fundamental type.
    /// </summary>
    public abstract class Variable : INamed<string>
    {
        protected Controller controller;
        protected Task task;

        private VariableNavigator navigator;

        /// <summary>
        /// Get the value type for this variable.
        /// </summary>
        public abstract VariableType Type { get; }
        /// <summary>
        /// The value of this variable.
        /// </summary>
        public abstract Object Value { get; set; }

        internal Variable( Controller controller, Task task, VariableNavigator navigator )
        {
            this.controller = controller;
            this.task = task;

            this.navigator = navigator;
        }

        /// <summary>
        /// Create an instance of the Variable class.
        /// </summary>
        internal static Variable Create( Controller controller, Task task, VariableNavigator navigator )
        {
            // Picks the subclass from the navigator's runtime type; any other navigator gives
            // null, so callers may receive null.
            if( navigator is FundamentalNavigator )
                return new SimpleVariable( controller, task, navigator as FundamentalNavigator );
            else if( navigator is ArrayNavigator )
                return new ArrayVariable( controller, task, navigator as ArrayNavigator );
            else if( navigator is StructureNavigator )
            {
                return new StructVariable( controller, task, navigator as StructureNavigator );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The scope of the variable.
        /// </summary>
        public VariableScope Scope
        {
            get
            {
                return navigator.Variable.ScopeType;
            }
        }
        /// <summary>
        /// Get a textual representation of this variable.  Arrays have a [ ] and structures have 
        /// a { }.
        /// </summary>
        public String Name
        {
            get
            {
                return navigator.AerobasicScopePath;
            }
        }
        /// <summary>
        /// The address of the variable.
        /// </summary>
        public virtual Int32 Address
        {
            get
            {
                return getAddress( navigator.DebugPath );
            }
        }

        /// <summary>
        /// Asks the controller for the address of the given debug path on this variable's task.
        /// </summary>
        internal Int32 getAddress( String path )
        {
            VariableData data = new VariableData { Name = path };
            Wrapper.dllGetVarAddress( controller, task.Number, ref data );
            return data.Address;
        }
    }
    /// <summary>
    /// An array variable.  This variable can be indexed with the [] operator.
    /// </summary>
    public class ArrayVariable : Variable, IEnumerable<Variable>
    {
        private ArrayNavigator navigator;

        internal ArrayVariable( Controller controller, Task task, ArrayNavigator navigator )
            : base( controller, task, navigator )
        {
            this.navigator = navigator;
        }

        /// <summary>
        /// Get the type of element in this array.
        /// </summary>
        public VariableType ElementType
        {
            get
            {
                // String check comes first, because a string is stored as an array of fundamental
                // string elements.
                if( IsString )
                {
                    return VariableType.String;
                }
                else if( navigator.Type.ElementType is AerobasicArray )
                {
                    return VariableType.Array;
                }
                else
                {
                    // Any other element type is taken from the first element, so this needs at
                    // least one element.
                    return this[ 0 ].Type;
                }
            }
        }
        // Is this array really just a string?
        private Boolean IsString
        {
            get
            {
                return ( navigator.Type.ElementType is AerobasicFundamental && ( navigator.Type.ElementType as AerobasicFundamental ).Type == VariableType.String );
            }
        }

        /// <summary>
        /// Get the Variable type.
        /// </summary>
        public override VariableType Type
        {
            get
            {
                return ( IsString ? VariableType.String : VariableType.Array );
            }
        }
        /// <summary>
        /// Get or set the value of this array.  When setting the value, it is a good idea to match this array's
        /// size with the length of the value.  In most cases, a mis-matched value will be discarded or fail.  In
        /// other cases, invalid data may be written such as overflowing an array and writing into a used memory
        /// location.
        /// 
        /// Generally, getting the value will return a flat array (even if multi-dimensioned) which matches the size
        /// as reported by the Count property.
        /// </summary>
        public override Object Value
        {
            get
            {
                // Create an array of objects that's the length of the total size (i.e. including dimensions)
                if( !IsString )
                {
                    // Count is the total over all dimensions, so the result is flat: a 2 by 3
                    // array gives 6 objects.
                    Object[] objects = new Object[ Count ];
                    for( int i = 0; i < Count; i++ )
                    {
                        objects[ i ] = this[ i ].Value;
                    }
                    return objects;
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for( int i = 0; i < Count; i++ )
                    {
                        // Each element holds up to 4 characters; an element shorter than 4 ends
                        // the string, e.g. "ABCD","EF" reads as "ABCDEF".
                        String str = this[ i ].Value.ToString();
                        sb.Append( str );
                        if( str.Length != 4 )
                            break;
                    }
                    return sb.ToString();
                }
            }
            set
            {
                if( value is String )
                {
                    if( !IsString )
                    {
                        throw new InvalidOperationException( String.Format( Resources.ValuesOfTypeCanBeSetOnlyOnGivenType, typeof( String ).FullName ) );
                    }

                    String str = value as String;
                    List<String> strs = new List<string>();
                    // Splits the text into chunks of 4 to match the element size: "ABCDEF" becomes
                    // "ABCD","EF". The chunks are then written through the Array branch.
                    for( int i = 0; i < str.Length; i += 4 )
                    {
                        strs.Add( str.Substring( i, Math.Min( 4, str.Length - i ) ) );
                    }
                    if( str.Length % 4 == 0 && strs.Count < Count )
                        strs.Add( String.Empty );
                    Value = strs.ToArray();
                }
                else if( value is Array )
                {
                    Array arr = value as Array;
                    // Writes arr.Length elements, whatever Count is; nothing here bounds the index
                    // to the array's size.
                    for( int i = 0; i < arr.Length; i++ )
                    {
                        this[ i ].Value = arr.GetValue( i );
                    }
                }
                else
                {
                    throw new InvalidOperationException( String.Format( Resources.ValuesOfTypeCanBeSetOnlyOnGivenType, typeof( Array ).FullName ) );
                }
            }
        }
        /// <summary>
        /// Get the address of this array's base address.
        /// </summary>
        public override Int32 Address
        {
            get
            {
                // The base address is taken as the address of element 0.
                return this[ 0 ].Address;
            }
        }
        /// <summary>
        /// The number of elements in all dimensions that compose this array.
        /// </summary>
        public Int32 Count
        {
            get
            {
                return navigator.Type.Size;
            }
        }
        /// <summary>
        /// Get an indexed element of this array.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Variable this[ Int32 index ]
        {
            get
            {
                // A new Variable is created on every access; nothing is cached.
                return Variable.Create( controller, task, navigator[ index ] );
            }
        }
        /// <summary>
        /// Return an enumerator for this array.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Variable> GetEnumerator()
        {
            for( int i = 0; i < Count; i++ )
            {
                yield return this[ i ];
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach( Object o in this )
                yield return o;
        }
    }
    /// <summary>
    /// A structured variable.  Structured variables may contain many different fields, some of which
    /// could be composed of different types.
    /// </summary>
    public class StructVariable : Variable, IEnumerable<KeyValuePair<String, Variable>>
    {
        private StructureNavigator navigator;

        internal StructVariable( Controller controller, Task task, StructureNavigator navigator ) : base( controller, task, navigator )
        {
            this.navigator = navigator;
        }

        /// <summary>
        /// Get the structure type.
        /// </summary>
        public override VariableType Type
        {
            get
            {
                return VariableType.Struct;
            }
        }
        /// <summary>
        /// The structure value of an object is a key-value pair.  Each key corresponds to
        /// the name of the field in the structure.  The value is another structured pair for
        /// structure and array types, and the actual value for a basic type.
        /// 
        /// This property actually returns an array of key-value pairs.
        /// </summary>
        public override Object Value
        {
            get
            {
                List<KeyValuePair<String, Object>> fields = new List<KeyValuePair<string, object>>();
                foreach( String s in Fields )
                {
                    // Reads the controller once per field, and recursively for nested arrays and
                    // structures.
                    fields.Add( new KeyValuePair<string, object>( s, this[ s ].Value ) );
                }
                return fields.ToArray();
            }
            set
            {
                // Only an array of string/object pairs is accepted, the same shape the getter
                // returns; a null value fails here on GetType.
                if( !( value is KeyValuePair<String, Object>[] ) )
                {
                    throw new InvalidOperationException( String.Format( Resources.UnsupportedType, value.GetType().FullName ) );
                }

                foreach( KeyValuePair<String, Object> kvp in (value as KeyValuePair<String, Object>[]) )
                {
                    // Only the fields named in the array are written; any field left out keeps its
                    // value.
                    this[ kvp.Key ].Value = kvp.Value;
                }
            }
        }
        /// <summary>
        /// The address of the structure (i.e. the address of the first field).
        /// </summary>
        public override Int32 Address
        {
            get
            {
                // Uses the first declared field, so a structure with no fields causes an exception
                // here.
                return this[ navigator.Type.Fields[ 0 ].Key ].Address;
            }
        }
        /// <summary>
        /// The number of fields que in this structure.
        /// </summary>
        public Int32 NumberOfFields
        {
            get
            {
                return navigator.Type.Fields.Count;
            }
        }
        /// <summary>
        /// An array of strings containing the names of all fields.
        /// </summary>
        public String[] Fields
        {
            get
            {
                // Keeps the order in which the fields are declared in the type.
                return new List<KeyValuePair<String, AeroBasic.Coff.AerobasicType>>( navigator.Type.Fields ).ConvertAll( delegate( KeyValuePair<String, AeroBasic.Coff.AerobasicType> value ) { return value.Key; } ).ToArray();
            }
        }
        /// <summary>
        /// Gets an indexed field of this structure.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Variable this[ String name ]
        {
            get
            {
                return Variable.Create( controller, task, navigator[ name ] );
            }
        }
        /// <summary>
        /// Returns an enumerator over the fields of this structure.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<KeyValuePair<string, Variable>> GetEnumerator()
        {
            foreach( String s in Fields )
            {
                yield return new KeyValuePair<String, Variable>( s, this[ s ] );
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach( Object o in this )
                yield return o;
        }
    }
    /// <summary>
    /// An intrinsic type such as a number or a string.
    /// </summary>
    public class SimpleVariable : Variable
    {
        private FundamentalNavigator navigator;

        internal SimpleVariable( Controller controller, Task task, FundamentalNavigator navigator )
            : base( controller, task, navigator )
        {
            this.navigator = navigator;
        }

        /// <summary>
        /// The variable type.
        /// </summary>
        public override VariableType Type
        {
            get
            {
                return ( navigator.Type as AerobasicFundamental ).Type;
            }
        }
        /// <summary>
        /// Get or set the going value of this variable.  You must be sure to respect the type
        /// when setting the value.  Invalid values will not cause a failure, but may cause unexpected
        /// results when running a program.
        /// 
        /// Reference other properties to get a list of types this variable can represent.
        /// </summary>
        public override Object Value
        {
            get
            {
                VariableData data = new VariableData { Name = navigator.DebugPath };
                Wrapper.dllGetIntrinsicVariable( controller, task.Number, ref data );

                // A value type not in this list reads as null.
                switch( data.Type )
                {
                    // Only the value member chosen by the reported type is read.
                    case VarValueType.CharVar:      return data.Value.CharValue;
                    case VarValueType.DoubleVar:    return data.Value.DoubleValue;
                    case VarValueType.FloatVar:     return data.Value.FloatValue;
                    case VarValueType.IntVar:       return data.Value.IntValue;
                    case VarValueType.LongVar:      return data.Value.LongValue;
                    case VarValueType.StringVar:    return data.Value.StringValue;
                    default:                        return null;
                }
            }
            set
            {
                VariableData data = new VariableData { Name = navigator.DebugPath };
                // The member is chosen from the declared type and value is cast to match, so a
                // boxed value of another type, such as an Int32 for a Double, throws
                // InvalidCastException.
                switch( Type )
                {
                    case VariableType.Integer:  data.Value.IntValue = (Int32)value;     break;
                    case VariableType.Long:     data.Value.LongValue = (Int64)value;    break;
                    case VariableType.Double:   data.Value.DoubleValue = (Double)value; break;
                    case VariableType.Float:    data.Value.FloatValue = (Single)value;  break;
                    case VariableType.String:   data.Value.StringValue = (String)value; break;
                    // Types not listed here, such as Char, are silently not written.
                    default: return;
                }

                Wrapper.dllPutIntrinsicVariable( controller, task.Number, ref data );
            }
        }
    }
}
