/*
 * Exposes the double-valued variables of the program currently attached to one task as a named,
 * indexable collection. Every public accessor first calls updateCurrentProgramHandlePair. That
 * method compares the program header's file date with the cached one. When the date changes, it
 * disposes the old compiler handle, compiles the task's source file and rebuilds the list from the
 * compiler's variable table. Stack variables are built once in the constructor and appended after
 * the program variables on each rebuild. Each variable is read and written through native calls
 * keyed by its task and number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

using Garvaren.A3200.Information;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Variables;
using Garvaren.A3200.Properties;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Tasks
{
    internal class ProgramVariableCollection : INamedConstantCollection<TypedVariable<double>, string>
    {
        private readonly Controller controller;
        /// <summary>
        /// Pairs the date-derived ID of the compiled program with the native compiler handle opened
        /// for it, so the two are always replaced together.
        /// </summary>
        private class SourcePathCompilerHandlePair
        {
            private readonly int objectID;
            private readonly SystemDLLWrapper.CompilerHandle handle;
            public SourcePathCompilerHandlePair(int objectID, SystemDLLWrapper.CompilerHandle handle)
            {
                this.objectID = objectID;
                this.handle = handle;
            }
            public int ObjectID { get { return this.objectID; } }
            public SystemDLLWrapper.CompilerHandle Handle { get { return this.handle; } }
        }
        private Task task;
        /// <summary>
        /// Cached compiled program. It is null until the first successful compile, and it is reset
        /// to null whenever the task has no program name or no source file.
        /// </summary>
        private SourcePathCompilerHandlePair currentProgram;

        /// <summary>
        /// Rebuilt by populateProgramVariables: program variables in compiler order, followed by
        /// every stack variable.
        /// </summary>
        private readonly List<TypedVariable<double>> programVariables = new List<TypedVariable<double>>();
        /// <summary>
        /// Finds the owning task by casting the variable's ContextKey to an index into AllTasks,
        /// then reads through that task's controller handle; the native result code is passed to
        /// ExceptionResolver.ResolveThrow.
        /// </summary>
        private readonly GetValueDelegate getProgramValueDelegate = delegate(Variable v)
        {
            double retValue = 0;
            ExceptionResolver.ResolveThrow(v.Controller, SystemDLLWrapper.Wrapper.AerVarProgramGetDouble(v.Controller.Tasks.AllTasks[(int)v.ContextKey].TaskControllerHandle.Value, v.ContextKey, v.Number, ref retValue));
            return retValue;
        };

        private readonly SetValueDelegate setProgramValueDelegate = delegate(Variable v, object value)
        {
            double arg1 = Convert.ToDouble(value);
            ExceptionResolver.ResolveThrow(v.Controller, SystemDLLWrapper.Wrapper.AerVarProgramSetDouble(v.Controller.Tasks.AllTasks[(int)v.ContextKey].TaskControllerHandle.Value, v.ContextKey, v.Number, arg1));
        };

        /// <summary>
        /// Names for stack slots 32 and up; slot 32 + k takes entry k.
        /// </summary>
        private static readonly String[] StackVariableNames = { "$O", "$P", "$Q", "$R", "$L", "$I", "$J", "$K", "$stack40", "$stack41", "$stack42", "$stack43", "$stack44", "$stack45", "$stack46", "$stack47", "$stack48", "$stack49", "$stack50", "$stack51"};
        /// <summary>
        /// 32 axis-named slots plus the 20 fixed names, giving 52 stack variables.
        /// </summary>
        private static readonly int NumStackVariables = 32 + StackVariableNames.Length;
        /// <summary>
        /// Built once per collection and reused by every rebuild of programVariables.
        /// </summary>
        private readonly ReadOnlyCollection<TypedVariable<double>> stackVariables;

        /// <summary>
        /// Builds only the stack variables; no program is compiled until an accessor runs.
        /// </summary>
        internal ProgramVariableCollection(Controller controller, Task task )
        {
            this.controller = controller;
            this.task = task;
            GetValueDelegate getStackValueDelegate = delegate(Variable v)
            {
                double retValue = 0;
                ExceptionResolver.ResolveThrow(v.Controller, SystemDLLWrapper.Wrapper.AerVarStackGetDouble(v.Controller.Tasks.AllTasks[(int)v.ContextKey].TaskControllerHandle.Value, v.ContextKey, v.Number, ref retValue));
                return retValue;
            };

            SetValueDelegate setStackValueDelegate = delegate(Variable v, object value)
            {
                double arg1 = Convert.ToDouble(value);
                ExceptionResolver.ResolveThrow(v.Controller, SystemDLLWrapper.Wrapper.AerVarStackSetDouble(v.Controller.Tasks.AllTasks[(int)v.ContextKey].TaskControllerHandle.Value, v.ContextKey, v.Number, arg1));
            };

            TypedVariable<double>[] stackVariables = new TypedVariable<double>[NumStackVariables];
            for (int i = 0; i < NumStackVariables; i++)
            {
                // Slots below 32 take "$" plus the name of axis i; for example, i = 33 gives
                // StackVariableNames[1], "$P".
                string name = i < 32 ? "$" + ((INamedConstantCollection<AxisInfo, string>)this.controller.Information.Axes)[i].Name : StackVariableNames[i - 32];
                var info = CoreVariableHelper.InstantiateCoreInfoStruct();
                info.taskIndex = (byte)this.task.Number;
                // The slot number goes into the first array dimension of the core info, matching
                // the Number given to the variable.
                info.arrayDimension[0].dwValue = i;
                info.ptrType = (byte)SystemDLLWrapper.PtrType.DBL_CSPARM_VAR;
                info.typeCast = (byte)SystemDLLWrapper.TypeCast.Double;
                stackVariables[i] = new TypedVariable<double>(this.controller, VariableType.Double, VariableContext.Stack, this.task.Number, i, name, getStackValueDelegate, setStackValueDelegate, info);
            }

            this.stackVariables = new ReadOnlyCollection<TypedVariable<double>>(stackVariables);
        }
        /// <summary>
        /// Accepts names with or without the leading "$", so "foo" is looked up as "$foo". Stack
        /// variables are in the same list and can match too, and Find returns null when no name
        /// matches.
        /// </summary>
        public TypedVariable<double> this[string name]
        {
            get
            {
                this.updateCurrentProgramHandlePair();

                if (!name.StartsWith("$"))
                {
                    name = "$" + name;
                }
                return this.programVariables.Find((TypedVariable<double> progVar) => { return progVar.Name == name; });
            }
        }
        /// <summary>
        /// Numbers cover program variables first, then stack variables; an out-of-range number
        /// throws from List.
        /// </summary>
        public TypedVariable<double> this[int number]
        {
            get
            {
                this.updateCurrentProgramHandlePair();
                return this.programVariables[number];
            }
        }
        /// <summary>
        /// Reports Count, so reading it also triggers the program check.
        /// </summary>
        public int Capacity
        {
            get { return this.Count; }
        }
        public int Count
        {
            get
            {
                this.updateCurrentProgramHandlePair();
                return this.programVariables.Count;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            this.updateCurrentProgramHandlePair();
            return this.GetEnumerator();
        }

        /// <summary>
        /// Enumerates the live list. A later accessor that triggers a rebuild clears that list,
        /// which makes an enumerator still in use throw on its next step.
        /// </summary>
        public IEnumerator<TypedVariable<double>> GetEnumerator()
        {
            this.updateCurrentProgramHandlePair();
            return this.programVariables.GetEnumerator();
        }

        /// <summary>
        /// Runs at the start of every accessor. With no program file name or no source file, it
        /// releases any cached compile and throws InvalidOperationException. When the program ID
        /// matches the cache, it returns at once; otherwise it disposes the old handle, compiles,
        /// stores the pair and repopulates.
        /// </summary>
        private void updateCurrentProgramHandlePair()
        {
            string programHandle = this.task.Program.FileName;
            if (programHandle == null)
            {
                if (this.currentProgram != null)
                {
                    this.currentProgram.Handle.Dispose();
                    this.currentProgram = null;
                    this.programVariables.Clear();
                }

                throw new InvalidOperationException(String.Format(Resources.ErrorProgramNotAssociated, (TaskId)this.task.Number));
            }

            string programFile = this.task.Program.Debug.SourceFile;
            if (programFile == null)
            {
                if (this.currentProgram != null)
                {
                    this.currentProgram.Handle.Dispose();
                    this.currentProgram = null;
                    this.programVariables.Clear();
                }

                throw new InvalidOperationException(Resources.ErrorSourceFileNotAvailable);
            }

            int objectID = this.getObjectIDForProgram(programHandle);

            if (this.currentProgram != null && this.currentProgram.ObjectID == objectID )
            {
                return;
            }
            
            if (this.currentProgram != null)
            {
                this.currentProgram.Handle.Dispose();
                this.currentProgram = null;
                this.programVariables.Clear();
            }

            // The raw handle is wrapped in CompilerHandle before compiling; currentProgram is set
            // only after the compile call returns.
            IntPtr compilerHandle = IntPtr.Zero;
            ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerOpen(ref compilerHandle));
            SystemDLLWrapper.CompilerHandle nativeCompilerHandle = new SystemDLLWrapper.CompilerHandle(compilerHandle);
            ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerCompileFile(compilerHandle, programFile, (int)AerCompilerFlags.Default));
            this.currentProgram = new SourcePathCompilerHandlePair( objectID, nativeCompilerHandle);

            // Populate the new model collection
            this.populateProgramVariables();
        }

        /// <summary>
        /// Reads the program header by name from the controller and returns its file info dwDate
        /// cast to int; the caller treats any other value as a different program.
        /// </summary>
        private int getObjectIDForProgram(string programHandle)
        {
            SystemDLLWrapper.tagAER_PROG_HANDLE progHandle = new SystemDLLWrapper.tagAER_PROG_HANDLE();
            SystemDLLWrapper.tagAER_PROG_HEADER progData = new SystemDLLWrapper.tagAER_PROG_HEADER();
            progHandle.szName = programHandle;
            ExceptionResolver.ResolveThrow(this.controller, SystemDLLWrapper.Wrapper.AerSysProgramGetHeader(this.controller.Handle.Value, ref progHandle, ref progData));

            return (int)progData.tFileInfo.dwDate;
        }

        /// <summary>
        /// Reads the variable table of currentProgram, so it must run after a compile. A scalar
        /// becomes one variable, and an array expands into one variable per element named
        /// "name[j]". index counts element slots, not table entries: with a scalar $a and a
        /// three-element $b, $a gets 0 and $b[0] to $b[2] get 1 to 3.
        /// </summary>
        private void populateProgramVariables()
        {
            this.programVariables.Clear();

            int numberProgramVars = 0;
            ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerGetProgVarTotal(this.currentProgram.Handle.Value, ref numberProgramVars));

            int index = 0;
            for (int i = 0; i < numberProgramVars; i++)
            {
                // The native call writes the name into this 188-character buffer.
                StringBuilder nameBuilder = new StringBuilder(188);
                ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerGetProgVarByNumber(this.currentProgram.Handle.Value, index, nameBuilder));
                string name = nameBuilder.ToString();
                int retValue = 0;
                int elements = 0;
                ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerGetProgVarByName(this.currentProgram.Handle.Value, name, ref retValue, ref elements));
                // An entry with one element keeps its plain name.
                if (elements == 1)
                {
                    var info = CoreVariableHelper.GetVariableInfoForName(this.controller, name);
                    info.ptrType = (byte)SystemDLLWrapper.PtrType.DBL_PROGRAM_VAR;
                    info.typeCast = (byte)SystemDLLWrapper.TypeCast.Double;
                    info.taskIndex = (byte)this.task.Number;
                    info.arrayDimension[0].dwValue = index;
                    this.programVariables.Add(new TypedVariable<double>(this.controller, VariableType.Double, VariableContext.Program, this.task.Number, index, name, this.getProgramValueDelegate, this.setProgramValueDelegate, info));
                }
                else
                {
                    for (int j = 0; j < elements; j++)
                    {
                        string variableName = String.Format("{0}[{1}]", name, j);
                        // Core info comes from the base name; only the element number differs by
                        // j.
                        var info = CoreVariableHelper.GetVariableInfoForName(this.controller, name);
                        info.ptrType = (byte)SystemDLLWrapper.PtrType.DBL_PROGRAM_VAR;
                        info.typeCast = (byte)SystemDLLWrapper.TypeCast.Double;
                        info.taskIndex = (byte)this.task.Number;
                        info.arrayDimension[0].dwValue = index + j;
                        this.programVariables.Add(new TypedVariable<double>(this.controller, VariableType.Double, VariableContext.Program, this.task.Number, index + j, variableName, this.getProgramValueDelegate, this.setProgramValueDelegate, info));
                    }
                }

                // Advances by the element count, so the next entry starts after this one's
                // elements; an entry with zero elements adds nothing and leaves index unchanged.
                index += elements;
            }

            // Stack variables go last, so the number indexer reaches them after all program
            // variables.
            this.programVariables.AddRange(this.stackVariables);
        }
    }
}
