/*
 * Turns the scanner device view's delegate callbacks into observables. There is one stream for
 * errors and one for each of the two scan-completion callbacks. Each override packs its arguments
 * into a tuple in parameter order and sends it to its subject, which the matching Obs property
 * exposes.
 */
using System;
using ImageKit;
using ReactiveUI.Events;

namespace ImageKit.Rx
{
    public class IKScannerDeviceViewDelegateRx : IKScannerDeviceViewDelegate
    {
        readonly SingleAwaitSubject<Tuple<IKScannerDeviceView, Foundation.NSError>> _DidEncounterError
            = new SingleAwaitSubject<Tuple<IKScannerDeviceView, Foundation.NSError>>();
        public IObservable<Tuple<IKScannerDeviceView, Foundation.NSError>> DidEncounterErrorObs
        {
            get { return _DidEncounterError; }
        }
        public override void DidEncounterError(IKScannerDeviceView scannerDeviceView, Foundation.NSError error) =>
            _DidEncounterError.OnNext(Tuple.Create(scannerDeviceView, error));

        /// <summary>
        /// Url, data and error are all forwarded exactly as received. The code does not check which
        /// of them are set, so subscribers must decide how to interpret the combination.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<IKScannerDeviceView, Foundation.NSUrl, Foundation.NSData, Foundation.NSError>> _DidScan
            = new SingleAwaitSubject<Tuple<IKScannerDeviceView, Foundation.NSUrl, Foundation.NSData, Foundation.NSError>>();
        public IObservable<Tuple<IKScannerDeviceView, Foundation.NSUrl, Foundation.NSData, Foundation.NSError>> DidScanObs
        {
            get { return _DidScan; }
        }
        public override void DidScan(IKScannerDeviceView scannerDeviceView, Foundation.NSUrl url, Foundation.NSData data, Foundation.NSError error) =>
            _DidScan.OnNext(Tuple.Create(scannerDeviceView, url, data, error));

        /// <summary>
        /// This stream differs from DidScanObs in that it has no data item. Its tuple holds only
        /// the view, the url and the error.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<IKScannerDeviceView, Foundation.NSUrl, Foundation.NSError>> _DidScanToUrl
            = new SingleAwaitSubject<Tuple<IKScannerDeviceView, Foundation.NSUrl, Foundation.NSError>>();
        public IObservable<Tuple<IKScannerDeviceView, Foundation.NSUrl, Foundation.NSError>> DidScanToUrlObs
        {
            get { return _DidScanToUrl; }
        }
        public override void DidScanToUrl(IKScannerDeviceView scannerDeviceView, Foundation.NSUrl url, Foundation.NSError error) =>
            _DidScanToUrl.OnNext(Tuple.Create(scannerDeviceView, url, error));
    }
}
