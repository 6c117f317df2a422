// Stand-in for the macOS platform's MapKit bindings, holding only what the library uses, so that
// it builds and runs off macOS. It is not the platform.
using System;
using Foundation;

namespace MapKit
{
    public class MKLocalSearchCompleter : NSObject { }

    public class MKMapViewDragStateEventArgs : EventArgs { }

    public class MKMapViewAnnotationEventArgs : EventArgs { }

    public class MKDidAddOverlayRenderersEventArgs : EventArgs { }

    public class MKAnnotationViewEventArgs : EventArgs { }

    public class MKDidFinishRenderingMapEventArgs : EventArgs { }

    public class MKUserLocationEventArgs : EventArgs { }

    public class MKMapViewChangeEventArgs : EventArgs { }

    /// <summary>
    /// MKMapView derives from NSObject here rather than from NSView as in MapKit.
    /// </summary>
    public class MKMapView : NSObject
    {
        public event EventHandler<MKMapViewDragStateEventArgs> ChangedDragState;
        public event EventHandler<MKMapViewAnnotationEventArgs> DidAddAnnotationViews;
        public event EventHandler<MKDidAddOverlayRenderersEventArgs> DidAddOverlayRenderers;
        public event EventHandler<MKAnnotationViewEventArgs> DidDeselectAnnotationView;
        public event EventHandler<NSErrorEventArgs> DidFailToLocateUser;
        public event EventHandler<MKDidFinishRenderingMapEventArgs> DidFinishRenderingMap;
        public event EventHandler<MKAnnotationViewEventArgs> DidSelectAnnotationView;
        public event EventHandler DidStopLocatingUser;
        public event EventHandler<MKUserLocationEventArgs> DidUpdateUserLocation;
        public event EventHandler<NSErrorEventArgs> LoadingMapFailed;
        public event EventHandler MapLoaded;
        public event EventHandler<MKMapViewChangeEventArgs> RegionChanged;
        public event EventHandler<MKMapViewChangeEventArgs> RegionWillChange;
        public event EventHandler WillStartLoadingMap;
        public event EventHandler WillStartLocatingUser;
        public event EventHandler WillStartRenderingMap;

        /// <summary>
        /// MapKit's bindings have no public Raise methods, because the platform raises these events
        /// itself. Here each one fires its event synchronously on the caller's thread and does
        /// nothing when no handler is attached.
        /// </summary>
        public void RaiseChangedDragState(MKMapViewDragStateEventArgs args) { ChangedDragState?.Invoke(this, args); }
        public void RaiseDidAddAnnotationViews(MKMapViewAnnotationEventArgs args) { DidAddAnnotationViews?.Invoke(this, args); }
        public void RaiseDidAddOverlayRenderers(MKDidAddOverlayRenderersEventArgs args) { DidAddOverlayRenderers?.Invoke(this, args); }
        public void RaiseDidDeselectAnnotationView(MKAnnotationViewEventArgs args) { DidDeselectAnnotationView?.Invoke(this, args); }
        public void RaiseDidFailToLocateUser(NSErrorEventArgs args) { DidFailToLocateUser?.Invoke(this, args); }
        public void RaiseDidFinishRenderingMap(MKDidFinishRenderingMapEventArgs args) { DidFinishRenderingMap?.Invoke(this, args); }
        public void RaiseDidSelectAnnotationView(MKAnnotationViewEventArgs args) { DidSelectAnnotationView?.Invoke(this, args); }
        public void RaiseDidStopLocatingUser(EventArgs args) { DidStopLocatingUser?.Invoke(this, args); }
        public void RaiseDidUpdateUserLocation(MKUserLocationEventArgs args) { DidUpdateUserLocation?.Invoke(this, args); }
        public void RaiseLoadingMapFailed(NSErrorEventArgs args) { LoadingMapFailed?.Invoke(this, args); }
        public void RaiseMapLoaded(EventArgs args) { MapLoaded?.Invoke(this, args); }
        public void RaiseRegionChanged(MKMapViewChangeEventArgs args) { RegionChanged?.Invoke(this, args); }
        public void RaiseRegionWillChange(MKMapViewChangeEventArgs args) { RegionWillChange?.Invoke(this, args); }
        public void RaiseWillStartLoadingMap(EventArgs args) { WillStartLoadingMap?.Invoke(this, args); }
        public void RaiseWillStartLocatingUser(EventArgs args) { WillStartLocatingUser?.Invoke(this, args); }
        public void RaiseWillStartRenderingMap(EventArgs args) { WillStartRenderingMap?.Invoke(this, args); }
    }

    public class MKLocalSearchCompleterDelegate : NSObject
    {
        public virtual void DidUpdateResults(MKLocalSearchCompleter completer) { }
        public virtual void DidFail(MKLocalSearchCompleter completer, NSError error) { }
    }
}
