// Stand-in for the macOS platform's CoreGraphics bindings, holding only what the library uses, so
// that it builds and runs off macOS. It is not the platform.
using Foundation;

namespace CoreGraphics
{
    public struct CGSize { }

    public struct CGRect { }

    public class CGContext : NSObject { }
}
