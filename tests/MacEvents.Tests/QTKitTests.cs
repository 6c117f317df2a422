/*
 * Checks that the capture file output delegate wrapper gives WillFinishRecording and
 * DidFinishRecording separate streams, each fed only by its own callback.
 */
using System;
using System.Collections.Generic;
using Foundation;
using QTKit;
using QTKit.Rx;
using Xunit;

namespace MacEvents.Tests
{
    public class QTKitTests
    {
        [Fact]
        public void WillFinishAndDidFinishRecordingEachReachTheirOwnStream()
        {
            var rx = new QTCaptureFileOutputDelegateRx();
            var order = new List<string>();
            var finished = new List<Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>>();
            // Both streams append to one shared list, so the recorded order shows which callback
            // fed which stream.
            rx.WillFinishRecordingObs.Subscribe(x => order.Add("will"));
            rx.DidFinishRecordingObs.Subscribe(x => order.Add("did"));
            // A second subscriber on the same stream collects the full tuple; Item3 must be the
            // very array passed in.
            rx.DidFinishRecordingObs.Subscribe(finished.Add);
            var output = new QTCaptureFileOutput();
            var url = new NSUrl();
            var connections = new[] { new QTCaptureConnection() };
            var reason = new NSError();

            rx.WillFinishRecording(output, url, connections, reason);
            rx.DidFinishRecording(output, url, connections, reason);

            Assert.Equal(new[] { "will", "did" }, order);
            var done = Assert.Single(finished);
            Assert.Same(output, done.Item1);
            Assert.Same(url, done.Item2);
            Assert.Same(connections, done.Item3);
            Assert.Same(reason, done.Item4);
        }
    }
}
