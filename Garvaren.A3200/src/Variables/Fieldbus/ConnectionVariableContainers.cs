using System.Collections.Generic;
using Garvaren.A3200.Parameters.Fieldbus;
using Garvaren.Common;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Variables.Fieldbus
{
	/// <summary>
	/// The variables of one fieldbus connection, found by name.
	/// </summary>
	public class ConnectionVariableContainer<TConnInfo> : NamedConstantCollection<Variable, string>, INamed<TConnInfo>
		where TConnInfo : FieldbusConnectionInformation
	{
		private readonly TConnInfo connectionInformation;
		private readonly List<Variable> variables = new List<Variable>();

		internal ConnectionVariableContainer(TConnInfo connectionInformation)
		{
			this.connectionInformation = connectionInformation;
		}

		/// <summary>
		/// Gets the connection these variables belong to.
		/// </summary>
		public TConnInfo Name { get { return this.connectionInformation; } }

		protected override Variable[] Objects
		{
			get { return this.variables.ToArray(); }
			set { this.variables.Clear(); this.variables.AddRange(value); }
		}

		internal void AddVariable(Variable variable)
		{
			this.variables.Add(variable);
		}
	}

	/// <summary>
	/// The variables of one Hilscher card connection.
	/// </summary>
	public class HilscherConnectionVariableContainer : ConnectionVariableContainer<HilscherConnectionInformation>
	{
		internal HilscherConnectionVariableContainer(HilscherConnectionInformation connectionInformation) : base(connectionInformation) { }
	}

	/// <summary>
	/// The variables of one PC Modbus master connection.
	/// </summary>
	public class PCModbusMasterConnectionVariableContainer : ConnectionVariableContainer<ModbusMasterConnectionInformation>
	{
		internal PCModbusMasterConnectionVariableContainer(ModbusMasterConnectionInformation connectionInformation) : base(connectionInformation) { }
	}

	/// <summary>
	/// The variables of the PC Modbus slave connection.
	/// </summary>
	public class PCModbusSlaveConnectionVariableContainer : ConnectionVariableContainer<ModbusSlaveConnectionInformation>
	{
		internal PCModbusSlaveConnectionVariableContainer(ModbusSlaveConnectionInformation connectionInformation) : base(connectionInformation) { }
	}

	/// <summary>
	/// The variables of one drive Modbus master connection.
	/// </summary>
	public class DriveModbusMasterConnectionVariableContainer : ConnectionVariableContainer<DriveModbusMasterConnectionInformation>
	{
		internal DriveModbusMasterConnectionVariableContainer(DriveModbusMasterConnectionInformation connectionInformation) : base(connectionInformation) { }
	}
}
