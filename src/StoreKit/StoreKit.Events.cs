/*
 * Adds Events() extensions to SKRequest and SKProductsRequest. Each returns a wrapper whose
 * properties turn the request's events into observables of their event args, attaching a handler
 * for each subscription. SKProductsRequestEvents derives from SKRequestEvents, so a products
 * request exposes failure and finish as well as its response.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using StoreKit;
using System.Reactive;

namespace StoreKit
{
    public static class EventsMixin
    {
        /// <summary>
        /// The overload is chosen by static type. A products request held in a variable typed as
        /// SKRequest gets the base wrapper, which has no ReceivedResponse.
        /// </summary>
        public static SKProductsRequestEvents Events(this SKProductsRequest This)
        { return new SKProductsRequestEvents(This); }
        public static SKRequestEvents Events(this SKRequest This)
        { return new SKRequestEvents(This); }
    }
    public class SKProductsRequestEvents : SKRequestEvents
    {
        SKProductsRequest This;
        /// <summary>
        /// The same object is stored twice: here typed as SKProductsRequest to reach
        /// ReceivedResponse, and in the base class for the shared events.
        /// </summary>
        public SKProductsRequestEvents(SKProductsRequest This) : base(This)
        { this.This = This; }
        public IObservable<StoreKit.SKProductsRequestResponseEventArgs> ReceivedResponse { get {
            return
                Observable.FromEventPattern<EventHandler<SKProductsRequestResponseEventArgs>, SKProductsRequestResponseEventArgs>(
                    x => This.ReceivedResponse += x, x => This.ReceivedResponse -= x)
                .Select(x => x.EventArgs);
        } }
    }
    public class SKRequestEvents
    {
        SKRequest This;
        public SKRequestEvents(SKRequest This)
        { this.This = This; }
        public IObservable<StoreKit.SKRequestErrorEventArgs> RequestFailed { get {
            return
                Observable.FromEventPattern<EventHandler<SKRequestErrorEventArgs>, SKRequestErrorEventArgs>(
                    x => This.RequestFailed += x, x => This.RequestFailed -= x)
                .Select(x => x.EventArgs);
        } }
        /// <summary>
        /// This uses the non-generic EventHandler, so each value is a plain EventArgs that carries
        /// no data and only signals that the request ended.
        /// </summary>
        public IObservable<System.EventArgs> RequestFinished { get {
            return
                Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => This.RequestFinished += x, x => This.RequestFinished -= x)
                .Select(x => x.EventArgs);
        } }
    }
}
