// Stand-in for the macOS platform's QTKit bindings, holding only what the library uses, so that it
// builds and runs off macOS. It is not the platform.
using Foundation;

namespace QTKit
{
    /// <summary>
    /// Derives from NSObject in this stub, while QTKit's QTCaptureFileOutput derives from
    /// QTCaptureOutput.
    /// </summary>
    public class QTCaptureFileOutput : NSObject { }

    public class QTCaptureConnection : NSObject { }

    public class QTSampleBuffer : NSObject { }

    public class QTCaptureFileOutputDelegate : NSObject
    {
        public virtual void DidFinishRecording(QTCaptureFileOutput captureOutput, NSUrl outputFileURL, QTCaptureConnection[] connections, NSError reason) { }
        public virtual void DidOutputSampleBuffer(QTCaptureFileOutput captureOutput, QTSampleBuffer sampleBuffer, QTCaptureConnection connection) { }
        public virtual void DidPauseRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections) { }
        public virtual void DidResumeRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections) { }
        public virtual void DidStartRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections) { }
        public virtual void MustChangeOutputFile(QTCaptureFileOutput captureOutput, NSUrl outputFileURL, QTCaptureConnection[] connections, NSError reason) { }
        public virtual void WillFinishRecording(QTCaptureFileOutput captureOutput, NSUrl outputFileURL, QTCaptureConnection[] connections, NSError reason) { }
        public virtual void WillStartRecording(QTCaptureFileOutput captureOutput, NSUrl fileUrl, QTCaptureConnection[] connections) { }
    }
}
