// Stand-in for the macOS platform's CoreMedia bindings, holding only what the library uses, so
// that it builds and runs off macOS. It is not the platform.
using Foundation;

namespace CoreMedia
{
    public class CMSampleBuffer : NSObject { }
}
