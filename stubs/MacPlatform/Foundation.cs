// Stand-in for the macOS platform's Foundation bindings, holding only what the library uses, so
// that it builds and runs off macOS. It is not the platform.
using System;

namespace Foundation
{
    public class NSObject { }

    public class NSError : NSObject { }

    public class NSUrl : NSObject { }

    public class NSData : NSObject { }

    public class NSNotification : NSObject { }

    public class NSIndexSet : NSObject { }

    public class NSDictionary : NSObject { }

    public struct NSRange
    {
        public nint Location;
        public nint Length;

        public NSRange(nint location, nint length)
        {
            Location = location;
            Length = length;
        }
    }

    public class NSErrorEventArgs : EventArgs { }
}
