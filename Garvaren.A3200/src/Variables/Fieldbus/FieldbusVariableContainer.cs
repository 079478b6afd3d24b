/*
 * Builds, caches and serves fieldbus variables grouped by connection: a single PC Modbus slave
 * container, plus collections of Hilscher, drive Modbus master and PC Modbus master connection
 * containers. The first access to the indexer or to any property calls populateVariables. That
 * method reads define names from the fieldbus defines file and resolves each one through a
 * compiler handle into one or more variables. It then files them under a connection key, fetching
 * that connection's information from the controller once per key. The results stay cached until
 * the controller raises ControllerResettingPre, which clears them so the next access rebuilds
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvaren.A3200;
using Garvaren.A3200.Configuration;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters.Fieldbus;
using Garvaren.A3200.Status;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Variables;
using Garvaren.Common;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Variables.Fieldbus
{
    public class FieldbusVariableContainer
    {
        private readonly Controller controller;
        
        /// <remarks>The period is intentionally not localized!</remarks>
        private const string ElementCountTerminator = ".count";

        /// <summary>
        /// All four caches are assigned together at the end of populateVariables. The slave cache
        /// can legitimately stay null when no define resolves to a slave context.
        /// </summary>
        private PCModbusSlaveConnectionVariableContainer pcModbusSlaveVars = null;
        private INamedConstantCollection<PCModbusMasterConnectionVariableContainer, ModbusMasterConnectionInformation> pcModbusMasterVars = null;
        private INamedConstantCollection<DriveModbusMasterConnectionVariableContainer, DriveModbusMasterConnectionInformation> driveModbusMasterVars = null;
        private INamedConstantCollection<HilscherConnectionVariableContainer, HilscherConnectionInformation> hilscherVars = null;

        internal FieldbusVariableContainer(Controller c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }

            controller = c;
            // The reset handler only clears the caches; the expensive rebuild waits until the next
            // property or indexer access.
            controller.Information.ControllerResettingPre += (sender, e) => invalidateCache();
        }

        /// <summary>
        /// The search order is slave, then Hilscher, then drive Modbus master, then PC Modbus
        /// master. The first container that returns a non-null variable wins, and null means that
        /// no container knows the name.
        /// </summary>
        public Variable this[string name]
        {
            get
            {
                populateVariables(false);

                if (pcModbusSlaveVars != null)
                {
                    Variable pcModbusSlaveValue = pcModbusSlaveVars[name];

                    if (pcModbusSlaveValue != null)
                    {
                        return pcModbusSlaveValue;
                    }
                }

                // After populateVariables completes, the three connection collections are
                // assigned, so these loops can enumerate them directly.
                foreach (HilscherConnectionVariableContainer hilscherVar in hilscherVars)
                {
                    Variable hilscherValue = hilscherVar[name];
                    if (hilscherValue != null)
                    {
                        return hilscherValue;
                    }
                }

                foreach (DriveModbusMasterConnectionVariableContainer driveModbusVar in driveModbusMasterVars)
                {
                    Variable driveModbusValue = driveModbusVar[name];
                    if (driveModbusValue != null)
                    {
                        return driveModbusValue;
                    }
                }

                foreach (PCModbusMasterConnectionVariableContainer pcModbusVar in pcModbusMasterVars)
                {
                    Variable pcModbusValue = pcModbusVar[name];
                    if (pcModbusValue != null)
                    {
                        return pcModbusValue;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns null when no define resolved to a slave context.
        /// </summary>
        public PCModbusSlaveConnectionVariableContainer PCModbusSlave
        {
            get
            {
                populateVariables(false);
                return pcModbusSlaveVars;
            }
        }

        public INamedConstantCollection<PCModbusMasterConnectionVariableContainer, ModbusMasterConnectionInformation> PCModbusMaster
        {
            get
            {
                populateVariables(false);
                return pcModbusMasterVars;
            }
        }

        public INamedConstantCollection<DriveModbusMasterConnectionVariableContainer, DriveModbusMasterConnectionInformation> DriveModbusMaster
        {
            get
            {
                populateVariables(false);
                return driveModbusMasterVars;
            }
        }

        public INamedConstantCollection<HilscherConnectionVariableContainer, HilscherConnectionInformation> Hilscher
        {
            get
            {
                populateVariables(false);
                return hilscherVars;
            }
        }

        private void invalidateCache()
        {
            pcModbusSlaveVars = null;
            pcModbusMasterVars = null;
            driveModbusMasterVars = null;
            hilscherVars = null;
        }

        /// <summary>
        /// With force true, the caches are discarded and always rebuilt. With force false, the
        /// method returns early once the three collections exist. The slave cache is left out of
        /// that test because null is a valid built state for it.
        /// </summary>
        private void populateVariables(bool force)
        {
            if (force)
            {
                invalidateCache();
            }
            else if (hilscherVars != null
                && driveModbusMasterVars != null
                && pcModbusMasterVars != null)
            {
                //Vars already built
                return;
            }

            // Containers are keyed by connection key so that variables from several defines for
            // the same connection end up in one container.
            Dictionary<int, HilscherConnectionVariableContainer> hilscherDict = new Dictionary<int, HilscherConnectionVariableContainer>();
            Dictionary<int, DriveModbusMasterConnectionVariableContainer> driveModbusMasterDict = new Dictionary<int, DriveModbusMasterConnectionVariableContainer>();
            Dictionary<int, PCModbusMasterConnectionVariableContainer> pcModbusMasterDict = new Dictionary<int, PCModbusMasterConnectionVariableContainer>();
            Dictionary<int, PCModbusSlaveConnectionVariableContainer> pcModbusSlaveDict = new Dictionary<int, PCModbusSlaveConnectionVariableContainer>();

            // The wrapper writes the path of the fieldbus defines file into this buffer, limited
            // to the buffer's capacity.
            StringBuilder filePath = new StringBuilder(260);
            Wrapper.UtilFieldbusGetDefinesFilePath(filePath, filePath.Capacity);
            var defines = CoreVariableHelper.GetDefineNamesFromFile(controller, filePath.ToString());

            // The compiler handle is opened here and released when CompilerHandle is disposed at
            // the end of the using block, including when a resolve call throws.
            IntPtr compilerHandle = new IntPtr(0);
            ExceptionResolver.ResolveThrow(Wrapper.AerCompilerOpen(ref compilerHandle));
            using (var h = new CompilerHandle(compilerHandle))
            {
                foreach (var name in defines)
                {
                    // Count companions are read only through their base define, below.
                    if (name.EndsWith(ElementCountTerminator)) { continue; }
                    int elementCount = 1;

                    // Example: if the defines include "Foo" and "Foo.count" and the count's
                    // substitution text is "3", elementCount becomes 3 and the variables Foo[0],
                    // Foo[1] and Foo[2] are created. Without a companion, the count stays 1.
                    if (Array.Exists(defines, defineName => defineName == name + ElementCountTerminator))
                    {
                        StringBuilder returnText = new StringBuilder(4096);
                        ExceptionResolver.ResolveThrow(controller, Wrapper.AerCompilerGetSubstitutionTextForDefine(h.Value, name + ElementCountTerminator, returnText, returnText.Capacity));
                        // When the text does not parse, TryParse sets elementCount to 0. That
                        // value, like 1, takes the single-variable branch below.
                        int.TryParse(returnText.ToString().Trim(), out elementCount);
                    }

                    // All elements of one define are filed together, under the context and
                    // connection key of the first element.
                    List<Variable> variables = new List<Variable>();
                    if (elementCount > 1)
                    {
                        for (int index = 0; index < elementCount; index++)
                        {
                            _PTR_DATA identifier = new _PTR_DATA();
                            string indexedName = String.Format("{0}[{1}]", name, index);
                            ExceptionResolver.ResolveThrow(controller, Wrapper.AerCompilerParseVariableInfo(h.Value, indexedName, ref identifier));
                            variables.Add(CoreVariableHelper.CreateFieldbusVariable(controller, indexedName, identifier));
                        }
                    }
                    else
                    {
                        _PTR_DATA identifier = new _PTR_DATA();
                        ExceptionResolver.ResolveThrow(controller, Wrapper.AerCompilerParseVariableInfo(h.Value, name, ref identifier));
                        variables.Add(CoreVariableHelper.CreateFieldbusVariable(controller, name, identifier));
                    }

                    var firstVar = variables[0];
                    // A null first variable skips the whole define, so none of its elements are
                    // grouped.
                    if (variables[0] != null)
                    {
                        // Only contexts listed by GetHasConnectionContexts carry a connection
                        // number, which is read from the first array dimension of the core
                        // identifier. Every other context uses key 0.
                        int connectionKey = Array.Exists(CoreVariableHelper.GetHasConnectionContexts(), varContext => varContext == firstVar.Context) ? firstVar.CoreIdentifier.arrayDimension[0].dwValue : 0;

                        // Contexts not listed in this switch are dropped, so their variables
                        // appear in no container.
                        switch (firstVar.Context)
                        {
                            case VariableContext.FieldbusInput:
                            case VariableContext.FieldbusOutput:
                                // Connection information is requested from the controller only the
                                // first time a key is seen in this build; later defines for the
                                // same key reuse the container.
                                if (!hilscherDict.ContainsKey(connectionKey))
                                {
                                    _HilscherConnectionInfo coreConnectionInfo = new _HilscherConnectionInfo();
                                    ExceptionResolver.ResolveThrow(controller, Wrapper.AerFieldbusGetHilscherConnectionInfo(controller.Handle.Value, (short)connectionKey, ref coreConnectionInfo));
                                    HilscherConnectionInformation hilscher = new HilscherConnectionInformation(coreConnectionInfo.displayName, (int)coreConnectionInfo.id, (FieldbusType)coreConnectionInfo.type);
                                    hilscherDict[connectionKey] = new HilscherConnectionVariableContainer(hilscher);
                                }

                                foreach (var v in variables)
                                {
                                    hilscherDict[connectionKey].AddVariable(v);
                                }

                                break;
                            case VariableContext.DriveModbusMasterInputBit:
                            case VariableContext.DriveModbusMasterInputWord:
                            case VariableContext.DriveModbusMasterOutputBit:
                            case VariableContext.DriveModbusMasterOutputBitStatus:
                            case VariableContext.DriveModbusMasterOutputWord:
                            case VariableContext.DriveModbusMasterOutputWordStatus:
                                if (!driveModbusMasterDict.ContainsKey(connectionKey))
                                {
                                    _DriveModbusMasterConnectionInfo coreConnectionInfo = new _DriveModbusMasterConnectionInfo();
                                    ExceptionResolver.ResolveThrow(controller, Wrapper.AerFieldbusGetDriveModbusMasterConnectionInfo(controller.Handle.Value, (short)connectionKey, ref coreConnectionInfo));
                                    // IPAddress.Parse throws on a malformed slave address. The
                                    // exception ends the build before any cache field is assigned.
                                    DriveModbusMasterConnectionInformation driveModbusMaster = new DriveModbusMasterConnectionInformation(coreConnectionInfo.displayName, (int)coreConnectionInfo.slaveId, System.Net.IPAddress.Parse(coreConnectionInfo.slaveIp), (int)coreConnectionInfo.slavePort, coreConnectionInfo.axis);
                                    driveModbusMasterDict[connectionKey] = new DriveModbusMasterConnectionVariableContainer(driveModbusMaster);
                                }
                                foreach (var v in variables)
                                {
                                    driveModbusMasterDict[connectionKey].AddVariable(v);
                                }

                                break;
                            case VariableContext.ModbusMasterInputBit:
                            case VariableContext.ModbusMasterInputWord:
                            case VariableContext.ModbusMasterOutputBit:
                            case VariableContext.ModbusMasterOutputBitStatus:
                            case VariableContext.ModbusMasterOutputWord:
                            case VariableContext.ModbusMasterOutputWordStatus:
                                if (!pcModbusMasterDict.ContainsKey(connectionKey))
                                {
                                    _PCModbusMasterConnectionInfo coreConnectionInfo = new _PCModbusMasterConnectionInfo();
                                    ExceptionResolver.ResolveThrow(controller, Wrapper.AerFieldbusGetPCModbusMasterConnectionInfo(controller.Handle.Value, (short)connectionKey, ref coreConnectionInfo));
                                    ModbusMasterConnectionInformation pcModbusMaster = new ModbusMasterConnectionInformation(coreConnectionInfo.displayName, (int)coreConnectionInfo.slaveId, System.Net.IPAddress.Parse(coreConnectionInfo.slaveIp), (int)coreConnectionInfo.slavePort);
                                    pcModbusMasterDict[connectionKey] = new PCModbusMasterConnectionVariableContainer(pcModbusMaster);
                                }
                                foreach (var v in variables)
                                {
                                    pcModbusMasterDict[connectionKey].AddVariable(v);
                                }

                                break;
                            case VariableContext.ModbusSlaveInputBit:
                            case VariableContext.ModbusSlaveInputWord:
                            case VariableContext.ModbusSlaveOutputBit:
                            case VariableContext.ModbusSlaveOutputWord:
                                if (!pcModbusSlaveDict.ContainsKey(connectionKey))
                                {
                                    _PCModbusSlaveConnectionInfo coreConnectionInfo = new _PCModbusSlaveConnectionInfo();
                                    // Unlike the Hilscher and master calls, the slave information
                                    // call takes no connection key.
                                    ExceptionResolver.ResolveThrow(controller, Wrapper.AerFieldbusGetPCModbusSlaveConnectionInfo(controller.Handle.Value, ref coreConnectionInfo));
                                    ModbusSlaveConnectionInformation pcSlaveInfo = new ModbusSlaveConnectionInformation(coreConnectionInfo.displayName, (int)coreConnectionInfo.id, (int)coreConnectionInfo.inputWords, (int)coreConnectionInfo.outputWords, (int)coreConnectionInfo.inputBits, (int)coreConnectionInfo.outputBits);
                                    pcModbusSlaveDict[connectionKey] = new PCModbusSlaveConnectionVariableContainer(pcSlaveInfo);
                                }
                                foreach (var v in variables)
                                {
                                    pcModbusSlaveDict[connectionKey].AddVariable(v);
                                }
                                break;
                        }
                    }
                }
            }

            // The cache fields are assigned only here, after every define has been processed. A
            // build that throws leaves at least one connection collection null, so the next access
            // tries again.
            driveModbusMasterVars = new NamedConstantCollection<DriveModbusMasterConnectionVariableContainer, DriveModbusMasterConnectionInformation>(dictValues2Array(driveModbusMasterDict));
            pcModbusMasterVars = new NamedConstantCollection<PCModbusMasterConnectionVariableContainer, ModbusMasterConnectionInformation>(dictValues2Array(pcModbusMasterDict));
            // Only the slave container filed under key 0 is kept; slave contexts not listed as
            // connection contexts always get that key.
            pcModbusSlaveVars = pcModbusSlaveDict.Count > 0 ? pcModbusSlaveDict[0] : null;
            hilscherVars = new NamedConstantCollection<HilscherConnectionVariableContainer, HilscherConnectionInformation>(dictValues2Array(hilscherDict));
        }

        /// <summary>
        /// Copies the dictionary's values into an array for the NamedConstantCollection
        /// constructors.
        /// </summary>
        private static TValue[] dictValues2Array<TKey, TValue>(IDictionary<TKey, TValue> dict)
        {
            return new List<TValue>(dict.Values).ToArray();
        }
    }
}
