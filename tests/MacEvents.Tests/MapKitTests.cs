/*
 * Checks the map view's Events() wrapper and the local search completer delegate wrapper. Event
 * args must arrive as the same instances until disposal, and a failure callback must be an
 * ordinary value that leaves the results stream working.
 */
using System;
using System.Collections.Generic;
using Foundation;
using MapKit;
using MapKit.Rx;
using Xunit;

namespace MacEvents.Tests
{
    public class MapKitTests
    {
        [Fact]
        public void MapViewEventsEmitTypedAndPlainArgsUntilDisposed()
        {
            var mapView = new MKMapView();
            var regions = new List<MKMapViewChangeEventArgs>();
            var loads = new List<EventArgs>();
            // Each event gets its own subscription, so each can be disposed separately.
            var regionSubscription = mapView.Events().RegionChanged.Subscribe(regions.Add);
            var loadSubscription = mapView.Events().MapLoaded.Subscribe(loads.Add);
            var regionArgs = new MKMapViewChangeEventArgs();
            var loadArgs = new EventArgs();

            // RegionWillChange has no subscriber, so its args must not show up in the
            // RegionChanged list.
            mapView.RaiseRegionWillChange(new MKMapViewChangeEventArgs());
            mapView.RaiseRegionChanged(regionArgs);
            mapView.RaiseMapLoaded(loadArgs);
            regionSubscription.Dispose();
            loadSubscription.Dispose();
            // These raises come after disposal and must be ignored.
            mapView.RaiseRegionChanged(new MKMapViewChangeEventArgs());
            mapView.RaiseMapLoaded(new EventArgs());

            Assert.Same(regionArgs, Assert.Single(regions));
            Assert.Same(loadArgs, Assert.Single(loads));
        }

        [Fact]
        public void SearchCompleterFailureKeepsResultsStreamOpen()
        {
            var rx = new MKLocalSearchCompleterDelegateRx();
            var results = new List<MKLocalSearchCompleter>();
            var failures = new List<Tuple<MKLocalSearchCompleter, NSError>>();
            rx.DidUpdateResultsObs.Subscribe(results.Add);
            rx.DidFailObs.Subscribe(failures.Add);
            var completer = new MKLocalSearchCompleter();
            var error = new NSError();

            // DidFail runs first, so the later DidUpdateResults shows that a failure neither ends
            // nor blocks the results stream.
            rx.DidFail(completer, error);
            rx.DidUpdateResults(completer);

            var failure = Assert.Single(failures);
            Assert.Same(completer, failure.Item1);
            Assert.Same(error, failure.Item2);
            Assert.Same(completer, Assert.Single(results));
        }
    }
}
