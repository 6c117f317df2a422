/*
 * Turns the local search completer's delegate callbacks into observables. One stream reports
 * updated results and one reports failures. Each override forwards to its subject, which the
 * matching Obs property exposes.
 */
using System;
using MapKit;
using ReactiveUI.Events;

namespace MapKit.Rx
{
    public class MKLocalSearchCompleterDelegateRx : MKLocalSearchCompleterDelegate
    {
        /// <summary>
        /// This stream emits the completer itself rather than the results, so subscribers read the
        /// results from the emitted completer.
        /// </summary>
        readonly SingleAwaitSubject<MKLocalSearchCompleter> _DidUpdateResults
            = new SingleAwaitSubject<MKLocalSearchCompleter>();
        public IObservable<MKLocalSearchCompleter> DidUpdateResultsObs
        {
            get { return _DidUpdateResults; }
        }
        public override void DidUpdateResults(MKLocalSearchCompleter completer) =>
            _DidUpdateResults.OnNext(completer);

        /// <summary>
        /// Failures are sent through OnNext as ordinary values in a tuple with the NSError. They do
        /// not end DidFailObs.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<MKLocalSearchCompleter, Foundation.NSError>> _DidFail
            = new SingleAwaitSubject<Tuple<MKLocalSearchCompleter, Foundation.NSError>>();
        public IObservable<Tuple<MKLocalSearchCompleter, Foundation.NSError>> DidFailObs
        {
            get { return _DidFail; }
        }
        public override void DidFail(MKLocalSearchCompleter completer, Foundation.NSError error) =>
            _DidFail.OnNext(Tuple.Create(completer, error));
    }
}
