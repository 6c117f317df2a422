// Stand-in for the macOS platform's CoreBluetooth bindings, holding only what the library uses, so
// that it builds and runs off macOS. It is not the platform.
using System;
using Foundation;

namespace CoreBluetooth
{
    /// <summary>
    /// Empty here, while CoreBluetooth's version exposes the peripheral, advertisement data and
    /// signal strength.
    /// </summary>
    public class CBDiscoveredPeripheralEventArgs : EventArgs { }

    public class CBPeripheralEventArgs : EventArgs { }

    public class CBPeripheralErrorEventArgs : EventArgs { }

    public class CBCharacteristicEventArgs : EventArgs { }

    public class CBATTRequestEventArgs : EventArgs { }

    public class CBATTRequestsEventArgs : EventArgs { }

    public class CBCentralManager : NSObject
    {
        public event EventHandler UpdatedState;
        public event EventHandler<CBDiscoveredPeripheralEventArgs> DiscoveredPeripheral;
        public event EventHandler<CBPeripheralEventArgs> ConnectedPeripheral;
        public event EventHandler<CBPeripheralErrorEventArgs> DisconnectedPeripheral;
        public event EventHandler<CBPeripheralErrorEventArgs> FailedToConnectPeripheral;

        /// <summary>
        /// The Raise methods exist only in this stub; in CoreBluetooth's bindings the platform
        /// raises these events itself. Each one invokes its event synchronously and does nothing
        /// when no handler is attached.
        /// </summary>
        public void RaiseUpdatedState(EventArgs args) { UpdatedState?.Invoke(this, args); }
        public void RaiseDiscoveredPeripheral(CBDiscoveredPeripheralEventArgs args) { DiscoveredPeripheral?.Invoke(this, args); }
        public void RaiseConnectedPeripheral(CBPeripheralEventArgs args) { ConnectedPeripheral?.Invoke(this, args); }
        public void RaiseDisconnectedPeripheral(CBPeripheralErrorEventArgs args) { DisconnectedPeripheral?.Invoke(this, args); }
        public void RaiseFailedToConnectPeripheral(CBPeripheralErrorEventArgs args) { FailedToConnectPeripheral?.Invoke(this, args); }
    }

    public class CBPeripheral : NSObject
    {
        public event EventHandler<NSErrorEventArgs> DiscoveredService;
        public event EventHandler<CBCharacteristicEventArgs> UpdatedCharacterteristicValue;
        public event EventHandler<CBCharacteristicEventArgs> WroteCharacteristicValue;

        public void RaiseDiscoveredService(NSErrorEventArgs args) { DiscoveredService?.Invoke(this, args); }
        public void RaiseUpdatedCharacterteristicValue(CBCharacteristicEventArgs args) { UpdatedCharacterteristicValue?.Invoke(this, args); }
        public void RaiseWroteCharacteristicValue(CBCharacteristicEventArgs args) { WroteCharacteristicValue?.Invoke(this, args); }
    }

    public class CBPeripheralManager : NSObject
    {
        public event EventHandler StateUpdated;
        public event EventHandler<NSErrorEventArgs> AdvertisingStarted;
        public event EventHandler<CBATTRequestEventArgs> ReadRequestReceived;
        public event EventHandler<CBATTRequestsEventArgs> WriteRequestsReceived;

        public void RaiseStateUpdated(EventArgs args) { StateUpdated?.Invoke(this, args); }
        public void RaiseAdvertisingStarted(NSErrorEventArgs args) { AdvertisingStarted?.Invoke(this, args); }
        public void RaiseReadRequestReceived(CBATTRequestEventArgs args) { ReadRequestReceived?.Invoke(this, args); }
        public void RaiseWriteRequestsReceived(CBATTRequestsEventArgs args) { WriteRequestsReceived?.Invoke(this, args); }
    }
}
