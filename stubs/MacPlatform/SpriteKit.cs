// Stand-in for the macOS platform's SpriteKit bindings, holding only what the library uses, so that
// it builds and runs off macOS. It is not the platform.
using System;
using Foundation;

namespace SpriteKit
{
    public class SKScene : NSObject { }

    public class SKPhysicsContact : NSObject { }

    public class SKPhysicsWorld : NSObject
    {
        public event EventHandler DidBeginContact;
        public event EventHandler DidEndContact;

        public void RaiseDidBeginContact(EventArgs args) { DidBeginContact?.Invoke(this, args); }
        public void RaiseDidEndContact(EventArgs args) { DidEndContact?.Invoke(this, args); }
    }

    public class SKPhysicsContactDelegate : NSObject
    {
        public virtual void DidBeginContact(SKPhysicsContact contact) { }
        public virtual void DidEndContact(SKPhysicsContact contact) { }
    }

    public class SKSceneDelegate : NSObject
    {
        public virtual void DidApplyConstraints(SKScene scene) { }
        public virtual void DidEvaluateActions(SKScene scene) { }
        public virtual void DidFinishUpdate(SKScene scene) { }
        public virtual void DidSimulatePhysics(SKScene scene) { }
        public virtual void Update(double currentTime, SKScene scene) { }
    }
}
