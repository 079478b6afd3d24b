using System;
using System.ComponentModel;

namespace Garvaren.A3200.Parameters
{
	using Garvaren.A3200.Parameters.Fieldbus;
	using Garvaren.A3200.Properties;

	// HilscherConnectionCollection is a HilscherConnectionMappings container
	internal class HilscherConnectionCollection : FieldbusConnectionCollection<HilscherConnectionMappings, HilscherConnectionInformation, HilscherMapping>
	{
		public HilscherConnectionCollection() : base() {}

		/// <summary>
		/// Rejects, by throwing, any change that would leave two connections here with the same Id.
		/// An Id of -1 returns early, so several connections may hold -1 at once.
		/// </summary>
		protected override void propertyChangingHandler(object sender, PropertyChangingEventArgs e)
		{
			base.propertyChangingHandler(sender, e);
			HilscherConnectionMappings connection = (HilscherConnectionMappings)sender;
			// Sanity check
			if (connection == null) { return; }
			// Make sure we aren't setting the default value
			if (connection.Name.Id == -1) { return; }
			// Make sure new id doesn't already exist
			foreach (HilscherConnectionMappings test in this)
			{
				// Skips the connection being changed so it never matches itself.
				if (connection.Equals(test)) { continue; }
				if (test.Name.Id == connection.Name.Id) { throw new InvalidOperationException(String.Format(Properties.Resources.HilscherIdAlreadyExists, connection.Name.Id)); }
			}
		}

	}
}
