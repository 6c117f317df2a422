/*
 * Adds an Events() extension on CAAnimation that wraps the animation in a new CAAnimationEvents
 * object. Its two properties turn the AnimationStarted and AnimationStopped .NET events into
 * observables of their event arguments, dropping the sender.
 */
using System;
using System.Reactive.Linq;
using CoreAnimation;

namespace CoreAnimation
{
	
	public static class EventsMixin
	{
		public static CAAnimationEvents Events(this CAAnimation This) { return new CAAnimationEvents(This); }
	}
	
	public class CAAnimationEvents
    {
        CAAnimation This;
        
        public CAAnimationEvents(CAAnimation This)
        {
            this.This = This;
        }

        public IObservable<EventArgs> AnimationStarted
        {
            get
            {
                // Each read builds a new observable. Rx attaches the handler on subscribe and
                // removes it when the subscription is disposed.
                return Observable.FromEventPattern<EventHandler, EventArgs>(x => This.AnimationStarted += x, x => This.AnimationStarted -= x)
                                 .Select(x => x.EventArgs);
            }
        }

        public IObservable<CAAnimationStateEventArgs> AnimationStopped
        {
            get
            {
                return Observable.FromEventPattern<EventHandler<CAAnimationStateEventArgs>, CAAnimationStateEventArgs>(x => This.AnimationStopped += x, x => This.AnimationStopped -= x)
                                 .Select(x => x.EventArgs);
            }
        }
    }
}
