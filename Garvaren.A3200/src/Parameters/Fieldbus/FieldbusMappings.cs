/*
 * Loads the fieldbus connection settings from the parameter file's FieldbusMap user data section
 * into typed collections, one per connection kind plus an optional single modbus slave connection.
 * If the section is missing, an empty one is created. Afterwards every edit reported through
 * ConfigurationChanged clears the section and writes all connections back, so the XML always
 * mirrors the current objects. Name checks arrive through NameValidating and are answered by
 * CheckNameExists, which asks the native compiler how "$name" parses and then searches every
 * current connection. A taken name makes the handler throw InvalidOperationException, which the
 * collections and the PCModbusSlave setter use to undo or refuse the change.
 */
using System;
using System.Xml;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Variables;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Keeps track of all of the fieldbus mappings that are contained within the <see cref="ParameterFile">FieldbusMap</see> user data section.
	/// </summary>
	public class FieldbusMappings
	{
		/// <summary>
		/// Key of the user data section and, when the section has to be created, the name of its
		/// element.
		/// </summary>
		internal const string FieldbusConfigurationSectionName = "FieldbusMap";
	
		/// <summary>
		/// The section element held in the parameter file's user data sections;
		/// configurationChangedHandler rebuilds its children in place, so changes reach the file
		/// through this reference.
		/// </summary>
		private readonly XmlElement fieldbusElement = null;
		private readonly XmlNamespaceManager nsManager = null;
	
		private readonly HilscherConnectionCollection hilscherConnMappings = new HilscherConnectionCollection();
		private readonly FieldbusConnectionCollection<PCModbusMasterConnectionMappings, ModbusMasterConnectionInformation, PCModbusMasterMapping> pcModbusMasterMappings = new FieldbusConnectionCollection<PCModbusMasterConnectionMappings, ModbusMasterConnectionInformation, PCModbusMasterMapping>();
		private readonly DriveModbusMasterConnectionCollection driveModbusMasterMappings = new DriveModbusMasterConnectionCollection();
		/// <summary>
		/// Stays null when the file has no PcModbusSlave element or when the property is set to
		/// null.
		/// </summary>
		private PCModbusSlaveConnectionMappings pcModbusSlaveMappings = null;

		/// <summary>
		/// nsManager must resolve the "p" prefix used by the init queries. A newly created section
		/// is stored back into UserDataSections before the init methods run, so later rewrites land
		/// in the file.
		/// </summary>
		internal FieldbusMappings(ParameterFile paramFile, XmlDocument paramFileXmlDoc, XmlNamespaceManager nsManager)
		{
			this.nsManager = nsManager;
	
			XmlElement configurationElement = paramFile.UserDataSections[FieldbusConfigurationSectionName];
			if (configurationElement == null)
			{
				configurationElement = paramFileXmlDoc.CreateElement(FieldbusConfigurationSectionName, ParameterFile.ParameterFileNamespace);
				paramFile.UserDataSections[FieldbusConfigurationSectionName] = configurationElement;
			}

			this.fieldbusElement = configurationElement;

			this.initHilscher();
			this.initDriveModbusMaster();
			this.initPcModbusMaster();
			this.initPcModbusSlave();
		}

		#region Connections

		/// <summary>
		/// The collection of Hilscher fieldbus connections.
		/// </summary>
		public INamedCollection<HilscherConnectionMappings, HilscherConnectionInformation> Hilscher
		{
			get
			{
				return this.hilscherConnMappings;
			}
		}

		/// <summary>
		/// The collection of PC-based modbus master connections.
		/// </summary>
		public INamedCollection<PCModbusMasterConnectionMappings, ModbusMasterConnectionInformation> PCModbusMaster
		{
			get
			{
				return this.pcModbusMasterMappings;
			}
		}

		/// <summary>
		/// The PC-based modbus slave connection.
		/// </summary>
		/// <remarks>
		/// <note type="note">While the property to retrieve this object exists in the API for consistency with the rest of the fieldbus mappings
		/// there can only be 1 modbus slave connection.</note>
		/// </remarks>
		public PCModbusSlaveConnectionMappings PCModbusSlave
		{
			get
			{
				return this.pcModbusSlaveMappings;
			}
			// Setting null over null returns without raising anything. The field is cleared before
			// the new mappings' names are checked, so names held by the current slave are not seen
			// as taken. A failed check restores the old value and rethrows. On success, handlers
			// move from the old object to the new one and the section is rewritten, even when null
			// replaces an existing slave.
			set
			{
				if (this.pcModbusSlaveMappings == null && value == null)
				{
					return;
				}

				PCModbusSlaveConnectionMappings oldPCModbusSlaveMappings = this.pcModbusSlaveMappings;
				try
				{
					this.pcModbusSlaveMappings = null;
					if (value != null)
					{
						foreach (PCModbusSlaveMapping mapping in value)
						{
							this.nameValidatingHandler(this, new FieldbusMappingNameValidatingEventArgs(mapping.Name));
						}
					}
				}
				catch (InvalidOperationException ex)
				{
					this.pcModbusSlaveMappings = oldPCModbusSlaveMappings;
					throw ex;
				}

				this.pcModbusSlaveMappings = value;
				if (oldPCModbusSlaveMappings != null)
				{
					oldPCModbusSlaveMappings.ConfigurationChanged -= this.configurationChangedHandler;
					oldPCModbusSlaveMappings.NameValidating -= this.nameValidatingHandler;
				}
				if (value != null)
				{
					this.pcModbusSlaveMappings.ConfigurationChanged += this.configurationChangedHandler;
					this.pcModbusSlaveMappings.NameValidating += this.nameValidatingHandler;
				}

				this.configurationChangedHandler(this, new FieldbusMappingChangedEventArgs());
			}
		}

		/// <summary>
		/// The collection of drive modbus master connections.
		/// </summary>
		public INamedCollection<DriveModbusMasterConnectionMappings, DriveModbusMasterConnectionInformation> DriveModbusMaster
		{
			get
			{
				return this.driveModbusMasterMappings;
			}
		}
	
		#endregion
		
		/// <summary>
		/// A new array is built on each call, so a caller that changes its copy does not affect
		/// later callers.
		/// </summary>
		internal static VariableType[] FieldbusVariableTypes
		{
			get
			{
				return new VariableType[] { VariableType.Bit, VariableType.Bool, VariableType.Byte,
											VariableType.DInt, VariableType.Double, VariableType.DWord,
											VariableType.Int, VariableType.Int16, VariableType.Int32, VariableType.Int8,
											VariableType.LReal, VariableType.Real, VariableType.Single, VariableType.SInt,
											VariableType.UDInt, VariableType.UInt, VariableType.UInt16, VariableType.UInt32, VariableType.UInt8, VariableType.USInt,
											VariableType.Word };
			}
		}
		
		#region Initialization Section

		/// <summary>
		/// NameValidating is hooked before loading, so each connection read from the file goes
		/// through the same name check as a user add, and a failing name aborts construction with
		/// InvalidOperationException. ConfigurationChanged is hooked only after the loop, so the
		/// adds made while reading do not rewrite the section still being read. Only element
		/// children become mappings; text and comment nodes are skipped.
		/// </summary>
		private void initHilscher()
		{
			this.hilscherConnMappings.NameValidating += this.nameValidatingHandler;
			
			foreach (XmlElement connElement in fieldbusElement.SelectNodes("p:HilscherCard", nsManager)) 
			{
				HilscherConnectionInformation connInfo = new HilscherConnectionInformation();
				((IParameterFileStorable)connInfo).FromXml(connElement);
				HilscherConnectionMappings connMap = new HilscherConnectionMappings(connInfo);
				foreach (XmlNode mapNode in connElement.ChildNodes)
				{
					if (mapNode.NodeType == XmlNodeType.Element)
					{
						HilscherMapping map = new HilscherMapping();
						((IParameterFileStorable)map).FromXml((XmlElement)mapNode);
						connMap.Add(map);
					}
				}
				this.hilscherConnMappings.Add(connMap);
			}
			
			this.hilscherConnMappings.ConfigurationChanged += this.configurationChangedHandler;
		}

		/// <summary>
		/// Follows the same hook order as initHilscher for the PcModbusMaster elements.
		/// </summary>
		private void initPcModbusMaster()
		{
			this.pcModbusMasterMappings.NameValidating += this.nameValidatingHandler;

			foreach (XmlElement connElement in this.fieldbusElement.SelectNodes("p:PcModbusMaster", this.nsManager))
			{
				ModbusMasterConnectionInformation connInfo = new ModbusMasterConnectionInformation();
				((IParameterFileStorable)connInfo).FromXml(connElement);
				PCModbusMasterConnectionMappings connMap = new PCModbusMasterConnectionMappings(connInfo);
				foreach (XmlNode mapNode in connElement.ChildNodes)
				{
					if (mapNode.NodeType == XmlNodeType.Element)
					{
						PCModbusMasterMapping map = new PCModbusMasterMapping();
						((IParameterFileStorable)map).FromXml((XmlElement)mapNode);
						connMap.Add(map);
					}
				}
				this.pcModbusMasterMappings.Add(connMap);
			}

			this.pcModbusMasterMappings.ConfigurationChanged += this.configurationChangedHandler;
		}

		/// <summary>
		/// Only the first PcModbusSlave element is read; without one the slave stays null. Handlers
		/// are attached after the mappings are filled, so nothing raised while filling reaches this
		/// class.
		/// </summary>
		private void initPcModbusSlave()
		{
			XmlElement connElement = (XmlElement) this.fieldbusElement.SelectSingleNode("p:PcModbusSlave", this.nsManager);
			if (connElement == null)
			{
				return;
			}

			ModbusSlaveConnectionInformation connInfo = new ModbusSlaveConnectionInformation();
			((IParameterFileStorable)connInfo).FromXml(connElement);
			PCModbusSlaveConnectionMappings connMap = new PCModbusSlaveConnectionMappings(connInfo);
			foreach (XmlNode mapNode in connElement.ChildNodes)
			{
				if (mapNode.NodeType == XmlNodeType.Element)
				{
					PCModbusSlaveMapping map = new PCModbusSlaveMapping();
					((IParameterFileStorable)map).FromXml((XmlElement)mapNode);
					connMap.Add(map);
				}
			}

			this.pcModbusSlaveMappings = connMap;
			this.pcModbusSlaveMappings.ConfigurationChanged += this.configurationChangedHandler;
			this.pcModbusSlaveMappings.NameValidating += this.nameValidatingHandler;
		}

		/// <summary>
		/// Follows the same hook order as initHilscher for the DriveModbusMaster elements.
		/// </summary>
		private void initDriveModbusMaster()
		{
			this.driveModbusMasterMappings.NameValidating += this.nameValidatingHandler;

			foreach (XmlElement connElement in this.fieldbusElement.SelectNodes("p:DriveModbusMaster", this.nsManager))
			{
				DriveModbusMasterConnectionInformation connInfo = new DriveModbusMasterConnectionInformation();
				((IParameterFileStorable)connInfo).FromXml(connElement);
				DriveModbusMasterConnectionMappings connMap = new DriveModbusMasterConnectionMappings(connInfo);
				foreach (XmlNode mapNode in connElement.ChildNodes)
				{
					if (mapNode.NodeType == XmlNodeType.Element)
					{
						DriveModbusMasterMapping map = new DriveModbusMasterMapping();
						((IParameterFileStorable)map).FromXml((XmlElement)mapNode);
						connMap.Add(map);
					}
				}
				this.driveModbusMasterMappings.Add(connMap);
			}

			this.driveModbusMasterMappings.ConfigurationChanged += this.configurationChangedHandler;
		}
		
		#endregion

		#region Events/Handlers

		/// <summary>
		/// XmlElement.RemoveAll drops the section's attributes as well as its children, then each
		/// connection is serialized again. Output order is fixed as Hilscher, PC modbus master,
		/// drive modbus master, then the slave, whatever order the file had. The whole section is
		/// rebuilt for every change regardless of sender.
		/// </summary>
		private void configurationChangedHandler(object sender, FieldbusMappingChangedEventArgs e)
		{
			this.fieldbusElement.RemoveAll();
			foreach (HilscherConnectionMappings conn in this.hilscherConnMappings)
			{
				this.fieldbusElement.AppendChild(((IParameterFileStorable)conn).ToXml(this.fieldbusElement.OwnerDocument));
			}
			foreach (PCModbusMasterConnectionMappings conn in this.pcModbusMasterMappings)
			{
				this.fieldbusElement.AppendChild(((IParameterFileStorable)conn).ToXml(this.fieldbusElement.OwnerDocument));
			}
			foreach (DriveModbusMasterConnectionMappings conn in this.driveModbusMasterMappings)
			{
				this.fieldbusElement.AppendChild(((IParameterFileStorable)conn).ToXml(this.fieldbusElement.OwnerDocument));
			}
			if (this.pcModbusSlaveMappings != null)
			{
				this.fieldbusElement.AppendChild(((IParameterFileStorable)this.pcModbusSlaveMappings).ToXml(this.fieldbusElement.OwnerDocument));
			}
		}

		/// <summary>
		/// Rejects by throwing; the collections rely on this exception to roll back or skip the
		/// add.
		/// </summary>
		private void nameValidatingHandler(object sender, FieldbusMappingNameValidatingEventArgs e)
		{
			if (this.CheckNameExists(e.Name))
			{
				throw new InvalidOperationException(string.Format(Garvaren.A3200.Properties.Resources.FieldbusMappingNameInvalid, e.Name));
			}
		}

		#endregion

		/// <summary>
		/// A name counts as taken in two cases. The first is when the compiler parses "$name" as
		/// any kind other than a fieldbus pointer or DBL_PROGRAM_VAR. The second is when any
		/// Hilscher, drive master, PC master or slave connection already maps it. For example, a
		/// name that parses as a fieldbus input passes the first test and is taken only if some
		/// connection's name indexer returns non-null. Each native result goes through
		/// ExceptionResolver.ResolveThrow, and the compiler handle is wrapped so it is disposed
		/// right after parsing.
		/// </summary>
		internal bool CheckNameExists(string name)
		{
			IntPtr compilerHandle = IntPtr.Zero;
			ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerOpen(ref compilerHandle));

			string symbol = "$" + name;
			SystemDLLWrapper._PTR_DATA ptrData = new SystemDLLWrapper._PTR_DATA();
			using (SystemDLLWrapper.CompilerHandle hComp = new SystemDLLWrapper.CompilerHandle(compilerHandle))
			{
				ExceptionResolver.ResolveThrow(SystemDLLWrapper.Wrapper.AerCompilerParseVariableInfo(hComp.Value, symbol, ref ptrData));
			}

			SystemDLLWrapper.PtrType type = (SystemDLLWrapper.PtrType)ptrData.ptrType;
			if (!isFieldbusPtrType(type) && type != SystemDLLWrapper.PtrType.DBL_PROGRAM_VAR)
			{
				return true;
			}

			foreach (HilscherConnectionMappings map in this.Hilscher)
			{
				if (map[name] != null)
				{
					return true;
				}
			}
			
			foreach (DriveModbusMasterConnectionMappings map in this.DriveModbusMaster)
			{
				if (map[name] != null)
				{
					return true;
				}
			}

			foreach (PCModbusMasterConnectionMappings map in this.PCModbusMaster)
			{
				if (map[name] != null)
				{
					return true;
				}
			}

			if (this.PCModbusSlave != null && (this.PCModbusSlave)[name] != null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Lists the fieldbus and modbus input/output kinds, including the status variants of the
		/// master outputs; any other kind returns false.
		/// </summary>
		private static bool isFieldbusPtrType(SystemDLLWrapper.PtrType type)
		{
			switch (type)
			{
				case SystemDLLWrapper.PtrType.FieldbusInput:
					return true;
				case SystemDLLWrapper.PtrType.FieldbusOutput:
					return true;
				case SystemDLLWrapper.PtrType.ModbusMasterInputBits:
					return true;
				case SystemDLLWrapper.PtrType.ModbusMasterInputWords:
					return true;
				case SystemDLLWrapper.PtrType.ModbusMasterOutputBits:
					return true;
				case SystemDLLWrapper.PtrType.ModbusMasterOutputBitsStatus:
					return true;
				case SystemDLLWrapper.PtrType.ModbusMasterOutputWords:
					return true;
				case SystemDLLWrapper.PtrType.ModbusMasterOutputWordsStatus:
					return true;
				case SystemDLLWrapper.PtrType.ModbusSlaveInputBits:
					return true;
				case SystemDLLWrapper.PtrType.ModbusSlaveInputWords:
					return true;
				case SystemDLLWrapper.PtrType.ModbusSlaveOutputBits:
					return true;
				case SystemDLLWrapper.PtrType.ModbusSlaveOutputWords:
					return true;
				case SystemDLLWrapper.PtrType.DriveModbusMasterInputBits:
					return true;
				case SystemDLLWrapper.PtrType.DriveModbusMasterInputWords:
					return true;
				case SystemDLLWrapper.PtrType.DriveModbusMasterOutputBits:
					return true;
				case SystemDLLWrapper.PtrType.DriveModbusMasterOutputBitsStatus:
					return true;
				case SystemDLLWrapper.PtrType.DriveModbusMasterOutputWords:
					return true;
				case SystemDLLWrapper.PtrType.DriveModbusMasterOutputWordsStatus:
					return true;
				default:
					return false;
			}
		}
	}
}
