/*
 * Holds the compiler's front-end data as plain records in two families: per-script local records,
 * which tie each symbol and statement to a file and to start and end offset pairs, and global
 * records for built-in symbols, which carry identifiers and documentation but no offsets.
 * CompilerDataLocal and CompilerDataGlobal are the roots, each holding arrays of the structs
 * below, and several structs nest further arrays such as members, enumerators, branches, cases and
 * parameters. The only computed member is num_array_dimensions; every other value is whatever the
 * reader stored, and fields it never set keep their defaults: null for strings and arrays, zero or
 * false otherwise.
 */
namespace Garvaren.Automation1.DotNetInternal {
    // Managed records of the compiler's front-end data. AeroScriptSymbols fills them field by field
    // while it walks the native block, so each record is a struct of plain fields named as in that
    // layout.

    /// <summary>
    /// The front-end data of one compiled script, as read from the compiler's packed block.
    /// </summary>
    internal class CompilerDataLocal {
        public LabelData[] label_entries;
        public StructDataLocal[] struct_entries;
        public EnumDataLocal[] enum_entries;
        public VariableData[] variable_entries;
        public PropertyDataLocal[] property_entries;
        public FunctionDataLocal[] function_entries;
        public BuildResultData[] build_result_entries;
        public string program_file;
        /// <summary>
        /// The program keyword and its end keyword are single fields on the root, not entry arrays,
        /// so one script record holds at most one pair of each.
        /// </summary>
        public int program_keyword_start_offset;
        public int program_keyword_end_offset;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
        /// <summary>
        /// A separate array from FunctionDataLocal.return_statement_entries; because the entries
        /// are structs, any return found in both holds distinct copies.
        /// </summary>
        public ReturnStatementData[] return_statement_entries;
        public IfElseStatementData[] if_else_statement_entries;
        public SwitchStatementData[] switch_statement_entries;
        public LoopStatementData[] loop_statement_entries;
        public GotoStatementData[] goto_statement_entries;
    }

    /// <summary>
    /// Besides the label's own offset pair, it carries a second start and end pair for its scope.
    /// </summary>
    internal struct LabelData {
        public string label_string;
        public string label_file;
        public int start_offset;
        public int end_offset;
        public int scope_start_offset;
        public int scope_end_offset;
    }

    internal struct StructDataLocal {
        public string struct_string;
        public string doc_string;
        public bool doc_string_is_internal;
        public string struct_file;
        public int struct_keyword_start_offset;
        public int struct_keyword_end_offset;
        public int identifier_start_offset;
        public int identifier_end_offset;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
        /// <summary>
        /// Members have no file field of their own; only the enclosing struct records struct_file.
        /// </summary>
        public StructMemberDataLocal[] struct_members;
    }

    internal struct StructMemberDataLocal {
        public string member_string;
        public string doc_string;
        public bool doc_string_is_internal;
        public int identifier_start_offset;
        public int identifier_end_offset;
        public string data_type;
        public int data_type_string_capacity;
        public int[] array_dimension;
    }

    internal struct EnumDataLocal {
        public string enum_string;
        public string doc_string;
        public bool doc_string_is_internal;
        public string enum_file;
        public int enum_keyword_start_offset;
        public int enum_keyword_end_offset;
        public int identifier_start_offset;
        public int identifier_end_offset;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
        public EnumEnumeratorDataLocal[] enumerators;
    }

    internal struct EnumEnumeratorDataLocal {
        public string enumerator_string;
        public string doc_string;
        public bool doc_string_is_internal;
        public int identifier_start_offset;
        public int identifier_end_offset;
        /// <summary>
        /// Held as a long, so enumerator values beyond the int range still fit.
        /// </summary>
        public long enumerator_value;
    }

    /// <summary>
    /// Unlike the other symbol records, a variable has no doc_string_is_internal flag.
    /// </summary>
    internal struct VariableData {
        public string variable_string;
        public string doc_string;
        public string variable_file;
        public int identifier_start_offset;
        public int identifier_end_offset;
        public string data_type;
        public int string_capacity;
        public int[] array_dimension;
        public int scope_type;
        public int scope_start_offset;
        public int scope_end_offset;
    }

    internal struct PropertyDataLocal {
        public string property_string;
        public string doc_string;
        public string return_doc_string;
        public bool doc_string_is_internal;
        public string property_file;
        public int property_keyword_start_offset;
        public int property_keyword_end_offset;
        public int identifier_start_offset;
        public int identifier_end_offset;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
        public string data_type;
        /// <summary>
        /// Four offset pairs follow, in this order: the get keyword, the get's end keyword, the set
        /// keyword and the set's end keyword.
        /// </summary>
        public int get_keyword_start_offset;
        public int get_keyword_end_offset;
        public int get_end_keyword_start_offset;
        public int get_end_keyword_end_offset;
        public int set_keyword_start_offset;
        public int set_keyword_end_offset;
        public int set_end_keyword_start_offset;
        public int set_end_keyword_end_offset;
    }

