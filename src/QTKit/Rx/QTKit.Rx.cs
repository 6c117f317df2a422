/*
 * Turns the callbacks of a capture file output delegate into observable streams. Each overridden
 * callback packs its arguments into a Tuple, in parameter order, and pushes it with OnNext into a
 * subject that belongs to the instance. A matching read-only property hands that subject out as
 * IObservable. Values only start arriving once the instance is set as the delegate, and OnNext is
 * called inside the callback on whatever thread invokes it. Only OnNext is ever called, so no
 * stream completes or fails on its own, and subscribers end their subscriptions by disposing them.
 */
using System;
using Foundation;

namespace QTKit.Rx
{
    /// <summary>
    /// All eight callbacks use the same three parts: a subject field, an Obs property and an
    /// override. Adding another callback means repeating all three with one tuple type.
    /// </summary>
    public class QTCaptureFileOutputDelegateRx : QTCaptureFileOutputDelegate
    {
        /// <summary>
        /// Exposing the subject only as IObservable stops callers from pushing values. Item1 is the
        /// output, Item2 the file URL, Item3 the connections and Item4 the error.
        /// </summary>
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>> DidFinishRecordingObs {
            get { return _DidFinishRecording; }
        }
        /// <summary>
        /// The subject is created once per instance and is readonly, so every reader of the
        /// property gets this same subject for the life of the delegate.
        /// </summary>
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>> _DidFinishRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>>();
        /// <summary>
        /// Tuple.Create does not check its arguments, so a null URL or a null error is passed
        /// through unchanged as a null tuple item.
        /// </summary>
        public override void DidFinishRecording(QTCaptureFileOutput captureOutput, NSUrl outputFileURL, QTCaptureConnection[] connections, NSError reason)
        {
            _DidFinishRecording.OnNext(System.Tuple.Create(captureOutput, outputFileURL, connections, reason));
        }
        /// <summary>
        /// Unlike the recording callbacks, this one carries a single connection rather than an
        /// array. Each call produces one value, so work in a subscriber runs once per sample
        /// buffer.
        /// </summary>
        public IObservable<System.Tuple<QTCaptureFileOutput, QTSampleBuffer, QTCaptureConnection>> DidOutputSampleBufferObs {
            get { return _DidOutputSampleBuffer; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, QTSampleBuffer, QTCaptureConnection>> _DidOutputSampleBuffer = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, QTSampleBuffer, QTCaptureConnection>>();
        public override void DidOutputSampleBuffer(QTCaptureFileOutput captureOutput, QTSampleBuffer sampleBuffer, QTCaptureConnection connection)
        {
            _DidOutputSampleBuffer.OnNext(System.Tuple.Create(captureOutput, sampleBuffer, connection));
        }
        /// <summary>
        /// Pause, resume, start and will-start share this three-item shape: output, file URL and
        /// connections, with no error item.
        /// </summary>
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> DidPauseRecordingObs {
            get { return _DidPauseRecording; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> _DidPauseRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>>();
        public override void DidPauseRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections)
        {
            _DidPauseRecording.OnNext(System.Tuple.Create(captureOutput, fileUrl, connections));
        }
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> DidResumeRecordingObs {
            get { return _DidResumeRecording; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> _DidResumeRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>>();
        public override void DidResumeRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections)
        {
            _DidResumeRecording.OnNext(System.Tuple.Create(captureOutput, fileUrl, connections));
        }
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> DidStartRecordingObs {
            get { return _DidStartRecording; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> _DidStartRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>>();
        public override void DidStartRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections)
        {
            _DidStartRecording.OnNext(System.Tuple.Create(captureOutput, fileUrl, connections));
        }
        /// <summary>
        /// This uses the same four-item shape as the two finish callbacks, with the error as Item4.
        /// </summary>
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>> MustChangeOutputFileObs {
            get { return _MustChangeOutputFile; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>> _MustChangeOutputFile = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>>();
        public override void MustChangeOutputFile(QTCaptureFileOutput captureOutput, NSUrl outputFileURL, QTCaptureConnection[] connections, NSError reason)
        {
            _MustChangeOutputFile.OnNext(System.Tuple.Create(captureOutput, outputFileURL, connections, reason));
        }
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>> WillFinishRecordingObs {
            get { return _WillFinishRecording; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>> _WillFinishRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[], NSError>>();
        public override void WillFinishRecording(QTCaptureFileOutput captureOutput, NSUrl outputFileURL, QTCaptureConnection[] connections, NSError reason)
        {
            _WillFinishRecording.OnNext(System.Tuple.Create(captureOutput, outputFileURL, connections, reason));
        }
        public IObservable<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> WillStartRecordingObs {
            get { return _WillStartRecording; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>> _WillStartRecording = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<QTCaptureFileOutput, NSUrl, QTCaptureConnection[]>>();
        public override void WillStartRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections)
        {
            _WillStartRecording.OnNext(System.Tuple.Create(captureOutput, fileUrl, connections));
        }
    }
}
