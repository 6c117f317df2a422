/*
 * Checks which Events() wrapper a products request gets. Called on an SKProductsRequest, the
 * wrapper exposes the request's own response event plus the failure and finish events inherited
 * from SKRequest.
 */
using System;
using System.Collections.Generic;
using StoreKit;
using Xunit;

namespace MacEvents.Tests
{
    public class StoreKitTests
    {
        [Fact]
        public void ProductsRequestEventsIncludeTheBaseRequestEvents()
        {
            var request = new SKProductsRequest();
            var events = request.Events();
            var responses = new List<SKProductsRequestResponseEventArgs>();
            var failures = new List<SKRequestErrorEventArgs>();
            var finishes = new List<EventArgs>();
            events.ReceivedResponse.Subscribe(responses.Add);
            events.RequestFailed.Subscribe(failures.Add);
            events.RequestFinished.Subscribe(finishes.Add);
            var response = new SKProductsRequestResponseEventArgs();
            var failure = new SKRequestErrorEventArgs();
            var finish = new EventArgs();

            // Each Raise method on SKProductsRequest and its base invokes its event directly, so
            // every list should receive exactly the one args instance passed.
            request.RaiseReceivedResponse(response);
            request.RaiseRequestFailed(failure);
            request.RaiseRequestFinished(finish);

            Assert.Same(response, Assert.Single(responses));
            Assert.Same(failure, Assert.Single(failures));
            Assert.Same(finish, Assert.Single(finishes));
        }

        [Fact]
        public void ProductsRequestTypedAsRequestGetsTheBaseWrapper()
        {
            // Typing the variable as SKRequest makes the compiler pick the extension method from
            // that static type, so the base wrapper is returned even though the object is a
            // products request.
            SKRequest request = new SKProductsRequest();
            var events = request.Events();
            var finishes = new List<EventArgs>();
            events.RequestFinished.Subscribe(finishes.Add);

            request.RaiseRequestFinished(new EventArgs());

            Assert.Equal(typeof(SKRequestEvents), events.GetType());
            Assert.Single(finishes);
        }
    }
}
