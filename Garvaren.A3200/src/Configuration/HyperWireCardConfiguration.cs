/*
 * Reads the HyperWire card setup from a machine configuration when constructed, exposes it as
 * ActiveCard and writes it back on Commit. GetAllHyperWireCards lists the cards the system reports
 * and does not depend on the stored setup. Setting ActiveCard to a different card raises
 * ComponentChanged, so a holder of this component learns that it has changed.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Properties;

namespace Garvaren.A3200.Configuration
{
    /// <summary>
    ///  Represents machine configuration for the HyperWire card.
    /// </summary>
    public class HyperWireCardConfiguration : IMachineConfigurationComponent
    {
        /// <summary>
        /// Never null after construction, because the setter rejects null. Commit relies on this
        /// when it reads the card's fields.
        /// </summary>
        private HyperWireCardInformation activeCard;
        private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

        internal HyperWireCardConfiguration(string machineConfigurationPath)
        {
            using (var mconf = MachineConfigurationInternalUtilities.Open(machineConfigurationPath))
            {
                tagPCICARD_SETUP outputStructure = new tagPCICARD_SETUP();
                var hr = Wrapper.UtilMachineConfHyperWireSetupGet(mconf.Value, ref outputStructure);
                ExceptionResolver.ResolveThrow(hr);
                // The stored setup carries only the PCI location and identifiers, so the loaded
                // card has no real-time status or description.
                this.activeCard = new HyperWireCardInformation(outputStructure.dwPCIBusNumber, outputStructure.dwPCIDeviceNumber,
                    outputStructure.dwPCIFunctionNumber, outputStructure.dwPCIVendorID, outputStructure.dwPCIDeviceID);

            }
        }

        /// <summary>
        /// Gets or sets the card information for the card to load when the A3200 is started. The card must be a valid card.
        /// A null card is not valid.
        /// </summary>
        public HyperWireCardInformation ActiveCard
        {
            get
            {
                return activeCard;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", Resources.HyperWireCardCannotBeNull);
                }
                // Assigning a card that equals the current one by != raises no change event.
                if (this.activeCard != value)
                {
                    this.activeCard = value;
                    this.OnComponentChanged(new MachineConfigurationComponentChangedEventArgs());
                }
            }
        }

        /// <summary>
        /// Returns an array containing all HyperWire cards detected in the system.
        /// </summary>
        public HyperWireCardInformation[] GetAllHyperWireCards()
        {
            int requestedLength = 0;
            // The first call passes no buffer and a length of 0 only to learn how many cards
            // exist. The count comes back in requestedLength.
            var hr = Wrapper.aerRegEnumerateAllHyperWireCards(null, 0, ref requestedLength);
            ExceptionResolver.ResolveThrow(hr);
            
            // When no cards are found, an empty array is returned rather than null.
            HyperWireCardInformation[] allInfo = new HyperWireCardInformation[requestedLength];
            if (requestedLength > 0)
            {
                _hardwareDevice[] allDevices = new _hardwareDevice[requestedLength];
                // The second call fills a buffer of the size reported by the first call.
                hr = Wrapper.aerRegEnumerateAllHyperWireCards(allDevices, requestedLength, ref requestedLength);
                ExceptionResolver.ResolveThrow(hr);
                for (int cardInd = 0; cardInd < allDevices.Length; cardInd++)
                {
                    _hardwareDevice hardwareDevice = allDevices[cardInd];
                    // The native flag is turned into RealTimeControlStatus, and the description is
                    // carried along with the PCI values.
                    allInfo[cardInd] = new HyperWireCardInformation(hardwareDevice.busNumber, hardwareDevice.deviceNumber, hardwareDevice.functionNumber,
                        hardwareDevice.dwVendorId, hardwareDevice.dwDeviceId, 
                        hardwareDevice.bIsUnderRtosControl == true ? RealTimeControlStatus.UnderRealTimeControl : RealTimeControlStatus.NotUnderRealTimeControl,
                        hardwareDevice.szDescription);
                }
            }
            return allInfo;
        }

        void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
        {
            // Only the five PCI values of ActiveCard are written. Its real-time status and
            // description are not stored.
            tagPCICARD_SETUP outputStructure = new tagPCICARD_SETUP();
            outputStructure.dwPCIBusNumber = this.ActiveCard.BusNumber;
            outputStructure.dwPCIDeviceNumber = this.ActiveCard.DeviceNumber;
            outputStructure.dwPCIFunctionNumber = this.ActiveCard.FunctionNumber;
            outputStructure.dwPCIVendorID = this.ActiveCard.VendorId;
            outputStructure.dwPCIDeviceID = this.ActiveCard.DeviceId;
            var hr = Wrapper.UtilMachineConfHyperWireSetupSet(handle.Value, outputStructure);
            ExceptionResolver.ResolveThrow(hr);
        }

        event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
        {
            add { this.componentChanged += value; }
            remove { this.componentChanged -= value; }
        }

        private void OnComponentChanged(MachineConfigurationComponentChangedEventArgs ea)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null call.
            var temp = this.componentChanged;
            if (temp != null)
            {
                temp(this, ea);
            }
        }
    }
}
