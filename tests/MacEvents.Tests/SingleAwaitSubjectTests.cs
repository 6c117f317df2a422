/*
 * Checks that SingleAwaitSubject pushes values only to current subscribers, and that awaiting it
 * gives the first value pushed after the await began.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ReactiveUI.Events;
using Xunit;

namespace MacEvents.Tests
{
    public class SingleAwaitSubjectTests
    {
        [Fact]
        public void SubscriberSeesOnlyValuesPushedWhileSubscribed()
        {
            var subject = new SingleAwaitSubject<int>();
            var seen = new List<int>();
            // Pushed before subscribing, so with no replay it is never seen; the 3 pushed after
            // disposal is dropped as well.
            subject.OnNext(1);
            var subscription = subject.Subscribe(seen.Add);
            subject.OnNext(2);
            subscription.Dispose();
            subject.OnNext(3);
            Assert.Equal(new[] { 2 }, seen);
        }

        [Fact]
        public async Task AwaitReturnsTheNextValuePushedAfterTheAwaitBegan()
        {
            var subject = new SingleAwaitSubject<int>();
            subject.OnNext(1);
            var next = Next(subject);
            Assert.False(next.IsCompleted);
            subject.OnNext(2);
            subject.OnNext(3);
            // WaitAsync fails the test after five seconds rather than letting it hang if no value
            // completes the await.
            Assert.Equal(2, await next.WaitAsync(TimeSpan.FromSeconds(5)));
        }

        static async Task<int> Next(SingleAwaitSubject<int> subject)
        {
            return await subject;
        }
    }
}
