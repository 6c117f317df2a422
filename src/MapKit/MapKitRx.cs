/*
 * Wraps MKMapView's .NET events as Rx observables through an Events() extension method. Each
 * property builds a new observable with Observable.FromEventPattern, so a handler is attached to
 * the map view only when someone subscribes and is removed when that subscription is disposed.
 * Every stream drops the sender and emits just the event args.
 */
using System;
using System.Reactive.Linq;

namespace MapKit
{
	/// <summary>
	/// This extension lets callers write mapView.Events().RegionChanged and similar without
	/// building the wrapper themselves.
	/// </summary>
	public static class EventsMixin
	{
		/// <summary>
		/// A new wrapper is created on every call. It holds only the map view reference, so
		/// creating several of them is harmless.
		/// </summary>
		public static MKMapViewEvents Events(this MKMapView This)
		{
			return new MKMapViewEvents(This);
		}
	}

	/// <summary>
	/// This class holds no subscriptions of its own. All wiring happens inside the observables its
	/// properties return.
	/// </summary>
	public class MKMapViewEvents
	{
		/// <summary>
		/// This field is the map view whose events are added and removed by each property's handler
		/// lambdas.
		/// </summary>
		MKMapView This;
		public MKMapViewEvents(MKMapView This)
		{
			this.This = This;
		}

		/// <summary>
		/// Each subscriber gets its own handler on the map view, so two subscriptions mean two
		/// handlers and two deliveries per event. Select drops the sender and keeps the EventArgs.
		/// </summary>
		public IObservable<MKMapViewDragStateEventArgs> ChangedDragState
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKMapViewDragStateEventArgs>, MKMapViewDragStateEventArgs>(
					x => This.ChangedDragState += x,
					x => This.ChangedDragState -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<MKMapViewAnnotationEventArgs> DidAddAnnotationViews
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKMapViewAnnotationEventArgs>, MKMapViewAnnotationEventArgs>(
					x => This.DidAddAnnotationViews += x,
					x => This.DidAddAnnotationViews -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<MKDidAddOverlayRenderersEventArgs> DidAddOverlayRenderers
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKDidAddOverlayRenderersEventArgs>, MKDidAddOverlayRenderersEventArgs>(
					x => This.DidAddOverlayRenderers += x,
					x => This.DidAddOverlayRenderers -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<MKAnnotationViewEventArgs> DidDeselectAnnotationView
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKAnnotationViewEventArgs>, MKAnnotationViewEventArgs>(
					x => This.DidDeselectAnnotationView += x,
					x => This.DidDeselectAnnotationView -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<Foundation.NSErrorEventArgs> DidFailToLocateUser
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<Foundation.NSErrorEventArgs>, Foundation.NSErrorEventArgs>(
					x => This.DidFailToLocateUser += x,
					x => This.DidFailToLocateUser -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<MKDidFinishRenderingMapEventArgs> DidFinishRenderingMap
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKDidFinishRenderingMapEventArgs>, MKDidFinishRenderingMapEventArgs>(
					x => This.DidFinishRenderingMap += x,
					x => This.DidFinishRenderingMap -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<MKAnnotationViewEventArgs> DidSelectAnnotationView
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKAnnotationViewEventArgs>, MKAnnotationViewEventArgs>(
					x => This.DidSelectAnnotationView += x,
					x => This.DidSelectAnnotationView -= x).Select(x => x.EventArgs);
			}
		}

		/// <summary>
		/// These events use plain EventHandler, so the non-generic FromEventPattern is used here.
		/// </summary>
		public IObservable<EventArgs> DidStopLocatingUser
		{
			get
			{
				// The non-generic overload types EventArgs as object, so the cast restores the
				// EventArgs type the property declares.
				return Observable.FromEventPattern(
					x => This.DidStopLocatingUser += x,
					x => This.DidStopLocatingUser -= x).Select(x => (EventArgs)x.EventArgs);
			}
		}

		public IObservable<MKUserLocationEventArgs> DidUpdateUserLocation
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKUserLocationEventArgs>, MKUserLocationEventArgs>(
					x => This.DidUpdateUserLocation += x,
					x => This.DidUpdateUserLocation -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<Foundation.NSErrorEventArgs> LoadingMapFailed
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<Foundation.NSErrorEventArgs>, Foundation.NSErrorEventArgs>(
					x => This.LoadingMapFailed += x,
					x => This.LoadingMapFailed -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<EventArgs> MapLoaded
		{
			get
			{
				return Observable.FromEventPattern(
					x => This.MapLoaded += x,
					x => This.MapLoaded -= x).Select(x => (EventArgs)x.EventArgs);
			}
		}

		/// <summary>
		/// RegionWillChange and RegionChanged share the same args type, so subscribers tell them
		/// apart only by which property they used.
		/// </summary>
		public IObservable<MKMapViewChangeEventArgs> RegionChanged
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKMapViewChangeEventArgs>, MKMapViewChangeEventArgs>(
					x => This.RegionChanged += x,
					x => This.RegionChanged -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<MKMapViewChangeEventArgs> RegionWillChange
		{
			get
			{
				return Observable.FromEventPattern<EventHandler<MKMapViewChangeEventArgs>, MKMapViewChangeEventArgs>(
					x => This.RegionWillChange += x,
					x => This.RegionWillChange -= x).Select(x => x.EventArgs);
			}
		}

		public IObservable<EventArgs> WillStartLoadingMap
		{
			get
			{
				return Observable.FromEventPattern(
					x => This.WillStartLoadingMap += x,
					x => This.WillStartLoadingMap -= x).Select(x => (EventArgs)x.EventArgs);
			}
		}

		public IObservable<EventArgs> WillStartLocatingUser
		{
			get
			{
				return Observable.FromEventPattern(
					x => This.WillStartLocatingUser += x,
					x => This.WillStartLocatingUser -= x).Select(x => (EventArgs)x.EventArgs);
			}
		}

		public IObservable<EventArgs> WillStartRenderingMap
		{
			get
			{
				return Observable.FromEventPattern(
					x => This.WillStartRenderingMap += x,
					x => This.WillStartRenderingMap -= x).Select(x => (EventArgs)x.EventArgs);
			}
		}

	}
}
