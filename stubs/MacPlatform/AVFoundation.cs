// Stand-in for the macOS platform's AVFoundation bindings, holding only what the library uses, so
// that it builds and runs off macOS. It is not the platform.
using CoreMedia;
using Foundation;

namespace AVFoundation
{
    public class AVCaptureOutput : NSObject { }

    public class AVCaptureConnection : NSObject { }

    /// <summary>
    /// Derives straight from NSObject in this stub, while AVFoundation's AVCaptureFileOutput
    /// derives from AVCaptureOutput, so here it cannot be passed where an AVCaptureOutput is
    /// expected.
    /// </summary>
    public class AVCaptureFileOutput : NSObject { }

    public class AVCaptureDataOutputSynchronizer : NSObject { }

    public class AVCaptureSynchronizedDataCollection : NSObject { }

    public class AVContentKeySession : NSObject { }

    public class AVContentKeyRequest : NSObject { }

    /// <summary>
    /// AVFoundation's AVPersistableContentKeyRequest derives from AVContentKeyRequest. In this stub
    /// it derives from NSObject only.
    /// </summary>
    public class AVPersistableContentKeyRequest : NSObject { }

    public class AVPlayerItemMetadataCollector : NSObject { }

    public class AVDateRangeMetadataGroup : NSObject { }

    public class AVPlayerItemOutput : NSObject { }

    /// <summary>
    /// An NSObject here, not an AVPlayerItemOutput subclass as in AVFoundation.
    /// </summary>
    public class AVPlayerItemMetadataOutput : NSObject { }

    public class AVTimedMetadataGroup : NSObject { }

    public class AVPlayerItemTrack : NSObject { }

    public class AVCaptureVideoDataOutputSampleBufferDelegate : NSObject
    {
        public virtual void DidDropSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer, AVCaptureConnection connection) { }
        public virtual void DidOutputSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer, AVCaptureConnection connection) { }
    }

    public class AVCaptureFileOutputRecordingDelegate : NSObject
    {
        public virtual void DidPauseRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, AVCaptureConnection[] connections) { }
        public virtual void DidResumeRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, AVCaptureConnection[] connections) { }
        public virtual void DidStartRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, NSObject[] connections) { }
        public virtual void FinishedRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, NSObject[] connections, NSError error) { }
        public virtual void WillFinishRecording(AVCaptureFileOutput captureOutput, NSUrl outputFileUrl, AVCaptureConnection[] connections, NSError error) { }
    }

    public class AVCaptureFileOutputDelegate : NSObject
    {
        public virtual void DidOutputSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer, AVCaptureConnection connection) { }
    }

    public class AVCaptureDataOutputSynchronizerDelegate : NSObject
    {
        public virtual void DidOutputSynchronizedDataCollection(AVCaptureDataOutputSynchronizer synchronizer, AVCaptureSynchronizedDataCollection synchronizedDataCollection) { }
    }

    public class AVContentKeySessionDelegate : NSObject
    {
        public virtual void DidChange(AVContentKeySession session) { }
        public virtual void DidFail(AVContentKeySession session, AVContentKeyRequest keyRequest, NSError err) { }
        public virtual void DidProvideContentKeyRequest(AVContentKeySession session, AVContentKeyRequest keyRequest) { }
        public virtual void DidProvidePersistableContentKeyRequest(AVContentKeySession session, AVPersistableContentKeyRequest keyRequest) { }
        public virtual void DidProvideRenewingContentKeyRequest(AVContentKeySession session, AVContentKeyRequest keyRequest) { }
    }

    public class AVPlayerItemMetadataCollectorPushDelegate : NSObject
    {
        public virtual void DidCollectDateRange(AVPlayerItemMetadataCollector metadataCollector, AVDateRangeMetadataGroup[] metadataGroups, NSIndexSet indexesOfNewGroups, NSIndexSet indexesOfModifiedGroups) { }
    }

    public class AVPlayerItemMetadataOutputPushDelegate : NSObject
    {
        public virtual void OutputSequenceWasFlushed(AVPlayerItemOutput output) { }
        public virtual void DidOutputTimedMetadataGroups(AVPlayerItemMetadataOutput output, AVTimedMetadataGroup[] groups, AVPlayerItemTrack track) { }
    }

    public class AVPlayerItemOutputPullDelegate : NSObject
    {
        public virtual void OutputMediaDataWillChange(AVPlayerItemOutput sender) { }
        public virtual void OutputSequenceWasFlushed(AVPlayerItemOutput output) { }
    }

    public class AVPlayerItemOutputPushDelegate : NSObject
    {
        public virtual void OutputSequenceWasFlushed(AVPlayerItemOutput output) { }
    }
}
