/*
 * Adds an Events() extension to SKPhysicsWorld whose wrapper exposes begin contact and end contact
 * as observables. These events use the non-generic EventHandler, so each value is a plain
 * EventArgs that carries no contact data. A handler is attached for each subscription and removed
 * when that subscription is disposed.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using SpriteKit;
using System.Reactive;

namespace SpriteKit
{
    public static class EventsMixin
    {
        public static SKPhysicsWorldEvents Events(this SKPhysicsWorld This)
        { return new SKPhysicsWorldEvents(This); }
    }
    public class SKPhysicsWorldEvents
    {
        SKPhysicsWorld This;
        public SKPhysicsWorldEvents(SKPhysicsWorld This)
        { this.This = This; }
        public IObservable<System.EventArgs> DidBeginContact { get {
            return
                Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => This.DidBeginContact += x, x => This.DidBeginContact -= x)
                .Select(x => x.EventArgs);
        } }
        public IObservable<System.EventArgs> DidEndContact { get {
            return
                Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => This.DidEndContact += x, x => This.DidEndContact -= x)
                .Select(x => x.EventArgs);
        } }
    }
}
