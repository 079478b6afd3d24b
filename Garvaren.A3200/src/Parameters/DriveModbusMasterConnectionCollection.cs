/*
 * Keeps axis numbers unique across the drive Modbus master connections in this collection. When a
 * member connection is about to change a property, the base handler runs first. Its axis number is
 * then compared with that of every other member, and a match throws InvalidOperationException with
 * a formatted message.
 */
using System;
using System.ComponentModel;

namespace Garvaren.A3200.Parameters
{
	using Garvaren.A3200.Parameters.Fieldbus;
	using Garvaren.A3200.Properties;

	// DriveModbusMasterConnectionCollection is a DriveModbusMasterConnectionMappings container
	internal class DriveModbusMasterConnectionCollection : FieldbusConnectionCollection<DriveModbusMasterConnectionMappings, DriveModbusMasterConnectionInformation, DriveModbusMasterMapping>
	{
		public DriveModbusMasterConnectionCollection() : base() {}

		protected override void propertyChangingHandler(object sender, PropertyChangingEventArgs e)
		{
			base.propertyChangingHandler(sender, e);
			DriveModbusMasterConnectionMappings connection = sender as DriveModbusMasterConnectionMappings;
			// Sanity check
			if (connection == null) { return; }
			
			// Make sure new AxisNumber doesn't already exist
			foreach (DriveModbusMasterConnectionMappings test in this)
			{
				// Skips the sender's own entry, which would otherwise always match itself.
				if (connection.Equals(test)) { continue; }
				if (connection.Name.AxisNumber == test.Name.AxisNumber) { throw new InvalidOperationException(string.Format(Properties.Resources.DriveModbusMasterAxisNumberAlreadyExists, connection.Name.AxisNumber)); }
			}
		}

	}
}
