/*
 * Turns four AVFoundation capture delegate callback sets into observable streams. Each class
 * subclasses a platform delegate, keeps one private SingleAwaitSubject per overridden callback,
 * and exposes it through a read-only IObservable property named after the callback with an Obs
 * suffix. When the platform calls an override, its arguments are packed in parameter order into a
 * System.Tuple (Item1 is the first parameter) and pushed with OnNext. The override does nothing
 * else. Callbacks reach the overrides only once the instance is set as the delegate of a capture
 * output.
 */
using System;
using Foundation;
using AVFoundation;
using CoreMedia;
using ReactiveUI.Events;

namespace AVFoundation.Rx
{
	/// <summary>
	/// Concrete, so an instance can be created and set as a delegate directly. Dropped frames and
	/// delivered frames go to separate subjects, so a subscriber to one stream sees nothing from
	/// the other.
	/// </summary>
	public class AVCaptureVideoDataOutputSampleBufferDelegateRx : AVCaptureVideoDataOutputSampleBufferDelegate
	{

        /// <summary>
        /// Readonly, so DidDropSampleBufferObs returns this same subject for the instance's whole
        /// life, and every subscription taken from it sees later callbacks.
        /// </summary>
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>> _DidDropSampleBuffer = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>>();
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>> _DidOutputSampleBuffer = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>>();
        /// <summary>
        /// Typed as IObservable, so without a cast callers can subscribe but cannot push values.
        /// </summary>
        public System.IObservable<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>> DidDropSampleBufferObs => this._DidDropSampleBuffer;
        public override void DidDropSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer, AVCaptureConnection connection)
        {
            // The tuple holds Item1 output, Item2 buffer and Item3 connection. No base call is
            // made.
            this._DidDropSampleBuffer.OnNext(new Tuple<AVCaptureOutput, CMSampleBuffer, AVCaptureConnection>(captureOutput, sampleBuffer, connection));
        }
        public System.IObservable<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>> DidOutputSampleBufferObs => this._DidOutputSampleBuffer;
        public override void DidOutputSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer, AVCaptureConnection connection)
        {
            // Same packing as the drop callback, but into the delivered-frames subject.
            // Subscribers get the buffer the platform passed in for this call.
            this._DidOutputSampleBuffer.OnNext(new Tuple<AVCaptureOutput, CMSampleBuffer, AVCaptureConnection>(captureOutput, sampleBuffer, connection));
        }
	}
    
	/// <summary>
	/// Abstract, so it is used through a subclass. Five callbacks map to five separate subjects.
	/// The four-element tuples of FinishedRecording and WillFinishRecording carry the NSError as
	/// Item4.
	/// </summary>
	public abstract class AVCaptureFileOutputRecordingDelegateRx : AVCaptureFileOutputRecordingDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[]>> _DidPauseRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[]>>();
        public System.IObservable<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[]>> DidPauseRecordingObs => this._DidPauseRecording;
        public override void DidPauseRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, AVCaptureConnection[] connections)
        {
            this._DidPauseRecording.OnNext(new Tuple<AVCaptureFileOutput, NSUrl, AVCaptureConnection[]>(captureOutput, outputFileUrl, connections));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[]>> _DidResumeRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[]>>();
        public System.IObservable<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[]>> DidResumeRecordingObs => this._DidResumeRecording;
        public override void DidResumeRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, AVCaptureConnection[] connections)
        {
            this._DidResumeRecording.OnNext(new Tuple<AVCaptureFileOutput, NSUrl, AVCaptureConnection[]>(captureOutput, outputFileUrl, connections));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, Foundation.NSObject[]>> _DidStartRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, Foundation.NSObject[]>>();
        public System.IObservable<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, Foundation.NSObject[]>> DidStartRecordingObs => this._DidStartRecording;
        /// <summary>
        /// Here and in FinishedRecording the connections are typed NSObject[] rather than
        /// AVCaptureConnection[], following the override signatures. The tuple types therefore
        /// differ from the pause, resume and will-finish streams, which matters when merging them.
        /// </summary>
        public override void DidStartRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, NSObject[] connections)
        {
            this._DidStartRecording.OnNext(new Tuple<AVCaptureFileOutput, NSUrl, NSObject[]>(captureOutput, outputFileUrl, connections));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, Foundation.NSObject[], Foundation.NSError>> _FinishedRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, Foundation.NSObject[], Foundation.NSError>>();
        public System.IObservable<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, Foundation.NSObject[], Foundation.NSError>> FinishedRecordingObs => this._FinishedRecording;
        /// <summary>
        /// Item4 is the error argument exactly as received. The override does not inspect it, so
        /// judging the outcome is left to subscribers.
        /// </summary>
        public override void FinishedRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, NSObject[] connections, NSError error)
        {
            this._FinishedRecording.OnNext(new Tuple<AVCaptureFileOutput, NSUrl, NSObject[], NSError>(captureOutput, outputFileUrl, connections, error));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[], Foundation.NSError>> _WillFinishRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[], Foundation.NSError>>();
        public System.IObservable<System.Tuple<AVCaptureFileOutput, Foundation.NSUrl, AVCaptureConnection[], Foundation.NSError>> WillFinishRecordingObs => this._WillFinishRecording;
        public override void WillFinishRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, AVCaptureConnection[] connections, NSError error)
        {
            this._WillFinishRecording.OnNext(new Tuple<AVCaptureFileOutput, NSUrl, AVCaptureConnection[], NSError>(captureOutput, outputFileUrl, connections, error));
        }
	}
    
	/// <summary>
	/// Abstract. Its subject for DidOutputSampleBuffer is separate from the one in the video data
	/// output class, even though the tuple shape is the same.
	/// </summary>
	public abstract class AVCaptureFileOutputDelegateRx : AVCaptureFileOutputDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>> _DidOutputSampleBuffer = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>>();
        public System.IObservable<System.Tuple<AVCaptureOutput, CoreMedia.CMSampleBuffer, AVCaptureConnection>> DidOutputSampleBufferObs => this._DidOutputSampleBuffer;
        public override void DidOutputSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer, AVCaptureConnection connection)
        {
            this._DidOutputSampleBuffer.OnNext(new Tuple<AVCaptureOutput, CMSampleBuffer, AVCaptureConnection>(captureOutput, sampleBuffer, connection));
        }
	}

	/// <summary>
	/// Abstract. Its one callback is forwarded as a two-element tuple of synchronizer and
	/// collection.
	/// </summary>
	public abstract class AVCaptureDataOutputSynchronizerDelegateRx : AVCaptureDataOutputSynchronizerDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureDataOutputSynchronizer, AVCaptureSynchronizedDataCollection>> _DidOutputSynchronizedDataCollection = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVCaptureDataOutputSynchronizer, AVCaptureSynchronizedDataCollection>>();
        public System.IObservable<System.Tuple<AVCaptureDataOutputSynchronizer, AVCaptureSynchronizedDataCollection>> DidOutputSynchronizedDataCollectionObs => this._DidOutputSynchronizedDataCollection;
        public override void DidOutputSynchronizedDataCollection(AVCaptureDataOutputSynchronizer synchronizer, AVCaptureSynchronizedDataCollection synchronizedDataCollection)
        {
            this._DidOutputSynchronizedDataCollection.OnNext(new Tuple<AVCaptureDataOutputSynchronizer, AVCaptureSynchronizedDataCollection>(synchronizer, synchronizedDataCollection));
        }
	}
}
