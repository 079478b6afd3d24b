/*
 * Turns controller variable names into typed Variable objects. Native compiler calls parse each
 * name into a pointer descriptor. The descriptor's pointer kind and type cast are then looked up
 * in two static tables, filled once by the static constructor: one gives the variable context and
 * the other the value type. getVariableFromVarInfo picks a factory by pointer kind or context, and
 * each factory builds a TypedVariable whose get and set delegates read or write the value through
 * native pointer calls, as a double or a string. Other helpers parse many names in one
 * semicolon-joined call, report value sizes, list define names from a file and build status signal
 * records.
 */
namespace Garvaren.A3200.Variables
{
    #region Using Directives


    using System;
    using System.Collections.Generic;
    using Garvaren.A3200.DataCollection;
    using Garvaren.A3200.Exceptions;
    using Garvaren.A3200.Properties;
    using Garvaren.A3200.SystemDLLWrapper;

    #endregion

    /// <summary>
    /// All members are static and share the two lookup tables, so every path that builds a variable
    /// depends on the static constructor having filled them first.
    /// </summary>
    internal static class CoreVariableHelper
    {
        #region Static Fields

        /// <summary>
        /// Keyed by pointer kind plus type cast. Non-fieldbus kinds appear only with TypeCast.None.
        /// Each of the 18 fieldbus kinds appears with the 21 numeric casts and never with None, so
        /// a fieldbus descriptor parsed with None finds no entry and the builders return null.
        /// </summary>
        private static readonly Dictionary<VariableKindDescriptor, VariableType> typeMappings = new Dictionary<VariableKindDescriptor, VariableType>();

