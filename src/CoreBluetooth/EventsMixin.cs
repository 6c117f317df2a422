/*
 * Adds Events() extensions on CBCentralManager, CBPeripheral and CBPeripheralManager. Each call
 * returns a new wrapper object built from the instance it was called on.
 */
using System.Reactive;
using System.Reactive.Linq;

namespace CoreBluetooth
{
    public static class EventsMixin
    {
        public static CBCentralManagerEvents Events(
            this CBCentralManager This)
        {
            return new CBCentralManagerEvents(This);
        }

        public static CBPeripheralEvents Events(
            this CBPeripheral This)
        {
            return new CBPeripheralEvents(This);
        }
        
        public static CBPeripheralManagerEvents Events(
            this CBPeripheralManager This)
        {
            return new CBPeripheralManagerEvents(This);
        }
    }
}
