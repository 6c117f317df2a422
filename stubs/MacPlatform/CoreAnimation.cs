// Stand-in for the macOS platform's CoreAnimation bindings, holding only what the library uses, so
// that it builds and runs off macOS. It is not the platform.
using System;
using CoreGraphics;
using Foundation;

namespace CoreAnimation
{
    public class CALayer : NSObject { }

    public class CAAnimationStateEventArgs : EventArgs { }

    public class CAAnimation : NSObject
    {
        public event EventHandler AnimationStarted;
        public event EventHandler<CAAnimationStateEventArgs> AnimationStopped;

        public void RaiseAnimationStarted(EventArgs args) { AnimationStarted?.Invoke(this, args); }
        public void RaiseAnimationStopped(CAAnimationStateEventArgs args) { AnimationStopped?.Invoke(this, args); }
    }

    public class CAAnimationDelegate : NSObject
    {
        public virtual void AnimationStarted(CAAnimation anim) { }
        public virtual void AnimationStopped(CAAnimation anim, bool finished) { }
    }

    public class CALayerDelegate : NSObject
    {
        public virtual void DisplayLayer(CALayer layer) { }
        public virtual void LayoutSublayersOfLayer(CALayer layer) { }
        public virtual void WillDrawLayer(CALayer layer) { }
        public virtual void DrawLayer(CALayer layer, CGContext context) { }
    }
}
