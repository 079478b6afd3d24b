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
			{	bool first = newDiagPacketArrived == null;
				newDiagPacketArrived += value;
				// Subscribes the forwarder once, when the first handler is added; every
				// handler then runs once per arrival.
				if( first && newDiagPacketArrived != null )
					controller.ControlCenter.Diagnostics.NewDiagPacketArrived += new EventHandler<Garvaren.A3200.Status.NewDiagPacketArrivedEventArgs>(Diagnostics_NewDiagPacketArrived);
			}
			// Removes the single forwarder subscription once the last handler is removed.
			remove
			{	newDiagPacketArrived -= value;
				if( newDiagPacketArrived == null )
					controller.ControlCenter.Diagnostics.NewDiagPacketArrived -= new EventHandler<Garvaren.A3200.Status.NewDiagPacketArrivedEventArgs>(Diagnostics_NewDiagPacketArrived);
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
