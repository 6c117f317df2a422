// Stand-in for the macOS platform's StoreKit bindings, holding only what the library uses, so that
// it builds and runs off macOS. It is not the platform.
using System;
using Foundation;

namespace StoreKit
{
    public class SKRequestErrorEventArgs : EventArgs { }

    public class SKProductsRequestResponseEventArgs : EventArgs { }

    public class SKRequest : NSObject
    {
        public event EventHandler<SKRequestErrorEventArgs> RequestFailed;
        public event EventHandler RequestFinished;

        public void RaiseRequestFailed(SKRequestErrorEventArgs args) { RequestFailed?.Invoke(this, args); }
        public void RaiseRequestFinished(EventArgs args) { RequestFinished?.Invoke(this, args); }
    }

    public class SKProductsRequest : SKRequest
    {
        public event EventHandler<SKProductsRequestResponseEventArgs> ReceivedResponse;

        public void RaiseReceivedResponse(SKProductsRequestResponseEventArgs args) { ReceivedResponse?.Invoke(this, args); }
    }
}