    internal struct FunctionDataLocal {
        public string function_string;
        public string doc_string;
        public string return_doc_string;
        public bool doc_string_is_internal;
        public string function_file;
        public int function_keyword_start_offset;
        public int function_keyword_end_offset;
        public int identifier_start_offset;
        public int identifier_end_offset;
        /// <summary>
        /// Local parameters are kept only as ints, while FunctionDataGlobal keeps full
        /// FunctionParameterDataGlobal records with names, types and a ref flag.
        /// </summary>
        public int[] function_parameter_entries;
        public string return_type;
        /// <summary>
        /// A single offset rather than a start and end pair; switch and loop records carry the same
        /// kind of field.
        /// </summary>
        public int newline_offset;
        public ReturnStatementData[] return_statement_entries;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
    }

    internal struct BuildResultData {
        public string result_file;
        public int result_start_offset;
        public int result_end_offset;
        /// <summary>
        /// True for an error; a bool can mark a result only as an error or not, and result_message
        /// holds its text.
        /// </summary>
        public bool result_is_error;
        public string result_message;
    }

    internal struct ReturnStatementData {
        public string statement_file;
        public int statement_start_offset;
        public int statement_end_offset;
    }

    internal struct IfElseStatementData {
        public string statement_file;
        /// <summary>
        /// One start and end pair per branch; the end keyword pair is stored once for the whole
        /// statement, not per branch.
        /// </summary>
        public IfElseSubStatementData[] sub_statements;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
    }

    internal struct IfElseSubStatementData {
        public int sub_statement_start_offset;
        public int sub_statement_end_offset;
    }

    internal struct SwitchStatementData {
        public string statement_file;
        public int switch_keyword_start_offset;
        public int switch_keyword_end_offset;
        public int newline_offset;
        /// <summary>
        /// One start and end pair per case; the switch keyword and end keyword pairs sit on the
        /// switch record itself.
        /// </summary>
        public SwitchCaseData[] case_entries;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
    }

    internal struct SwitchCaseData {
        public int case_start_offset;
        public int case_end_offset;
    }

    internal struct LoopStatementData {
        public string statement_file;
        public int loop_keyword_start_offset;
        public int loop_keyword_end_offset;
        public int newline_offset;
        /// <summary>
        /// Breaks and continues share one array with the same offset-only layout, so an entry alone
        /// cannot tell a break from a continue.
        /// </summary>
        public BreakContinueData[] break_and_continue_entries;
        public int end_keyword_start_offset;
        public int end_keyword_end_offset;
    }

    internal struct BreakContinueData {
        public int entry_start_offset;
        public int entry_end_offset;
    }

    internal struct GotoStatementData {
        public string statement_file;
        public int goto_keyword_start_offset;
        public int goto_keyword_end_offset;
        /// <summary>
        /// The goto's target label name gets its own offset pair, apart from the goto keyword pair.
        /// </summary>
        public int label_start_offset;
        public int label_end_offset;
    }

    /// <summary>
    /// The compiler's built-in global symbols, as read from its packed global block.
    /// </summary>
    internal class CompilerDataGlobal {
        /// <summary>
        /// Has only these four arrays: no variables, labels, statements, build results or program
        /// keyword offsets.
        /// </summary>
        public StructDataGlobal[] struct_entries;
        public EnumDataGlobal[] enum_entries;
        public PropertyDataGlobal[] property_entries;
        public FunctionDataGlobal[] function_entries;
    }

    internal struct StructDataGlobal {
        /// <summary>
        /// Global records name the symbol in identifier and store no offsets, so they cannot be
        /// placed within a file the way local records are.
        /// </summary>
        public string identifier;
        public string doc_string;
        public bool doc_string_is_internal;
        public string struct_file;
        public StructMemberDataGlobal[] struct_members;
    }

    internal struct StructMemberDataGlobal {
        public string identifier;
        public string doc_string;
        public bool doc_string_is_internal;
        public string data_type;
        public int data_type_string_capacity;
        /// <summary>
        /// num_array_dimensions returns this array's Length, so the array must be set before that
        /// property is read; while it is null, reading the property throws NullReferenceException.
        /// </summary>
        public int[] array_dimension;

        // Global members are described by their number of dimensions.
        public int num_array_dimensions => array_dimension.Length;
    }

    internal struct EnumDataGlobal {
        public string identifier;
        public string doc_string;
        public bool doc_string_is_internal;
        public string enum_file;
        public EnumEnumeratorDataGlobal[] enumerators;
    }

    internal struct EnumEnumeratorDataGlobal {
        public string identifier;
        public string doc_string;
        public bool doc_string_is_internal;
        public long enumerator_value;
    }

    internal struct PropertyDataGlobal {
        public string identifier;
        public string doc_string;
        public string return_doc_string;
        public bool doc_string_is_internal;
        public string property_file;
        public string data_type;
        /// <summary>
        /// Only global properties can carry index parameters; PropertyDataLocal has no such field.
        /// </summary>
        public PropertyIndexDataGlobal[] indices;
    }

    internal struct PropertyIndexDataGlobal {
        public string identifier;
        public string doc_string;
        public string data_type;
    }

    internal struct FunctionDataGlobal {
        public string identifier;
        public string doc_string;
        public string return_doc_string;
        public bool doc_string_is_internal;
        public string function_file;
        public string return_type;
        public FunctionParameterDataGlobal[] function_parameter_entries;
    }

    internal struct FunctionParameterDataGlobal {
        public string identifier;
        public string doc_string;
        public string data_type;
        public int[] array_dimension;
        /// <summary>
        /// Marks a ref parameter; the other fields give the parameter's name, documentation, type
        /// and array dimensions.
        /// </summary>
        public bool parameter_is_ref;
    }
}
