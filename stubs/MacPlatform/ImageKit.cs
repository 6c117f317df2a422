// Stand-in for the macOS platform's ImageKit bindings, holding only what the library uses, so that
// it builds and runs off macOS. It is not the platform.
using AppKit;
using Foundation;

namespace ImageKit
{
    /// <summary>
    /// These four views derive from NSObject in this stub, while ImageKit's derive from NSView.
    /// </summary>
    public class IKCameraDeviceView : NSObject { }

    public class IKDeviceBrowserView : NSObject { }

    public class IKImageBrowserView : NSObject { }

    public class IKScannerDeviceView : NSObject { }

    public class IKCameraDeviceViewDelegate : NSObject
    {
        public virtual void SelectionDidChange(IKCameraDeviceView cameraDeviceView) { }
        public virtual void DidEncounterError(IKCameraDeviceView cameraDeviceView, NSError error) { }
    }

    public class IKDeviceBrowserViewDelegate : NSObject
    {
        public virtual void DidEncounterError(IKDeviceBrowserView deviceBrowserView, NSError error) { }
    }

    public class IKImageBrowserDelegate : NSObject
    {
        public virtual void SelectionDidChange(IKImageBrowserView browser) { }
        public virtual void BackgroundWasRightClicked(IKImageBrowserView browser, NSEvent nsevent) { }
        public virtual void CellWasDoubleClicked(IKImageBrowserView browser, nint index) { }
        public virtual void CellWasRightClicked(IKImageBrowserView browser, nint index, NSEvent nsevent) { }
    }

    public class IKScannerDeviceViewDelegate : NSObject
    {
        public virtual void DidEncounterError(IKScannerDeviceView scannerDeviceView, NSError error) { }
        public virtual void DidScan(IKScannerDeviceView scannerDeviceView, NSUrl url, NSData data, NSError error) { }
        public virtual void DidScanToUrl(IKScannerDeviceView scannerDeviceView, NSUrl url, NSError error) { }
    }
}
