/*
 * Turns the device browser view's error callback into an observable: DidEncounterError pairs the
 * view with its NSError in a tuple and sends it to subscribers of DidEncounterErrorObs.
 */
using System;
using ImageKit;
using ReactiveUI.Events;

namespace ImageKit.Rx
{
    public class IKDeviceBrowserViewDelegateRx : IKDeviceBrowserViewDelegate
    {
        readonly SingleAwaitSubject<Tuple<IKDeviceBrowserView, Foundation.NSError>> _DidEncounterError
            = new SingleAwaitSubject<Tuple<IKDeviceBrowserView, Foundation.NSError>>();
        public IObservable<Tuple<IKDeviceBrowserView, Foundation.NSError>> DidEncounterErrorObs
        {
            get { return _DidEncounterError; }
        }
        public override void DidEncounterError(IKDeviceBrowserView deviceBrowserView, Foundation.NSError error) =>
            _DidEncounterError.OnNext(Tuple.Create(deviceBrowserView, error));
    }
}
