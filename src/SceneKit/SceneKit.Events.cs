/*
 * Adds an Events() extension to SCNPhysicsWorld that returns a wrapper exposing the world's three
 * contact events as observables of SCNPhysicsContactEventArgs. Each property builds a
 * FromEventPattern observable, and Select drops the sender.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using SceneKit;
using System.Reactive;

namespace SceneKit
{
    public static class EventsMixin
    {
        /// <summary>
        /// Each call allocates a new wrapper that holds only a reference to the world.
        /// </summary>
        public static SCNPhysicsWorldEvents Events(this SCNPhysicsWorld This)
        { return new SCNPhysicsWorldEvents(This); }
    }
    public class SCNPhysicsWorldEvents
    {
        SCNPhysicsWorld This;
        public SCNPhysicsWorldEvents(SCNPhysicsWorld This)
        { this.This = This; }
        /// <summary>
        /// A new observable is built on every read of the property, and nothing is attached until
        /// Subscribe is called. Each subscriber then adds its own handler to the world's event, and
        /// disposing the subscription removes it.
        /// </summary>
        public IObservable<SceneKit.SCNPhysicsContactEventArgs> DidBeginContact { get {
            return
                Observable.FromEventPattern<EventHandler<SCNPhysicsContactEventArgs>, SCNPhysicsContactEventArgs>(
                    x => This.DidBeginContact += x, x => This.DidBeginContact -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<SceneKit.SCNPhysicsContactEventArgs> DidEndContact { get {
            return
                Observable.FromEventPattern<EventHandler<SCNPhysicsContactEventArgs>, SCNPhysicsContactEventArgs>(
                    x => This.DidEndContact += x, x => This.DidEndContact -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<SceneKit.SCNPhysicsContactEventArgs> DidUpdateContact { get {
            return
                Observable.FromEventPattern<EventHandler<SCNPhysicsContactEventArgs>, SCNPhysicsContactEventArgs>(
                    x => This.DidUpdateContact += x, x => This.DidUpdateContact -= x)
                .Select(x => x.EventArgs);
        } }
    }
}
