/*
 * Turns the animation delegate's start and stop callbacks into observables. Start emits the
 * animation itself. Stop emits a tuple whose Item2 is the finished flag exactly as received, so
 * subscribers filter on it themselves. Both subjects are private and readonly, and each is exposed
 * as an IObservable.
 */
using System;
using Foundation;
using CoreAnimation;
using ReactiveUI.Events;

namespace CoreAnimation.Rx
{
	public class CAAnimationDelegateRx : CAAnimationDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CAAnimation> _AnimationStarted = new ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CAAnimation>();
        public System.IObservable<CoreAnimation.CAAnimation> AnimationStartedObs => this._AnimationStarted;
        public override void AnimationStarted(CAAnimation anim)
        {
            this._AnimationStarted.OnNext(anim);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<CoreAnimation.CAAnimation, bool>> _AnimationStopped = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<CoreAnimation.CAAnimation, bool>>();
        public System.IObservable<System.Tuple<CoreAnimation.CAAnimation, bool>> AnimationStoppedObs => this._AnimationStopped;
        public override void AnimationStopped(CAAnimation anim, bool finished)
        {
            this._AnimationStopped.OnNext(new Tuple<CAAnimation, bool>(anim, finished));
        }
	}
}
