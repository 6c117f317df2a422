/*
 * Drives the library's reactive wrappers by hand. It calls delegate methods and raises map-view
 * events directly, numbering and printing whatever reaches each subscription. It then shows that
 * awaiting a SingleAwaitSubject yields the first value pushed after the await began.
 */
using System;
using System.Threading.Tasks;
using AppKit;
using AppKit.Rx;
using Foundation;
using MapKit;
using ReactiveUI.Events;

namespace Example
{
    /// <summary>
    /// Plays the platform's part on the stand-in: it calls the delegate and raises the map view's
    /// event as macOS would, and prints what reaches each subscription.
    /// </summary>
    class Program
    {
        static async Task Main()
        {
            var tableDelegate = new NSTableViewDelegateRx();
            var selections = 0;
            tableDelegate.SelectionDidChangeObs.Subscribe(n => Console.WriteLine($"SelectionDidChange #{++selections}: {n}"));
            tableDelegate.DidClickTableColumnObs.Subscribe(t => Console.WriteLine($"DidClickTableColumn: {t.Item1}, {t.Item2}"));
            tableDelegate.SelectionDidChange(new NSNotification());
            tableDelegate.SelectionDidChange(new NSNotification());
            tableDelegate.DidClickTableColumn(new NSTableView(), new NSTableColumn());

            var mapView = new MKMapView();
            var regions = 0;
            var subscription = mapView.Events().RegionChanged.Subscribe(e => Console.WriteLine($"RegionChanged #{++regions}: {e}"));
            mapView.RaiseRegionChanged(new MKMapViewChangeEventArgs());
            mapView.RaiseRegionChanged(new MKMapViewChangeEventArgs());
            // The raise after Dispose shows whether the handler was detached, because regions
            // counts only deliveries that actually reached the lambda.
            subscription.Dispose();
            mapView.RaiseRegionChanged(new MKMapViewChangeEventArgs());
            Console.WriteLine($"RegionChanged raised once more after dispose; received in all: {regions}");

            var subject = new SingleAwaitSubject<string>();
            // NextValue runs synchronously up to its await, and awaiting an observable subscribes
            // at once, so the subject already has a subscriber when OnNext runs below. A value
            // pushed before that point would be missed, since the subject is hot.
            var next = NextValue(subject);
            subject.OnNext("first value after the await");
            Console.WriteLine($"Awaited: {await next}");
        }

        static async Task<string> NextValue(SingleAwaitSubject<string> subject)
        {
            return await subject;
        }
    }
}
