using System;

using Garvaren.A3200;

namespace Garvaren.A3200.LabVIEW
{	public class DiagPacketPoller
	{	
		#region constructors
		/// <summary>
		/// Wraps the controller's diagnostics so callers get ControllerDiagPacket objects instead
		/// of the raw event data.
		/// </summary>
		public DiagPacketPoller(A3200.Controller controller)
		{	this.controller = controller;
		}
		#endregion

		#region fields
		/// <summary>
		/// Base package controller instance, passed in the constructor.
		/// </summary>
		private A3200.Controller controller;

		#endregion

		#region properties
						/// <summary>
		/// Retrieves the base package controller information.
		/// </summary>
		/// <returns>Controller information.</returns>
		public Garvaren.A3200.Controller Controller
		{	get
			{	return controller;
			}
		}		/// <summary>
		/// <para>Gets or sets the default interval, in milliseconds, between each refresh of the diagnostic packet.
		/// </para>
		/// <para>The default is 100 milliseconds.
		/// The minimum interval is 10 milliseconds.
		/// The maximum interval is 10000 milliseconds.
		/// </para>
		/// </summary>
		/// <value>Milliseconds.</value>
		public int RefreshInterval
		{	get
			{	return controller.ControlCenter.Diagnostics.RefreshInterval;
			}
			// Range checks are left to the controller diagnostics object; this property only
			// passes the value through.
			set
			{	controller.ControlCenter.Diagnostics.RefreshInterval = value;
			}
		}
		#endregion

		#region diagnostic events
		/// <summary>
		/// User event to track new diagnostic packets.
		/// </summary>
		public delegate void NewDiagPacketArrivedEventHandler(Controller controller, ControllerDiagPacket data);
		/// <summary>
		/// Holds the callers' handlers; the controller event is forwarded into this delegate.
		/// </summary>
		private NewDiagPacketArrivedEventHandler newDiagPacketArrived;
		/// <summary>
		/// <para>This event is raised when controller diagnostics information is refreshed.
		/// </para>
		/// </summary>
		public event NewDiagPacketArrivedEventHandler NewDiagPacketArrived
		{	add
			{	newDiagPacketArrived += value;
				// Subscribes the forwarder once per added handler, so with two handlers each
				// arrival invokes the forwarder twice and each handler runs twice.
				controller.ControlCenter.Diagnostics.NewDiagPacketArrived += new EventHandler<Garvaren.A3200.Status.NewDiagPacketArrivedEventArgs>(Diagnostics_NewDiagPacketArrived);
			}
			// Removes one forwarder subscription per removed handler, keeping the subscription
			// count equal to the handler count.
			remove
			{	controller.ControlCenter.Diagnostics.NewDiagPacketArrived -= new EventHandler<Garvaren.A3200.Status.NewDiagPacketArrivedEventArgs>(Diagnostics_NewDiagPacketArrived);
				newDiagPacketArrived -= value;
			}
		}
		/// <summary>
		/// Each call wraps the raw data in a new ControllerDiagPacket before passing it on.
		/// </summary>
		private void Diagnostics_NewDiagPacketArrived(object sender, Garvaren.A3200.Status.NewDiagPacketArrivedEventArgs e)
		{	if( newDiagPacketArrived != null )
				newDiagPacketArrived(e.Controller, new ControllerDiagPacket(e.Data));
		}
		#endregion

		#region instance methods
		/// <summary>
		/// <para>Returns the current controller diagnostic packet.
		/// </para>
		/// </summary>
		public ControllerDiagPacket Retrieve()
		{	return new ControllerDiagPacket(controller.DataCollection.RetrieveDiagnostics());
		}
		#endregion
	}
}
