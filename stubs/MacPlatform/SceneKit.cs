// Stand-in for the macOS platform's SceneKit bindings, holding only what the library uses, so that
// it builds and runs off macOS. It is not the platform.
using System;
using Foundation;

namespace SceneKit
{
    public interface ISCNSceneRenderer { }

    public class SCNRenderer : NSObject, ISCNSceneRenderer { }

    public class SCNScene : NSObject { }

    public class SCNNode : NSObject { }

    public class SCNAvoidOccluderConstraint : NSObject { }

    public class SCNCameraController : NSObject { }

    public class SCNPhysicsContact : NSObject { }

    public class SCNProgram : NSObject { }

    /// <summary>
    /// Empty in this stub, while SceneKit's version exposes the contact.
    /// </summary>
    public class SCNPhysicsContactEventArgs : EventArgs { }

    public class SCNPhysicsWorld : NSObject
    {
        public event EventHandler<SCNPhysicsContactEventArgs> DidBeginContact;
        public event EventHandler<SCNPhysicsContactEventArgs> DidEndContact;
        public event EventHandler<SCNPhysicsContactEventArgs> DidUpdateContact;

        /// <summary>
        /// The public Raise methods exist only in this stub; SceneKit's physics world has none, and
        /// the platform raises its contact events itself.
        /// </summary>
        public void RaiseDidBeginContact(SCNPhysicsContactEventArgs args) { DidBeginContact?.Invoke(this, args); }
        public void RaiseDidEndContact(SCNPhysicsContactEventArgs args) { DidEndContact?.Invoke(this, args); }
        public void RaiseDidUpdateContact(SCNPhysicsContactEventArgs args) { DidUpdateContact?.Invoke(this, args); }
    }

    public class SCNAvoidOccluderConstraintDelegate : NSObject
    {
        public virtual void DidAvoidOccluder(SCNAvoidOccluderConstraint constraint, SCNNode occluder, SCNNode node) { }
    }

    public class SCNCameraControllerDelegate : NSObject
    {
        public virtual void CameraInertiaDidEnd(SCNCameraController cameraController) { }
        public virtual void CameraInertiaWillStart(SCNCameraController cameraController) { }
    }

    public class SCNNodeRendererDelegate : NSObject
    {
        public virtual void Render(SCNNode node, SCNRenderer renderer, NSDictionary arguments) { }
    }

    public class SCNPhysicsContactDelegate : NSObject
    {
        public virtual void DidBeginContact(SCNPhysicsWorld world, SCNPhysicsContact contact) { }
        public virtual void DidEndContact(SCNPhysicsWorld world, SCNPhysicsContact contact) { }
        public virtual void DidUpdateContact(SCNPhysicsWorld world, SCNPhysicsContact contact) { }
    }

    public class SCNProgramDelegate : NSObject
    {
        public virtual void HandleError(SCNProgram program, NSError error) { }
        public virtual void UnbindValue(SCNProgram program, string symbol, uint location, uint programID, SCNRenderer renderer) { }
    }

    public class SCNSceneRendererDelegate : NSObject
    {
        public virtual void DidApplyAnimations(ISCNSceneRenderer renderer, double timeInSeconds) { }
        public virtual void DidApplyConstraints(ISCNSceneRenderer renderer, double atTime) { }
        public virtual void DidRenderScene(ISCNSceneRenderer renderer, SCNScene scene, double timeInSeconds) { }
        public virtual void DidSimulatePhysics(ISCNSceneRenderer renderer, double timeInSeconds) { }
        public virtual void Update(ISCNSceneRenderer renderer, double timeInSeconds) { }
        public virtual void WillRenderScene(ISCNSceneRenderer renderer, SCNScene scene, double timeInSeconds) { }
    }
}
