/*
 * Checks that the scanner view delegate wrapper's DidScan callback emits one tuple of view, url,
 * data and error in argument order, without also firing the scan-to-url stream.
 */
using System;
using System.Collections.Generic;
using Foundation;
using ImageKit;
using ImageKit.Rx;
using Xunit;

namespace MacEvents.Tests
{
    public class ImageKitTests
    {
        [Fact]
        public void ScannerDidScanCarriesUrlDataAndError()
        {
            var rx = new IKScannerDeviceViewDelegateRx();
            var scans = new List<Tuple<IKScannerDeviceView, NSUrl, NSData, NSError>>();
            var toUrl = new List<Tuple<IKScannerDeviceView, NSUrl, NSError>>();
            rx.DidScanObs.Subscribe(scans.Add);
            rx.DidScanToUrlObs.Subscribe(toUrl.Add);
            var view = new IKScannerDeviceView();
            var url = new NSUrl();
            var data = new NSData();
            var error = new NSError();

            // A non-null error is passed alongside the data, and the test expects it as Item4 of
            // an ordinary value.
            rx.DidScan(view, url, data, error);

            Assert.Empty(toUrl);
            var scan = Assert.Single(scans);
            Assert.Same(view, scan.Item1);
            Assert.Same(url, scan.Item2);
            Assert.Same(data, scan.Item3);
            Assert.Same(error, scan.Item4);
        }
    }
}
