/*
 * Turns the .NET events of three CoreBluetooth types into observables for Reactive Extensions.
 * Each wrapper holds the object given to its constructor. For each event it builds an observable
 * with FromEventPattern, passing add and remove lambdas for that event and projecting every
 * EventPattern to its EventArgs, so the sender never reaches subscribers. No state is kept beyond
 * the wrapped object, and nothing touches the underlying event until a subscription is made.
 */
using System;
using System.Reactive.Linq;

namespace CoreBluetooth
{
    /// <summary>
    /// Like the other wrappers, each property read gives a new cold observable that attaches its
    /// handler on subscribe and detaches it on dispose, and emits only the event args.
    /// </summary>
    public class CBCentralManagerEvents
    {
        /// <summary>
        /// The wrapped object. The constructor stores null without a check, and the
        /// NullReferenceException then comes only when a subscription runs the add lambda.
        /// </summary>
        CBCentralManager This;
        public CBCentralManagerEvents(CBCentralManager This)
        { this.This = This; }
        /// <summary>
        /// EventHandler is the non-generic delegate, so the two-type-argument FromEventPattern is
        /// used with plain EventArgs. Values are pushed inside the event invocation, on the thread
        /// that raised it, with no scheduler in between.
        /// </summary>
        public IObservable<System.EventArgs> UpdatedState { get {
            return
                Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => This.UpdatedState += x, x => This.UpdatedState -= x)
                .Select(x => x.EventArgs);
        } }
        /// <summary>
        /// A new observable is built on every property read, so subscribers that read the property
        /// separately each attach their own handler to the event.
        /// </summary>
        public IObservable<CoreBluetooth.CBDiscoveredPeripheralEventArgs> DiscoveredPeripheral { get {
            return
                Observable.FromEventPattern<EventHandler<CBDiscoveredPeripheralEventArgs>, CBDiscoveredPeripheralEventArgs>(
                    x => This.DiscoveredPeripheral += x, x => This.DiscoveredPeripheral -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<CoreBluetooth.CBPeripheralEventArgs> ConnectedPeripheral { get {
            return
                Observable.FromEventPattern<EventHandler<CBPeripheralEventArgs>, CBPeripheralEventArgs>(
                    x => This.ConnectedPeripheral += x, x => This.ConnectedPeripheral -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<CoreBluetooth.CBPeripheralErrorEventArgs> DisconnectedPeripheral { get {
            return
                Observable.FromEventPattern<EventHandler<CBPeripheralErrorEventArgs>, CBPeripheralErrorEventArgs>(
                    x => This.DisconnectedPeripheral += x, x => This.DisconnectedPeripheral -= x)
                .Select(x => x.EventArgs);
        } }
        /// <summary>
        /// DisconnectedPeripheral and FailedToConnectPeripheral carry the same args type, so the
        /// type alone does not tell a subscriber which event fired. Keep the two observables apart
        /// when merging them.
        /// </summary>
        public IObservable<CoreBluetooth.CBPeripheralErrorEventArgs> FailedToConnectPeripheral { get {
            return
                Observable.FromEventPattern<EventHandler<CBPeripheralErrorEventArgs>, CBPeripheralErrorEventArgs>(
                    x => This.FailedToConnectPeripheral += x, x => This.FailedToConnectPeripheral -= x)
                .Select(x => x.EventArgs);
        } }
    }
    /// <summary>
    /// Same pattern for peripheral events. DiscoveredService carries Foundation's NSErrorEventArgs
    /// rather than a CoreBluetooth args type.
    /// </summary>
    public class CBPeripheralEvents
    {
        CBPeripheral This;
        public CBPeripheralEvents(CBPeripheral This)
        { this.This = This; }
        public IObservable<Foundation.NSErrorEventArgs> DiscoveredService { get {
            return
                Observable.FromEventPattern<EventHandler<Foundation.NSErrorEventArgs>, Foundation.NSErrorEventArgs>(
                    x => This.DiscoveredService += x, x => This.DiscoveredService -= x)
                .Select(x => x.EventArgs);
        } }
        /// <summary>
        /// UpdatedCharacterteristicValue and WroteCharacteristicValue both yield
        /// CBCharacteristicEventArgs, so only the observable used, not the value, distinguishes an
        /// update from a completed write.
        /// </summary>
        public IObservable<CoreBluetooth.CBCharacteristicEventArgs> UpdatedCharacterteristicValue { get {
            return
                Observable.FromEventPattern<EventHandler<CBCharacteristicEventArgs>, CBCharacteristicEventArgs>(
                    x => This.UpdatedCharacterteristicValue += x, x => This.UpdatedCharacterteristicValue -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<CoreBluetooth.CBCharacteristicEventArgs> WroteCharacteristicValue { get {
            return
                Observable.FromEventPattern<EventHandler<CBCharacteristicEventArgs>, CBCharacteristicEventArgs>(
                    x => This.WroteCharacteristicValue += x, x => This.WroteCharacteristicValue -= x)
                .Select(x => x.EventArgs);
        } }
    }
    /// <summary>
    /// ReadRequestReceived yields the single-request args type, while WriteRequestsReceived yields
    /// the plural one, matching the two event delegates.
    /// </summary>
    public class CBPeripheralManagerEvents
    {
        CBPeripheralManager This;
        public CBPeripheralManagerEvents(CBPeripheralManager This)
        { this.This = This; }
        public IObservable<System.EventArgs> StateUpdated { get {
            return
                Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => This.StateUpdated += x, x => This.StateUpdated -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<Foundation.NSErrorEventArgs> AdvertisingStarted { get {
            return
                Observable.FromEventPattern<EventHandler<Foundation.NSErrorEventArgs>, Foundation.NSErrorEventArgs>(
                    x => This.AdvertisingStarted += x, x => This.AdvertisingStarted -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<CoreBluetooth.CBATTRequestEventArgs> ReadRequestReceived { get {
            return
                Observable.FromEventPattern<EventHandler<CBATTRequestEventArgs>, CBATTRequestEventArgs>(
                    x => This.ReadRequestReceived += x, x => This.ReadRequestReceived -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<CoreBluetooth.CBATTRequestsEventArgs> WriteRequestsReceived { get {
            return
                Observable.FromEventPattern<EventHandler<CBATTRequestsEventArgs>, CBATTRequestsEventArgs>(
                    x => This.WriteRequestsReceived += x, x => This.WriteRequestsReceived -= x)
                .Select(x => x.EventArgs);
        } }
    }
}
