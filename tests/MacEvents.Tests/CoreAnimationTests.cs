/*
 * Checks the CAAnimation event wrappers and the animation delegate wrapper. The first test raises
 * each event once while subscribed and once after disposing. It then uses reflection to confirm
 * that the events hold no leftover handlers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CoreAnimation;
using CoreAnimation.Rx;
using Xunit;

namespace MacEvents.Tests
{
    public class CoreAnimationTests
    {
        [Fact]
        public void AnimationEventsEmitTheRaisedArgsUntilDisposed()
        {
            var animation = new CAAnimation();
            var started = new List<EventArgs>();
            var stopped = new List<CAAnimationStateEventArgs>();
            var startSubscription = animation.Events().AnimationStarted.Subscribe(started.Add);
            var stopSubscription = animation.Events().AnimationStopped.Subscribe(stopped.Add);
            var startArgs = new EventArgs();
            var stopArgs = new CAAnimationStateEventArgs();

            // Only these two raises happen while subscribed; the two after disposal must not reach
            // the lists.
            animation.RaiseAnimationStarted(startArgs);
            animation.RaiseAnimationStopped(stopArgs);
            startSubscription.Dispose();
            stopSubscription.Dispose();
            animation.RaiseAnimationStarted(new EventArgs());
            animation.RaiseAnimationStopped(new CAAnimationStateEventArgs());

            Assert.Same(startArgs, Assert.Single(started));
            Assert.Same(stopArgs, Assert.Single(stopped));
            // A field-like event's backing field has the event's name and becomes null once its
            // last handler is removed, so null here means disposal unhooked every handler the
            // wrappers added.
            foreach (var name in new[] { "AnimationStarted", "AnimationStopped" })
                Assert.Null(typeof(CAAnimation).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(animation));
        }

        [Fact]
        public void AnimationDelegateForwardsTheFinishedFlag()
        {
            var rx = new CAAnimationDelegateRx();
            var stopped = new List<Tuple<CAAnimation, bool>>();
            rx.AnimationStoppedObs.Subscribe(stopped.Add);
            var animation = new CAAnimation();

            // Passing false and then true checks that the flag is forwarded as given and in order,
            // not fixed to one value.
            rx.AnimationStopped(animation, false);
            rx.AnimationStopped(animation, true);

            Assert.Same(animation, stopped[0].Item1);
            Assert.Equal(new[] { false, true }, new[] { stopped[0].Item2, stopped[1].Item2 });
        }
    }
}
