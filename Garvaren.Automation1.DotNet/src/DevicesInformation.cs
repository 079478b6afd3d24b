using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Deprecated. Contains hardware info for the devices installed on the controller.
	/// </summary>
	/// <seealso cref="Automation1.GetDevicesInformation"/> 
	public sealed class DevicesInformation
	{
		/// <summary>
		/// The card and the device list are held as separate lazy values, so reading one property
		/// never forces the other to load.
		/// </summary>
		private readonly RefreshableLazy<HyperWireCard> lazyHyperWireCard;
		private readonly RefreshableLazy<IReadOnlyList<HyperWireDevice>> lazyHyperWireDevices;

		/// <summary>
		/// Neither argument is checked for null here. A null reaches the caller only when the
		/// matching property is read.
		/// </summary>
		internal DevicesInformation(RefreshableLazy<HyperWireCard> hyperWireCard, RefreshableLazy<IReadOnlyList<HyperWireDevice>> hyperWireDevices) {
			lazyHyperWireCard = hyperWireCard;
			lazyHyperWireDevices = hyperWireDevices;
		}

		/// <summary>
		/// Deprecated. Information about the controller&apos;s HyperWire Card.
		/// </summary>
		public HyperWireCard HyperWireCard {
			get
			{
				// Every read goes through Value, so what is returned and when it is fetched depend
				// on RefreshableLazy, not on this class.
				return lazyHyperWireCard.Value;
			}
		}
		
		/// <summary>
		/// Deprecated. Collection of HyperWire devices installed on the controller.
		/// </summary>
		public IReadOnlyList<HyperWireDevice> HyperWireDevices {
			get
			{
				// The list is exposed as IReadOnlyList, so callers cannot add or remove devices
				// through this property.
				return lazyHyperWireDevices.Value;
			}
		}
	}
}