        /// <summary>
        /// Maps each of the 30 pointer kinds registered in the static constructor to its context. A
        /// kind absent here makes every builder in this class return null and makes
        /// GetContextFromPtrType throw.
        /// </summary>
        private static readonly Dictionary<PtrType, VariableContext> contextMappings = new Dictionary<PtrType, VariableContext>();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Runs once, before first use. Dictionary.Add throws on a repeated key, so a duplicate
        /// entry here makes type initialisation fail and every later use of the class throws
        /// TypeInitializationException. A kind added to one table needs a matching entry in the
        /// other, because the builders check both.
        /// </summary>
        static CoreVariableHelper()
        {
            // Variable Types
            typeMappings.Add(new VariableKindDescriptor(PtrType.DBL_GLOBAL_VAR, SystemDLLWrapper.TypeCast.None),         VariableType.Double);
            typeMappings.Add(new VariableKindDescriptor(PtrType.STR_GLOBAL_VAR, SystemDLLWrapper.TypeCast.None),         VariableType.String);
            typeMappings.Add(new VariableKindDescriptor(PtrType.DBL_PROGRAM_VAR, SystemDLLWrapper.TypeCast.None),        VariableType.Double);
            typeMappings.Add(new VariableKindDescriptor(PtrType.DBL_CSPARM_VAR, SystemDLLWrapper.TypeCast.None),         VariableType.Double);
            typeMappings.Add(new VariableKindDescriptor(PtrType.DBL_TASK_VAR, SystemDLLWrapper.TypeCast.None),           VariableType.Double);
            typeMappings.Add(new VariableKindDescriptor(PtrType.STR_TASK_VAR, SystemDLLWrapper.TypeCast.None),           VariableType.String);
            typeMappings.Add(new VariableKindDescriptor(PtrType.DBL_TASK_INFO_VAR, SystemDLLWrapper.TypeCast.None),      VariableType.Double);
            typeMappings.Add(new VariableKindDescriptor(PtrType.DBL_TASK_RETURN_VAR, SystemDLLWrapper.TypeCast.None),    VariableType.Double);
            // Virtual binary inputs and outputs share one value type; only their context, set
            // below, tells them apart. The same holds for the two register kinds.
            typeMappings.Add(new VariableKindDescriptor(PtrType.BYTE_BI_VIO, SystemDLLWrapper.TypeCast.None),             VariableType.VirtualBinaryIO);
            typeMappings.Add(new VariableKindDescriptor(PtrType.BYTE_BO_VIO, SystemDLLWrapper.TypeCast.None),             VariableType.VirtualBinaryIO);
            typeMappings.Add(new VariableKindDescriptor(PtrType.WORD_RI_VIO, SystemDLLWrapper.TypeCast.None),             VariableType.VirtualRegisterIO);
            typeMappings.Add(new VariableKindDescriptor(PtrType.WORD_RO_VIO, SystemDLLWrapper.TypeCast.None),             VariableType.VirtualRegisterIO);

            // Each call adds 21 keys for one kind, one per numeric cast, each typed through
            // TypeCast2VariableType; the 18 calls add 378 entries.
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.DriveModbusMasterInputBits);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.DriveModbusMasterInputWords);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.DriveModbusMasterOutputBits);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.DriveModbusMasterOutputBitsStatus);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.DriveModbusMasterOutputWords);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.DriveModbusMasterOutputWordsStatus);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.FieldbusInput);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.FieldbusOutput);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusMasterInputBits);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusMasterInputWords);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusMasterOutputBits);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusMasterOutputBitsStatus);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusMasterOutputWords);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusMasterOutputWordsStatus);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusSlaveInputBits);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusSlaveInputWords);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusSlaveOutputBits);
            populateTypeMappingsForPtrTypeAllNumericTypeCasts(typeMappings, PtrType.ModbusSlaveOutputWords);

            // Contexts
            contextMappings.Add(PtrType.DBL_GLOBAL_VAR, VariableContext.Global);
            contextMappings.Add(PtrType.STR_GLOBAL_VAR, VariableContext.Global);
            contextMappings.Add(PtrType.DBL_PROGRAM_VAR, VariableContext.Program);
            contextMappings.Add(PtrType.DBL_CSPARM_VAR, VariableContext.Stack);
            contextMappings.Add(PtrType.DBL_TASK_VAR, VariableContext.Task);
            contextMappings.Add(PtrType.STR_TASK_VAR, VariableContext.Task);
            contextMappings.Add(PtrType.DBL_TASK_INFO_VAR, VariableContext.TaskInfo);
            contextMappings.Add(PtrType.DBL_TASK_RETURN_VAR, VariableContext.TaskReturn);
            contextMappings.Add(PtrType.BYTE_BI_VIO, VariableContext.VirtualBinaryInput);
            contextMappings.Add(PtrType.BYTE_BO_VIO, VariableContext.VirtualBinaryOutput);
            contextMappings.Add(PtrType.WORD_RI_VIO, VariableContext.VirtualRegisterInput);
            contextMappings.Add(PtrType.WORD_RO_VIO, VariableContext.VirtualRegisterOutput);
            contextMappings.Add(PtrType.DriveModbusMasterInputBits, VariableContext.DriveModbusMasterInputBit);
            contextMappings.Add(PtrType.DriveModbusMasterInputWords, VariableContext.DriveModbusMasterInputWord);
            contextMappings.Add(PtrType.DriveModbusMasterOutputBits, VariableContext.DriveModbusMasterOutputBit);
            contextMappings.Add(PtrType.DriveModbusMasterOutputBitsStatus, VariableContext.DriveModbusMasterOutputBitStatus);
            contextMappings.Add(PtrType.DriveModbusMasterOutputWords, VariableContext.DriveModbusMasterOutputWord);
            contextMappings.Add(PtrType.DriveModbusMasterOutputWordsStatus, VariableContext.DriveModbusMasterOutputWordStatus);
            contextMappings.Add(PtrType.FieldbusInput, VariableContext.FieldbusInput);
            contextMappings.Add(PtrType.FieldbusOutput, VariableContext.FieldbusOutput);
            contextMappings.Add(PtrType.ModbusMasterInputBits, VariableContext.ModbusMasterInputBit);
            contextMappings.Add(PtrType.ModbusMasterInputWords, VariableContext.ModbusMasterInputWord);
            contextMappings.Add(PtrType.ModbusMasterOutputBits, VariableContext.ModbusMasterOutputBit);
            contextMappings.Add(PtrType.ModbusMasterOutputBitsStatus, VariableContext.ModbusMasterOutputBitStatus);
            contextMappings.Add(PtrType.ModbusMasterOutputWords, VariableContext.ModbusMasterOutputWord);
            contextMappings.Add(PtrType.ModbusMasterOutputWordsStatus, VariableContext.ModbusMasterOutputWordStatus);
            contextMappings.Add(PtrType.ModbusSlaveInputBits, VariableContext.ModbusSlaveInputBit);
            contextMappings.Add(PtrType.ModbusSlaveInputWords, VariableContext.ModbusSlaveInputWord);
            contextMappings.Add(PtrType.ModbusSlaveOutputBits, VariableContext.ModbusSlaveOutputBit);
            contextMappings.Add(PtrType.ModbusSlaveOutputWords, VariableContext.ModbusSlaveOutputWord);
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Composite key for typeMappings. Both fields are readonly and set only in the
        /// constructor, so a key's hash never changes while it sits in the dictionary.
        /// </summary>
        private class VariableKindDescriptor
        {
            #region Constructors and Destructors

            public VariableKindDescriptor(PtrType ptrType, TypeCast typeCast)
            {
                this.ptrType = ptrType;
                this.typeCast = typeCast;
            }

            #endregion

            #region Properties

            public PtrType PtrType
            {
                get
                {
                    return this.ptrType;
                }
            }

            public TypeCast TypeCast
            {
                get
                {
                    return this.typeCast;
                }
            }

            #endregion

            /// <summary>
            /// Adds the two enum hash codes as a long so the sum cannot overflow an int, then
            /// hashes the long. The sum is symmetric: codes 3 and 5 give 8 just as 5 and 3 do, so
            /// such pairs share a bucket and Equals separates them.
            /// </summary>
            public override int GetHashCode()
            {
                long hash = PtrType.GetHashCode() + TypeCast.GetHashCode();
                return hash.GetHashCode();
            }

            /// <summary>
            /// Two keys are equal only when both pointer kind and cast match; null or an object of
            /// another type compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                VariableKindDescriptor objvkd = obj as VariableKindDescriptor;
                if (objvkd == null)
                {
                    return false;
                }
                return PtrType == objvkd.PtrType && TypeCast == objvkd.TypeCast;
            }

            #region Fields

            private readonly PtrType ptrType;

            private readonly TypeCast typeCast;

            #endregion
        }

        #endregion

        #region Constants

        private const int TaskInfoCount = 2;

        private const int TaskReturnCount = 1;

        #endregion

        #region Static Fields

        // If null, this value is defined by the MarshalAs(SizeConst=?) attribute on the _PTR_DATA.arrayDimension member.
        private static int? ArraySubscriptCount = null;

        #endregion

        #region Methods

        /// <summary>
        /// Builds an empty pointer descriptor whose arrayDimension array already has the fixed
        /// length declared for marshaling. That length is read by reflection on the first call.
        /// GetField finds only a public field named arrayDimension, and the [0] index requires the
        /// MarshalAs attribute to be present; without either, this call throws.
        /// </summary>
        public static Garvaren.A3200.SystemDLLWrapper._PTR_DATA InstantiateCoreInfoStruct()
        {
            Garvaren.A3200.SystemDLLWrapper._PTR_DATA coreData = new Garvaren.A3200.SystemDLLWrapper._PTR_DATA();
            if (!CoreVariableHelper.ArraySubscriptCount.HasValue)
            {
                System.Runtime.InteropServices.MarshalAsAttribute arraySubscriptAttribute =
                    (System.Runtime.InteropServices.MarshalAsAttribute)typeof(Garvaren.A3200.SystemDLLWrapper._PTR_DATA).GetField("arrayDimension").GetCustomAttributes(typeof(System.Runtime.InteropServices.MarshalAsAttribute), false)[0];
                // Cached in the static field, so later calls skip reflection and reuse the count.
                CoreVariableHelper.ArraySubscriptCount = (int?)arraySubscriptAttribute.SizeConst;
            }
            // Elements start as defaults and are filled when the descriptor is parsed. The
            // builders read arrayDimension[0].dwValue, and for connection contexts also [1], so
            // those need a declared size of at least 2.
            coreData.arrayDimension = new Garvaren.A3200.SystemDLLWrapper._ArrayIndexPtr[CoreVariableHelper.ArraySubscriptCount.Value];
            return coreData;
        }

        /// <summary>
        /// Resolves a name to a variable only if its parsed context and type both equal the
        /// requested ones; otherwise it returns null. For example, asking for Global and Double
        /// with a name that parses to STR_GLOBAL_VAR finds type String and returns null. A null c
        /// or name throws ArgumentNullException before parsing.
        /// </summary>
        public static Variable GetVariableFromNameLimitToContextType(Controller c, string name, VariableContext context, VariableType type, TaskId? task)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            Garvaren.A3200.SystemDLLWrapper._PTR_DATA varInfo;
            varInfo = GetVariableInfoForName(c, name);

            VariableContext varInfoContext;
            // An unknown pointer kind has no context and yields null before any native validity
            // check.
            if (false == CoreVariableHelper.contextMappings.TryGetValue((PtrType)varInfo.ptrType, out varInfoContext))
            {
                return null;
            }
            VariableType varInfoType;
            // The cast is part of the key, so a fieldbus kind with a cast outside the 21 numeric
            // ones is rejected here.
            if (false == CoreVariableHelper.typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)varInfo.ptrType, (SystemDLLWrapper.TypeCast)varInfo.typeCast), out varInfoType))
            {
                return null;
            }

            if (context != varInfoContext || type != varInfoType)
            {
                return null;
            }
            // The helper repeats both lookups, then applies task handling, the validity check and
            // factory dispatch.
            return getVariableFromVarInfo(c, name, varInfo, task);
        }

        /// <summary>
        /// Same path with no filtering. Any name that parses to a known kind and cast can become a
        /// variable; the result is null when lookup, validation or dispatch finds no match.
        /// </summary>
        public static Variable GetVariableFromName(Controller c, string name, TaskId? task)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            Garvaren.A3200.SystemDLLWrapper._PTR_DATA varInfo;
            varInfo = GetVariableInfoForName(c, name);

            return getVariableFromVarInfo(c, name, varInfo, task);
        }

        /// <summary>
        /// Parses all names in one native call, then builds each variable. Null results are
        /// dropped, so the array returned can be shorter than names and its positions need not line
        /// up with them. Argument checks happen inside GetVariableInfosForNames.
        /// </summary>
        public static Variable[] GetVariablesFromNames(Controller c, string[] names, TaskId? task)
        {
            Garvaren.A3200.SystemDLLWrapper._PTR_DATA[] varInfos;
            varInfos = GetVariableInfosForNames(c, names);
            List<Variable> vars = new List<Variable>();
            // varInfos has names.Length entries in the same order as names, so index i pairs each
            // descriptor with the name it was parsed from.
            for (int i = 0; i < varInfos.Length; i++)
            {
                Variable v = getVariableFromVarInfo(c, names[i], varInfos[i], task);
                if (v != null)
                {
                    vars.Add(v);
                }
            }
            return vars.ToArray();
        }

        /// <summary>
        /// Batch form of GetVariableFromNameLimitToContextType. Entries whose context or type
        /// differs from the request are skipped rather than returned as null, and the output is
        /// compacted in the same way.
        /// </summary>
        public static Variable[] GetVariablesFromNamesLimitToContextType(Controller c, string[] names, VariableContext context, VariableType type, TaskId? task)
        {
            Garvaren.A3200.SystemDLLWrapper._PTR_DATA[] varInfos;
            varInfos = GetVariableInfosForNames(c, names);
            List<Variable> vars = new List<Variable>();
            for (int i = 0; i < varInfos.Length; i++)
            {
                Garvaren.A3200.SystemDLLWrapper._PTR_DATA varInfo = varInfos[i];
                VariableContext varInfoContext;
                VariableType varInfoType;
                // The && chain short-circuits: the type lookup runs only for known kinds, and the
                // comparison runs only once both values are found.
                if (CoreVariableHelper.contextMappings.TryGetValue((PtrType)varInfo.ptrType, out varInfoContext)
                    && CoreVariableHelper.typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)varInfo.ptrType, (SystemDLLWrapper.TypeCast)varInfo.typeCast), out varInfoType)
                    && context == varInfoContext && type == varInfoType)
                {
                    Variable v = getVariableFromVarInfo(c, names[i], varInfo, task);
                    if (v != null)
                    {
                        vars.Add(v);
                    }
                }
            }
            return vars.ToArray();
        }

        /// <summary>
        /// Central dispatcher, and its order matters. Table lookups reject unknown kinds. Then the
        /// task index is stamped into the descriptor. Then program and stack variables of an
        /// associated program come from the task's program collection. Then the controller
        /// validates the pointer, and only then is a factory chosen. DBL_PROGRAM_VAR and
        /// DBL_CSPARM_VAR have no factory branch, so they produce a variable only through the
        /// associated-program path.
        /// </summary>
        private static Variable getVariableFromVarInfo(Controller c, string name, Garvaren.A3200.SystemDLLWrapper._PTR_DATA varInfo, TaskId? task)
        {
            VariableContext context;
            if (false == contextMappings.TryGetValue((PtrType)varInfo.ptrType, out context))
            {
                return null;
            }
            VariableType type;
            if (false == typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)varInfo.ptrType, (TypeCast)varInfo.typeCast), out type))
            {
                return null;
            }

            PtrType thePtrType = (PtrType)varInfo.ptrType;
            if (task.HasValue)
            {
                // The TaskId is stored as a byte in the descriptor's task slot. This must happen
                // before aerPtrIsValid and before any factory runs, because both use the
                // descriptor and the numeric and string builders copy taskIndex into the variable.
                varInfo.taskIndex = (byte)task.Value;
            }
            if (task.HasValue)
            {
                // Program and stack variables are taken from the program associated with the given
                // task. An InvalidOperationException from that lookup becomes null. With no
                // associated program, control continues to the native validity check.
                if (thePtrType == PtrType.DBL_PROGRAM_VAR || thePtrType == PtrType.DBL_CSPARM_VAR)
                {
                    if (c.Tasks.AllTasks[(int)task.Value].Program.Associated)
                    {
                        try
                        {
                            return c.Variables.Tasks[(int)task.Value].Program[name];
                        }
                        catch (System.InvalidOperationException)
                        {
                            return null;
                        }
                    }
                }
            }
            bool ptrIsValid = true;
            // The controller reports through ptrIsValid whether the descriptor refers to an
            // existing variable; false gives null and no factory runs.
            ExceptionResolver.ResolveThrow(c, Wrapper.aerPtrIsValid(c.Handle.Value, ref varInfo, ref ptrIsValid));
            if (false == ptrIsValid)
            {
                return null;
            }

            // The four task kinds are built only when a task is given. Without one, these branches
            // are skipped, no later branch matches them, and the method ends in null.
            if (task.HasValue && thePtrType == PtrType.DBL_TASK_VAR)
            {
                return CreateTaskDouble(c, name, varInfo);
            }
            if (task.HasValue && thePtrType == PtrType.STR_TASK_VAR)
            {
                return CreateTaskString(c, name, varInfo);
            }
            if (task.HasValue && thePtrType == PtrType.DBL_TASK_INFO_VAR)
            {
                return CreateTaskInfoDouble(c, name, varInfo);
            }
            if (task.HasValue && thePtrType == PtrType.DBL_TASK_RETURN_VAR)
            {
                return CreateTaskReturnDouble(c, name, varInfo);
            }
            // Fieldbus variables are recognised by context rather than pointer kind. That covers
            // all 18 fieldbus kinds in one branch, ahead of the virtual I/O and global checks.
            if (Array.Exists(GetFieldbusContexts(), vc => vc == context))
            {
                return CreateFieldbusVariable(c, name, varInfo);
            }
            if (thePtrType == PtrType.BYTE_BI_VIO)
            {
                return CreateVirtualBinaryInput(c, name, varInfo);
            }
            if (thePtrType == PtrType.BYTE_BO_VIO)
            {
                return CreateVirtualBinaryOutput(c, name, varInfo);
            }
            if (thePtrType == PtrType.WORD_RI_VIO)
            {
                return CreateVirtualRegisterInput(c, name, varInfo);
            }
            if (thePtrType == PtrType.WORD_RO_VIO)
            {
                return CreateVirtualRegisterOutput(c, name, varInfo);
            }
            if (thePtrType == PtrType.DBL_GLOBAL_VAR)
            {
                return CreateGlobalDouble(c, name, varInfo);
            }
            if (thePtrType == PtrType.STR_GLOBAL_VAR)
            {
                return CreateGlobalString(c, name, varInfo);
            }
            // Reached by known kinds with no branch above, such as program or stack variables not
            // served by the associated-program path, or task kinds without a task.
            return null;

        }

        /// <summary>
        /// Parses one name into a fresh descriptor using the controller's compiler handle. The lock
        /// serialises use of that shared handle, and the native return code is passed to
        /// ExceptionResolver.ResolveThrow.
        /// </summary>
        public static Garvaren.A3200.SystemDLLWrapper._PTR_DATA GetVariableInfoForName(Controller c, string name)
        {
            Garvaren.A3200.SystemDLLWrapper._PTR_DATA varInfo = new Garvaren.A3200.SystemDLLWrapper._PTR_DATA();
            lock (c.Variables.CompilerHandle)
            {
                ExceptionResolver.ResolveThrow(Wrapper.AerCompilerParseVariableInfo(c.Variables.CompilerHandle.Value, name, ref varInfo));
            }
            return varInfo;
        }

        /// <summary>
        /// Parses many names in one native call by joining them with ';'. A name containing ';'
        /// would split into two, so it is rejected with ArgumentException before any native work.
        /// For {"$a", "$b"} the joined string is "$a;$b", and the native side fills a two-entry
        /// array whose entry i matches names[i].
        /// </summary>
        public static Garvaren.A3200.SystemDLLWrapper._PTR_DATA[] GetVariableInfosForNames(Controller c, string[] names)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            if (names == null)
            {
                throw new ArgumentNullException("names");
            }
            foreach (string name in names)
            {
                if (name.Contains(";"))
                {
                    throw new System.ArgumentException(string.Format(Resources.InvalidVariableName, name));
                }
            }

            // Preallocated to names.Length; the native call writes one descriptor per name into
            // it, in order.
            Garvaren.A3200.SystemDLLWrapper._PTR_DATA[] varInfo = new Garvaren.A3200.SystemDLLWrapper._PTR_DATA[names.Length];

            string joinedNames = string.Join(";", names);

            // Locks the same object as GetVariableInfoForName and GetDefineNamesFromFile, so
            // single, batch and define parses on one controller do not overlap.
            lock (c.Variables.CompilerHandle)
            {
                ExceptionResolver.ResolveThrow(Wrapper.AerCompilerParseVariablesInfo(c.Variables.CompilerHandle.Value, joinedNames, varInfo, names.Length));
            }

            return varInfo;
        }

        /// <summary>
        /// Gives a name exactly requiredDollarSignCount leading dollar signs when it has that many
        /// or fewer. "abc" with 2 gives "$$abc". "$x" with 3 trims to length 1 and pads to 4,
        /// giving "$$$x". PadLeft never shortens, so "$$$x" with 1 comes back unchanged with three
        /// signs.
        /// </summary>
        public static string PrependDollarSigns(string varName, int requiredDollarSignCount)
        {
            int nameSize = varName.TrimStart(new char[] { '$' }).Length;
            return varName.PadLeft(nameSize + requiredDollarSignCount, '$');
        }

        /// <summary>
        /// Byte width of one value of each type, such as 8 for Double and LReal, 2 for
        /// VirtualRegisterIO and 1 for Bit. An enum value without a case throws ArgumentException
        /// naming the enum and the value.
        /// </summary>
        public static int GetSizeForVariableType(VariableType type)
        {
            switch (type)
            {
                case VariableType.Bit:
                    return 1;
                case VariableType.Bool:
                    return 1;
                case VariableType.Byte:
                    return 1;
                case VariableType.DInt:
                    return 4;
                case VariableType.Double:
                    return 8;
                case VariableType.DWord:
                    return 4;
                case VariableType.Int:
                    return 2;
                case VariableType.Int16:
                    return 2;
                case VariableType.Int32:
                    return 4;
                case VariableType.Int8:
                    return 1;
                case VariableType.LReal:
                    return 8;
                case VariableType.Real:
                    return 4;
                case VariableType.Single:
                    return 4;
                case VariableType.SInt:
                    return 1;
                case VariableType.String:
                    return 0; // This should not be used for strings
                case VariableType.UDInt:
                    return 4;
                case VariableType.UInt:
                    return 2;
                case VariableType.UInt16:
                    return 2;
                case VariableType.UInt32:
                    return 4;
                case VariableType.UInt8:
                    return 1;
                case VariableType.USInt:
                    return 1;
                case VariableType.VirtualBinaryIO:
                    return 1;
                case VariableType.VirtualRegisterIO:
                    return 2;
                case VariableType.Word:
                    return 2;
                default:
                    throw new System.ArgumentException(string.Format(Resources.UnknownValueOfEnumeration, typeof(VariableType).Name, type));
            }
        }


        #endregion

        #region Private/Internal Methods

        /// <summary>
        /// Registers one key per numeric cast for the given kind. TypeCast.None is not in the list,
        /// and TypeCast2VariableType would throw for it.
        /// </summary>
        private static void populateTypeMappingsForPtrTypeAllNumericTypeCasts(Dictionary<VariableKindDescriptor, VariableType> typeMappings, PtrType ptrType)
        {
            foreach (TypeCast allNumericTypeCast in new TypeCast[]
            {
                TypeCast.Bit, TypeCast.Bool, TypeCast.Byte, TypeCast.DInt, TypeCast.Double, TypeCast.DWord, TypeCast.Int, TypeCast.Int16, TypeCast.Int32, TypeCast.Int8, TypeCast.LReal, TypeCast.Real, TypeCast.Single, TypeCast.SInt, TypeCast.UDInt, TypeCast.UInt, TypeCast.UInt16, TypeCast.UInt32, TypeCast.UInt8, TypeCast.USInt, TypeCast.Word
            })
            {
                // Add throws if the same kind is populated twice, which during the static
                // constructor fails type initialisation.
                typeMappings.Add(new VariableKindDescriptor(ptrType, allNumericTypeCast), CoreVariableHelper.TypeCast2VariableType(allNumericTypeCast));
            }
        }

        /// <summary>
        /// Converts between same-named members one to one. Any other cast, TypeCast.None included,
        /// throws ArgumentException.
        /// </summary>
        public static VariableType TypeCast2VariableType(TypeCast typeCast)
        {
            switch (typeCast)
            {
                case TypeCast.Bit:
                    return VariableType.Bit;
                case TypeCast.Bool:
                    return VariableType.Bool;
                case TypeCast.Byte:
                    return VariableType.Byte;
                case TypeCast.DInt:
                    return VariableType.DInt;
                case TypeCast.Double:
                    return VariableType.Double;
                case TypeCast.DWord:
                    return VariableType.DWord;
                case TypeCast.Int:
                    return VariableType.Int;
                case TypeCast.Int16:
                    return VariableType.Int16;
                case TypeCast.Int32:
                    return VariableType.Int32;
                case TypeCast.Int8:
                    return VariableType.Int8;
                case TypeCast.LReal:
                    return VariableType.LReal;
                case TypeCast.Real:
                    return VariableType.Real;
                case TypeCast.Single:
                    return VariableType.Single;
                case TypeCast.SInt:
                    return VariableType.SInt;
                case TypeCast.UDInt:
                    return VariableType.UDInt;
                case TypeCast.UInt:
                    return VariableType.UInt;
                case TypeCast.UInt16:
                    return VariableType.UInt16;
                case TypeCast.UInt32:
                    return VariableType.UInt32;
                case TypeCast.UInt8:
                    return VariableType.UInt8;
                case TypeCast.USInt:
                    return VariableType.USInt;
                case TypeCast.Word:
                    return VariableType.Word;
                default:
                    throw new System.ArgumentException(string.Format(Resources.UnknownValueOfEnumeration, typeof(TypeCast).Name, typeCast));
            }
        }

        /// <summary>
        /// The public Create factories are thin wrappers. Global, task, task-info and task-return
        /// doubles and virtual binary I/O use createNonFieldbusNumericVariable; strings use
        /// createStringVariable; virtual registers use createVirtualRegisterIO. Each returns null
        /// when the descriptor's kind and cast are not in the tables.
        /// </summary>
        public static TypedVariable<double> CreateGlobalDouble(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createNonFieldbusNumericVariable<double>(c, name, coreData);
        }

        public static TypedVariable<string> CreateGlobalString(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createStringVariable(c, name, coreData);
        }

        public static TypedVariable<double> CreateTaskDouble(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createNonFieldbusNumericVariable<double>(c, name, coreData);
        }

        public static TypedVariable<string> CreateTaskString(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createStringVariable(c, name, coreData);
        }

        public static TypedVariable<double> CreateTaskInfoDouble(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createNonFieldbusNumericVariable<double>(c, name, coreData);
        }

        public static TypedVariable<double> CreateTaskReturnDouble(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createNonFieldbusNumericVariable<double>(c, name, coreData);
        }

        /// <summary>
        /// Virtual binary points are exposed as bool. A double read from the controller becomes
        /// true for any nonzero value, and a written true is sent as 1.0.
        /// </summary>
        public static TypedVariable<bool> CreateVirtualBinaryInput(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createNonFieldbusNumericVariable<bool>(c, name, coreData);
        }

        public static TypedVariable<bool> CreateVirtualBinaryOutput(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createNonFieldbusNumericVariable<bool>(c, name, coreData);
        }

        /// <summary>
        /// Register I/O stays a double; createVirtualRegisterIO returns the controller's value with
        /// no type conversion.
        /// </summary>
        public static TypedVariable<double> CreateVirtualRegisterInput(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createVirtualRegisterIO(c, name, coreData);
        }

        public static TypedVariable<double> CreateVirtualRegisterOutput(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            return createVirtualRegisterIO(c, name, coreData);
        }

        /// <summary>
        /// Chooses the CLR type from the descriptor's cast. The 2-byte casts Word, UInt16 and UInt
        /// map to int, and the 4-byte UInt32, UDInt and DWord map to long. Int8 and SInt map to
        /// short, and Int16 and Int also map to short. A cast not listed, such as None, gives null.
        /// </summary>
        public static Variable CreateFieldbusVariable(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            switch ((TypeCast)coreData.typeCast)
            {
                case TypeCast.Bit:
                case TypeCast.Bool:
                    return createFieldbusVariable<bool>(c, name, coreData);
                case TypeCast.UInt8:
                case TypeCast.USInt:
                case TypeCast.Byte:
                    return createFieldbusVariable<byte>(c, name, coreData);
                case TypeCast.Int16:
                case TypeCast.Int:
                case TypeCast.Int8:
                case TypeCast.SInt:
                    return createFieldbusVariable<short>(c, name, coreData);
                case TypeCast.Int32:
                case TypeCast.DInt:
                case TypeCast.Word:
                case TypeCast.UInt16:
                case TypeCast.UInt:
                    return createFieldbusVariable<int>(c, name, coreData);
                case TypeCast.UInt32:
                case TypeCast.UDInt:
                case TypeCast.DWord:
                    return createFieldbusVariable<long>(c, name, coreData);
                case TypeCast.Single:
                case TypeCast.Real:
                    return createFieldbusVariable<float>(c, name, coreData);
                case TypeCast.Double:
                case TypeCast.LReal:
                    return createFieldbusVariable<double>(c, name, coreData);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a fieldbus variable whose delegates move values as doubles. Reads go through
        /// Convert.ChangeType. For integral TType it rounds to the nearest even integer (2.5
        /// becomes 2, 3.5 becomes 4). It throws OverflowException when the double is out of range,
        /// such as 300.0 for byte.
        /// </summary>
        private static TypedVariable<TType> createFieldbusVariable<TType>(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData) where TType : IConvertible
        {
            VariableContext context;
            if (false == CoreVariableHelper.contextMappings.TryGetValue((PtrType)coreData.ptrType, out context))
            {
                return null;
            }
            VariableType type;
            if (false == CoreVariableHelper.typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)coreData.ptrType, (SystemDLLWrapper.TypeCast)coreData.typeCast), out type))
            {
                return null;
            }

            // The delegates read the descriptor from the variable at call time rather than
            // capturing coreData. They copy it to a local because a property cannot be passed by
            // ref to the native call.
            GetValueDelegate getDelegate = v =>
            {
                double coreValue = 0.0;
                SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrDblGetValue(v.Controller.Handle.Value, ref coreId, ref coreValue));
                return Convert.ChangeType(coreValue, typeof(TType));
            };
            SetValueDelegate setDelegate = (v, value) =>
            {
                double coreValue = Convert.ToDouble(value);
                SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrDblSetValue(v.Controller.Handle.Value, ref coreId, coreValue));
            };
            // Descriptors for the 14 contexts in GetHasConnectionContexts carry two indices, taken
            // from arrayDimension[0] and [1]. Modbus slave contexts carry one, in
            // arrayDimension[0], and the fourth constructor argument stays 0.
            int bitIndex = 0;
            int numIndex = 0;
            if (Array.Exists(GetHasConnectionContexts(), vc => vc == context))
            {
                bitIndex = (int)coreData.arrayDimension[0].dwValue;
                // If arrayDimension[0].dwValue is 3 and [1] is 7, the variable is built with 3 and
                // 7 as its fourth and fifth arguments.
                numIndex = (int)coreData.arrayDimension[1].dwValue;
            }
            else
            {
                numIndex = (int)coreData.arrayDimension[0].dwValue;
            }
            return new TypedVariable<TType>(c, type, context, bitIndex, numIndex, name, getDelegate, setDelegate, coreData);
        }

        /// <summary>
        /// The 18 fieldbus contexts, one for each pointer kind populated with numeric casts.
        /// getVariableFromVarInfo uses this list to route to CreateFieldbusVariable.
        /// </summary>
        public static VariableContext[] GetFieldbusContexts()
        {
            return new VariableContext[] {VariableContext.DriveModbusMasterInputBit,
                                          VariableContext.DriveModbusMasterInputWord,
                                          VariableContext.DriveModbusMasterOutputBit,
                                          VariableContext.DriveModbusMasterOutputBitStatus,
                                          VariableContext.DriveModbusMasterOutputWord,
                                          VariableContext.DriveModbusMasterOutputWordStatus,
                                          VariableContext.ModbusMasterInputBit,
                                          VariableContext.ModbusMasterInputWord,
                                          VariableContext.ModbusMasterOutputBit,
                                          VariableContext.ModbusMasterOutputBitStatus,
                                          VariableContext.ModbusMasterOutputWord,
                                          VariableContext.ModbusMasterOutputWordStatus,
                                          VariableContext.FieldbusInput,
                                          VariableContext.FieldbusOutput,
                                          VariableContext.ModbusSlaveInputBit,
                                          VariableContext.ModbusSlaveInputWord,
                                          VariableContext.ModbusSlaveOutputBit,
                                          VariableContext.ModbusSlaveOutputWord,
            };
        }

        /// <summary>
        /// The fieldbus contexts without the four Modbus slave ones. In createFieldbusVariable,
        /// these read two array indices from the descriptor instead of one.
        /// </summary>
        public static VariableContext[] GetHasConnectionContexts()
        {
            return new VariableContext[] {VariableContext.DriveModbusMasterInputBit,
                                          VariableContext.DriveModbusMasterInputWord,
                                          VariableContext.DriveModbusMasterOutputBit,
                                          VariableContext.DriveModbusMasterOutputBitStatus,
                                          VariableContext.DriveModbusMasterOutputWord,
                                          VariableContext.DriveModbusMasterOutputWordStatus,
                                          VariableContext.ModbusMasterInputBit,
                                          VariableContext.ModbusMasterInputWord,
                                          VariableContext.ModbusMasterOutputBit,
                                          VariableContext.ModbusMasterOutputBitStatus,
                                          VariableContext.ModbusMasterOutputWord,
                                          VariableContext.ModbusMasterOutputWordStatus,
                                          VariableContext.FieldbusInput,
                                          VariableContext.FieldbusOutput,
            };
        }

        /// <summary>
        /// Shared builder for double and bool variables outside the fieldbus. The fourth
        /// constructor argument is the descriptor's taskIndex, which getVariableFromVarInfo sets
        /// when a task is given; the fifth comes from arrayDimension[0].
        /// </summary>
        private static TypedVariable<TType> createNonFieldbusNumericVariable<TType>(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData) where TType : IConvertible
        {
            VariableContext context;
            if (false == CoreVariableHelper.contextMappings.TryGetValue((PtrType)coreData.ptrType, out context))
            {
                return null;
            }
            VariableType type;
            if (false == CoreVariableHelper.typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)coreData.ptrType, (SystemDLLWrapper.TypeCast)coreData.typeCast), out type))
            {
                return null;
            }

            // The same ChangeType rounding and overflow rules as the fieldbus builder apply to
            // each read.
            GetValueDelegate getDelegate = v =>
                {
                    double coreValue = 0.0;
                    SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                    ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrDblGetValue(v.Controller.Handle.Value, ref coreId, ref coreValue));
                    return Convert.ChangeType(coreValue, typeof(TType));
                };
            SetValueDelegate setDelegate = (v, value) =>
                {
                    double coreValue = Convert.ToDouble(value);
                    SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                    ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrDblSetValue(v.Controller.Handle.Value, ref coreId, coreValue));
                };
            return new TypedVariable<TType>(c, type, context, (int)coreData.taskIndex, (int)coreData.arrayDimension[0].dwValue, name, getDelegate, setDelegate, coreData);
        }

        /// <summary>
        /// Reads fill a StringBuilder sized to Global.StringVariableLength and pass that capacity
        /// to the native call as the buffer limit. Writes send value.ToString(), so a null value
        /// throws NullReferenceException before the native call.
        /// </summary>
        private static TypedVariable<string> createStringVariable(Controller c, string name, SystemDLLWrapper._PTR_DATA coreData)
        {
            VariableContext context;
            if (false == CoreVariableHelper.contextMappings.TryGetValue((PtrType)coreData.ptrType, out context))
            {
                return null;
            }
            VariableType type;
            if (false == CoreVariableHelper.typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)coreData.ptrType, (SystemDLLWrapper.TypeCast)coreData.typeCast), out type))
            {
                return null;
            }

            GetValueDelegate getDelegate = v =>
                {
                    System.Text.StringBuilder value = new System.Text.StringBuilder(Global.StringVariableLength);
                    SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                    ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrStrGetValueBuffer(v.Controller.Handle.Value, ref coreId, value, value.Capacity));
                    return value.ToString();
                };
            SetValueDelegate setDelegate = (v, value) =>
                {
                    SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                    ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrStrSetValue(v.Controller.Handle.Value, ref coreId, value.ToString()));
                };
            return new TypedVariable<string>(c, type, context, (int)coreData.taskIndex, (int)coreData.arrayDimension[0].dwValue, name, getDelegate, setDelegate, coreData);
        }

        /// <summary>
        /// Like the numeric builder, except the read returns the controller's double as is, with no
        /// ChangeType, and the fourth constructor argument is always 0 rather than the task index.
        /// </summary>
        private static TypedVariable<double> createVirtualRegisterIO(Controller c, string name, SystemDLLWrapper._PTR_DATA varInfo)
        {
            VariableContext context;
            if (false == CoreVariableHelper.contextMappings.TryGetValue((PtrType)varInfo.ptrType, out context))
            {
                return null;
            }
            VariableType type;
            if (false == CoreVariableHelper.typeMappings.TryGetValue(new VariableKindDescriptor((PtrType)varInfo.ptrType, (SystemDLLWrapper.TypeCast)varInfo.typeCast), out type))
            {
                return null;
            }

            GetValueDelegate getDelegate = v =>
                {
                    double value = 0.0;
                    SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                    ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrDblGetValue(v.Controller.Handle.Value, ref coreId, ref value));
                    return value;
                };
            SetValueDelegate setDelegate = (v, value) =>
                {
                    double currentValue = Convert.ToDouble(value);
                    SystemDLLWrapper._PTR_DATA coreId = v.CoreIdentifier;
                    ExceptionResolver.ResolveThrow(v.Controller, Wrapper.aerPtrDblSetValue(v.Controller.Handle.Value, ref coreId, currentValue));
                };
            return new TypedVariable<double>(c, type, context, 0, (int)varInfo.arrayDimension[0].dwValue, name, getDelegate, setDelegate, varInfo);
        }

        /// <summary>
        /// Asks the compiler for the define names auto-included from filePath, returned as one
        /// ';'-separated string. The buffer starts at 4096 characters, and the call repeats with
        /// double the capacity while the native side leaves loopable true: 4096, then 8192, then
        /// 16384. Only the last buffer is kept. The split count must equal nDefines, or an
        /// Exception reports both numbers.
        /// </summary>
        public static string[] GetDefineNamesFromFile(Controller c, string filePath)
        {
            System.Text.StringBuilder joinedDefines = null;
            int nDefines = 0;
            int capacity = 4096;
            bool loopable = true;
            do
            {
                joinedDefines = new System.Text.StringBuilder(capacity);
                lock (c.Variables.CompilerHandle)
                {
                    ExceptionResolver.ResolveThrow(Wrapper.AerCompilerGetAutoIncludeDefines(c.Variables.CompilerHandle.Value, filePath, joinedDefines, joinedDefines.Capacity, ref nDefines, ref loopable));
                }
                // Doubling happens after every call, including the last one, so after the loop
                // capacity holds an unused next size.
                capacity *= 2;
            } while (loopable);

            // RemoveEmptyEntries drops empty pieces left by leading, trailing or doubled
            // separators. An empty result string therefore gives zero names and passes only when
            // nDefines is 0.
            string[] defineNames = joinedDefines.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (defineNames.Length != nDefines)
            {
                throw new System.Exception(string.Format(Resources.UnexpectedNuberOfVariableNames, nDefines, defineNames.Length));
            }

            return defineNames;
        }

        /// <summary>
        /// Indexer lookup: a pointer kind not in contextMappings throws KeyNotFoundException,
        /// unlike the TryGetValue paths, which return null.
        /// </summary>
        public static VariableContext GetContextFromPtrType(SystemDLLWrapper.PtrType ptrType)
        {
            return CoreVariableHelper.contextMappings[ptrType];
        }

        /// <summary>
        /// Also an indexer lookup, so an unregistered pair such as a fieldbus kind with
        /// TypeCast.None throws KeyNotFoundException.
        /// </summary>
        public static VariableType GetTypeFromPtrTypeAndCast(SystemDLLWrapper.PtrType ptrType, SystemDLLWrapper.TypeCast typeCast)
        {
            return CoreVariableHelper.typeMappings[new VariableKindDescriptor(ptrType, typeCast)];
        }

        /// <summary>
        /// Builds data-collection signal records for the given variables with one native call.
        /// Names are joined with ';', and a name containing ';' is rejected; task ids go in a
        /// parallel array. The native call fills four more parallel arrays, and record i is
        /// assembled from entry i of each, so the order follows variables.
        /// </summary>
        public static StatusDataCollectionSignalRecord[] CreateVariableSignalRecords(Controller c, VariableDescriptor[] variables)
        {
            // An empty input returns an empty array without calling the controller.
            if (variables.Length == 0)
            {
                return new StatusDataCollectionSignalRecord[variables.Length];
            }

            string[] varName = new string[variables.Length];
            int[] taskId = new int[variables.Length];
            for (int i = 0; i < variables.Length; i++)
            {
                VariableDescriptor desc = variables[i];
                if (desc.name.Contains(";"))
                {
                    throw new System.ArgumentException(string.Format(Resources.InvalidVariableName, desc.name));
                }
                varName[i] = desc.name;
                // Each TaskId is stored as an int in the array handed to the native call.
                taskId[i] = (int)desc.taskId;
            }
            var itemcode = new short[variables.Length];
            var contextKey = new short[variables.Length];
            var optionalArgument = new int[variables.Length];
            var metadata = new SystemDLLWrapper._PTR_DATA[variables.Length];

            // The count passed is varName.Length. It equals the number of ';'-separated pieces
            // because no name may contain ';', as checked above.
            ExceptionResolver.ResolveThrow(c, Wrapper.AerStatusGetVariablesSignalData(c.Handle.Value, string.Join(";", varName), varName.Length, taskId, itemcode, contextKey, optionalArgument, metadata));

            StatusDataCollectionSignalRecord[] records = new StatusDataCollectionSignalRecord[variables.Length];
            // Assigning fields through records[i] relies on StatusDataCollectionSignalRecord being
            // a struct. Each element starts zeroed, and the loop sets its context, name, key, item
            // code, descriptor and optional argument.
            for (int i = 0; i < variables.Length; i++)
            {
                records[i].context = DataSignalContext.Variable;
                records[i].name = varName[i];
                records[i].contextKey = contextKey[i];
                records[i].itemCode = itemcode[i];
                records[i].metadata = metadata[i];
                records[i].optionalArgument = optionalArgument[i];
            }
            return records;
        }

        #endregion
    }
}
