/*
 * Indexes mapped industrial-ethernet variables by name and array index, so callers can look one up
 * and read its status item, data signal and packed argument. CreateFrom walks the optional Modbus
 * server section, every Modbus client connection and the optional EtherCAT section. It turns each
 * register or mapping into one MappedVariable, or into one per element when its count exceeds one,
 * taking the argument from IndustrialEthernetHelpers.GetArgument. The private constructor then
 * fills the dictionary and rejects duplicates; no member shown changes the collection afterwards.
 */
namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Garvaren.Automation1.Communication;

	/// <summary>
	/// A class for easing Industrial Ethernet data access via Get/SetVariable methods.
	/// </summary>
	internal class MappedVariableCollection
	{
		/// <summary>
		/// The key is (name, array index), where -1 stands for a non-array variable. Tuple equality
		/// compares the name with ordinal, case-sensitive string equality.
		/// </summary>
		private readonly Dictionary<Tuple<string, int>, MappedVariable> nameAndIndexToMapping = new Dictionary<Tuple<string, int>, MappedVariable>();

		private MappedVariableCollection(IEnumerable<MappedVariable> mappedVariables)
		{
			foreach (MappedVariable mapping in mappedVariables)
			{
				// A null ArrayIndex is stored under -1, the same key that GetMappedVariable uses
				// by default.
				var key = Tuple.Create(mapping.Name, mapping.ArrayIndex ?? -1);
				// If the same name and index appear twice, whether in one section or across the
				// server, clients and EtherCAT, this throws and no collection is built.
				if (this.nameAndIndexToMapping.ContainsKey(key))
				{
					throw ExceptionResolver.OperationException_API_IndustrialEthernetMappingAlreadyExists(mapping.Name);
				}

				this.nameAndIndexToMapping.Add(key, mapping);
			}
		}

		/// <summary>
		/// Returns null rather than throwing when nothing matches. Omitting the index finds only
		/// single-element entries; an array element must be requested with its index, for example
		/// ("X", 2).
		/// </summary>
		internal MappedVariable GetMappedVariable(string mappedVariableName, int mappedVariableArrayIndex = -1)
		{
			MappedVariable mapping;
			if (this.nameAndIndexToMapping.TryGetValue(Tuple.Create(mappedVariableName, mappedVariableArrayIndex), out mapping))
			{
				return mapping;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Creates a <see cref="MappedVariableCollection"/> with no entries.
		/// </summary>
		/// <returns>MappedVariableCollection with no entries.</returns>
		internal static MappedVariableCollection CreateEmpty()
		{
			return new MappedVariableCollection(new List<MappedVariable>());
		}

		/// <summary>
		/// Creates the mapping dictionary from the <see cref="ConfiguredAeroScriptMappings"/>.
		/// </summary>
		/// <param name="configuredAeroScriptMappings">ConfiguredAeroScriptMappings to use as variables.</param>
		/// <returns>Populated mapping dictionary.</returns>
		internal static MappedVariableCollection CreateFrom(ConfiguredAeroScriptMappings configuredAeroScriptMappings)
		{
			List<MappedVariable> mappedVariablesList = new List<MappedVariable>();

			// ModbusServer
			if (configuredAeroScriptMappings.ModbusServer != null)
			{
				foreach (var register in configuredAeroScriptMappings.ModbusServer.Registers)
				{
					// The register's classification must have an entry in the server tables;
					// otherwise these lookups throw.
					SystemStatusItem statusItem = IndustrialEthernetHelpers.ModbusServerClassificationToStatusItemMapping[register.Classification];
					SystemDataSignal dataSignal = IndustrialEthernetHelpers.ModbusServerClassificationToDataSignalMapping[register.Classification];

					// A register with Count 3 yields keys (Name,0), (Name,1) and (Name,2), each
					// with its own argument. A Count of 1 or less yields one entry at index -1, so
					// a one-element register is looked up without an index.
					if (register.Count > 1)
					{
						foreach (int index in Enumerable.Range(0, register.Count))
						{
							int argument = IndustrialEthernetHelpers.GetArgument(configuredAeroScriptMappings.ModbusServer.Index, index, register.Type, register.ByteAddress, register.BitAddress);
							mappedVariablesList.Add(new MappedVariable(register.Name, index, (int)statusItem, (int)dataSignal, argument));
						}
					}
					else
					{
						int argument = IndustrialEthernetHelpers.GetArgument(configuredAeroScriptMappings.ModbusServer.Index, -1, register.Type, register.ByteAddress, register.BitAddress);
						mappedVariablesList.Add(new MappedVariable(register.Name, -1, (int)statusItem, (int)dataSignal, argument));
					}
				}
			}

			// ModbusClients
			foreach (var connection in configuredAeroScriptMappings.ModbusClients)
			{
				// Each client passes its own connection Index into the argument, so identical
				// addresses on different clients produce different arguments. Names must still
				// differ across clients, because the key does not include the connection.
				foreach (var register in connection.Registers)
				{
					SystemStatusItem statusItem = IndustrialEthernetHelpers.ModbusClientClassificationToStatusItemMapping[register.Classification];
					SystemDataSignal dataSignal = IndustrialEthernetHelpers.ModbusClientClassificationToDataSignalMapping[register.Classification];

					if (register.Count > 1)
					{
						foreach (int index in Enumerable.Range(0, register.Count))
						{
							int argument = IndustrialEthernetHelpers.GetArgument(connection.Index, index, register.Type, register.ByteAddress, register.BitAddress);
							mappedVariablesList.Add(new MappedVariable(register.Name, index, (int)statusItem, (int)dataSignal, argument));
						}
					}
					else
					{
						int argument = IndustrialEthernetHelpers.GetArgument(connection.Index, -1, register.Type, register.ByteAddress, register.BitAddress);
						mappedVariablesList.Add(new MappedVariable(register.Name, -1, (int)statusItem, (int)dataSignal, argument));
					}
				}
			}

			// Ethercat
			if (configuredAeroScriptMappings.Ethercat != null)
			{
				// EtherCAT entries use the mapping's DataType and its RxPdo/TxPdo type in place of
				// a register's Type and classification; the array expansion rule is the same.
				foreach (var mapping in configuredAeroScriptMappings.Ethercat.Mappings)
				{
					SystemStatusItem statusItem = IndustrialEthernetHelpers.EthercatMappingTypeToStatusItemMapping[mapping.EthercatMappingType];
					SystemDataSignal dataSignal = IndustrialEthernetHelpers.EthercatMappingTypeToDataSignalMapping[mapping.EthercatMappingType];

					if (mapping.Count > 1)
					{
						foreach (int index in Enumerable.Range(0, mapping.Count))
						{
							int argument = IndustrialEthernetHelpers.GetArgument(configuredAeroScriptMappings.Ethercat.Index, index, mapping.DataType, mapping.ByteAddress, mapping.BitAddress);
							mappedVariablesList.Add(new MappedVariable(mapping.Name, index, (int)statusItem, (int)dataSignal, argument));
						}
					}
					else
					{
						int argument = IndustrialEthernetHelpers.GetArgument(configuredAeroScriptMappings.Ethercat.Index, -1, mapping.DataType, mapping.ByteAddress, mapping.BitAddress);
						mappedVariablesList.Add(new MappedVariable(mapping.Name, -1, (int)statusItem, (int)dataSignal, argument));
					}
				}
			}

			// Duplicate checking happens only here, after all three sections have been expanded.
			return new MappedVariableCollection(mappedVariablesList);
		}
	}
}
