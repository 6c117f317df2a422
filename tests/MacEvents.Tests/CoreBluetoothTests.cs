/*
 * Checks that the Events() wrappers on the central manager, the peripheral and the peripheral
 * manager forward each raised args object to the matching observable and stop once disposed. Each
 * list must hold exactly the args raised before disposal.
 */
using System;
using System.Collections.Generic;
using CoreBluetooth;
using Foundation;
using Xunit;

namespace MacEvents.Tests
{
    public class CoreBluetoothTests
    {
        [Fact]
        public void WrappersEmitRaisedArgsUntilDisposed()
        {
            var central = new CBCentralManager();
            var peripheral = new CBPeripheral();
            var manager = new CBPeripheralManager();
            var discovered = new List<CBDiscoveredPeripheralEventArgs>();
            var updated = new List<EventArgs>();
            var values = new List<CBCharacteristicEventArgs>();
            var writes = new List<CBATTRequestsEventArgs>();
            // The four subscriptions are kept together so they can all be disposed before the
            // second round of raises.
            var subscriptions = new[]
            {
                central.Events().DiscoveredPeripheral.Subscribe(discovered.Add),
                central.Events().UpdatedState.Subscribe(updated.Add),
                peripheral.Events().UpdatedCharacterteristicValue.Subscribe(values.Add),
                manager.Events().WriteRequestsReceived.Subscribe(writes.Add),
            };
            var discoveredArgs = new CBDiscoveredPeripheralEventArgs();
            var stateArgs = new EventArgs();
            var valueArgs = new CBCharacteristicEventArgs();
            var writeArgs = new CBATTRequestsEventArgs();

            central.RaiseDiscoveredPeripheral(discoveredArgs);
            central.RaiseUpdatedState(stateArgs);
            peripheral.RaiseUpdatedCharacterteristicValue(valueArgs);
            // WroteCharacteristicValue has no subscriber; raising it checks that it does not leak
            // into the updated-value list.
            peripheral.RaiseWroteCharacteristicValue(new CBCharacteristicEventArgs());
            manager.RaiseWriteRequestsReceived(writeArgs);
            foreach (var subscription in subscriptions)
                subscription.Dispose();
            // These raises come after disposal, so none of their args may appear, which the
            // Assert.Single calls below confirm.
            central.RaiseDiscoveredPeripheral(new CBDiscoveredPeripheralEventArgs());
            central.RaiseUpdatedState(new EventArgs());
            peripheral.RaiseUpdatedCharacterteristicValue(new CBCharacteristicEventArgs());
            manager.RaiseWriteRequestsReceived(new CBATTRequestsEventArgs());

            // Assert.Same ties each list entry to the exact instance that was raised, not merely
            // an equal one.
            Assert.Same(discoveredArgs, Assert.Single(discovered));
            Assert.Same(stateArgs, Assert.Single(updated));
            Assert.Same(valueArgs, Assert.Single(values));
            Assert.Same(writeArgs, Assert.Single(writes));
        }
    }
}
