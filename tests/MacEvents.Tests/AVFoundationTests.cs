/*
 * Checks that the capture-output delegate wrappers turn each delegate callback into one value on
 * its own observable, carrying the callback's arguments as a tuple in the same order. Each test
 * subscribes plain lists, calls the delegate methods directly and then inspects the lists.
 */
using System;
using System.Collections.Generic;
using AVFoundation;
using AVFoundation.Rx;
using CoreMedia;
using Foundation;
using Xunit;

namespace MacEvents.Tests
{
    public class AVFoundationTests
    {
        [Fact]
        public void SampleBufferCallbacksReachOnlyTheirOwnStream()
        {
            var rx = new AVCaptureVideoDataOutputSampleBufferDelegateRx();
            var output = new AVCaptureOutput();
            var buffer = new CMSampleBuffer();
            var connection = new AVCaptureConnection();
            var dropped = new List<Tuple<AVCaptureOutput, CMSampleBuffer, AVCaptureConnection>>();
            var delivered = new List<Tuple<AVCaptureOutput, CMSampleBuffer, AVCaptureConnection>>();
            rx.DidDropSampleBufferObs.Subscribe(dropped.Add);
            rx.DidOutputSampleBufferObs.Subscribe(delivered.Add);

            // A delivered frame must reach the output stream only, and the dropped list must stay
            // empty.
            rx.DidOutputSampleBuffer(output, buffer, connection);
            Assert.Empty(dropped);
            var frame = Assert.Single(delivered);
            Assert.Same(output, frame.Item1);
            Assert.Same(buffer, frame.Item2);
            Assert.Same(connection, frame.Item3);

            // Dropping the same buffer afterwards adds one dropped value and leaves delivered at
            // its single item.
            rx.DidDropSampleBuffer(output, buffer, connection);
            Assert.Single(dropped);
            Assert.Single(delivered);
        }

        /// <summary>
        /// Adds nothing to its base type; the second test builds its delegate through it.
        /// </summary>
        class RecordingDelegate : AVCaptureFileOutputRecordingDelegateRx { }

        [Fact]
        public void FinishedRecordingErrorArrivesAsAValueAndTheStreamGoesOn()
        {
            var rx = new RecordingDelegate();
            var seen = new List<Tuple<AVCaptureFileOutput, NSUrl, NSObject[], NSError>>();
            var ended = false;
            // The error and completion handlers both set ended, so the last assertion catches any
            // way the stream could terminate.
            rx.FinishedRecordingObs.Subscribe(seen.Add, e => ended = true, () => ended = true);
            var error = new NSError();

            // A non-null NSError is expected as Item4 of an ordinary value, not as OnError; the
            // null-error call after it shows the stream still delivers.
            rx.FinishedRecording(new AVCaptureFileOutput(), new NSUrl(), new NSObject[0], error);
            rx.FinishedRecording(new AVCaptureFileOutput(), new NSUrl(), new NSObject[0], null);

            Assert.Equal(2, seen.Count);
            Assert.Same(error, seen[0].Item4);
            Assert.Null(seen[1].Item4);
            Assert.False(ended);
        }
    }
}
