/*
 * Wraps six SceneKit delegate types so that each of their callbacks becomes an observable stream.
 * Every override forwards its arguments with OnNext to a readonly subject that belongs to the
 * instance. A callback with one argument emits that argument itself, and a callback with several
 * emits a Tuple in parameter order. A matching property exposes each subject only as IObservable.
 * Only OnNext is called, so no stream completes on its own, and values only come once an instance
 * is assigned as the delegate of a SceneKit object.
 */
using System;
using Foundation;

namespace SceneKit.Rx
{
    /// <summary>
    /// The tuple holds the constraint, then the occluder node, then the constrained node. Item2 and
    /// Item3 are both SCNNode, so they are easy to swap by mistake.
    /// </summary>
    public class SCNAvoidOccluderConstraintDelegateRx : SCNAvoidOccluderConstraintDelegate
    {
        public IObservable<System.Tuple<SCNAvoidOccluderConstraint, SCNNode, SCNNode>> DidAvoidOccluderObs {
            get { return _DidAvoidOccluder; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNAvoidOccluderConstraint, SCNNode, SCNNode>> _DidAvoidOccluder = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNAvoidOccluderConstraint, SCNNode, SCNNode>>();
        public override void DidAvoidOccluder(SCNAvoidOccluderConstraint constraint, SCNNode occluder, SCNNode node)
        {
            _DidAvoidOccluder.OnNext(System.Tuple.Create(constraint, occluder, node));
        }
    }
    /// <summary>
    /// Both callbacks pass only the controller, so their streams emit the controller itself rather
    /// than a tuple.
    /// </summary>
    public class SCNCameraControllerDelegateRx : SCNCameraControllerDelegate
    {
        public IObservable<SceneKit.SCNCameraController> CameraInertiaDidEndObs {
            get { return _CameraInertiaDidEnd; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SceneKit.SCNCameraController> _CameraInertiaDidEnd = new ReactiveUI.Events.SingleAwaitSubject<SceneKit.SCNCameraController>();
        public override void CameraInertiaDidEnd(SCNCameraController cameraController)
        {
            _CameraInertiaDidEnd.OnNext(cameraController);
        }
        public IObservable<SceneKit.SCNCameraController> CameraInertiaWillStartObs {
            get { return _CameraInertiaWillStart; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SceneKit.SCNCameraController> _CameraInertiaWillStart = new ReactiveUI.Events.SingleAwaitSubject<SceneKit.SCNCameraController>();
        public override void CameraInertiaWillStart(SCNCameraController cameraController)
        {
            _CameraInertiaWillStart.OnNext(cameraController);
        }
    }
    /// <summary>
    /// Render passes the arguments dictionary through as Item3 without reading it. A null
    /// dictionary becomes a null item.
    /// </summary>
    public class SCNNodeRendererDelegateRx : SCNNodeRendererDelegate
    {
        public IObservable<System.Tuple<SCNNode, SCNRenderer, NSDictionary>> RenderObs {
            get { return _Render; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNNode, SCNRenderer, NSDictionary>> _Render = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNNode, SCNRenderer, NSDictionary>>();
        public override void Render(SCNNode node, SCNRenderer renderer, NSDictionary arguments)
        {
            _Render.OnNext(System.Tuple.Create(node, renderer, arguments));
        }
    }
    /// <summary>
    /// Begin, update and end contact each have their own subject, so a subscriber to one stream
    /// sees none of the others. All three streams carry the world, then the contact.
    /// </summary>
    public class SCNPhysicsContactDelegateRx : SCNPhysicsContactDelegate
    {
        public IObservable<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>> DidBeginContactObs {
            get { return _DidBeginContact; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>> _DidBeginContact = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>>();
        public override void DidBeginContact(SCNPhysicsWorld world, SCNPhysicsContact contact)
        {
            _DidBeginContact.OnNext(System.Tuple.Create(world, contact));
        }
        public IObservable<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>> DidEndContactObs {
            get { return _DidEndContact; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>> _DidEndContact = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>>();
        public override void DidEndContact(SCNPhysicsWorld world, SCNPhysicsContact contact)
        {
            _DidEndContact.OnNext(System.Tuple.Create(world, contact));
        }
        public IObservable<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>> DidUpdateContactObs {
            get { return _DidUpdateContact; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>> _DidUpdateContact = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNPhysicsWorld, SCNPhysicsContact>>();
        public override void DidUpdateContact(SCNPhysicsWorld world, SCNPhysicsContact contact)
        {
            _DidUpdateContact.OnNext(System.Tuple.Create(world, contact));
        }
    }
    /// <summary>
    /// The error callback and the unbind callback feed separate streams.
    /// </summary>
    public class SCNProgramDelegateRx : SCNProgramDelegate
    {
        public IObservable<System.Tuple<SCNProgram, NSError>> HandleErrorObs {
            get { return _HandleError; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNProgram, NSError>> _HandleError = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNProgram, NSError>>();
        public override void HandleError(SCNProgram program, NSError error)
        {
            _HandleError.OnNext(System.Tuple.Create(program, error));
        }
        /// <summary>
        /// This is a five-item tuple: program, symbol, location, program ID and renderer. Item3 and
        /// Item4 are both uint, so their order matters when reading them.
        /// </summary>
        public IObservable<System.Tuple<SCNProgram, string, uint, uint, SCNRenderer>> UnbindValueObs {
            get { return _UnbindValue; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNProgram, string, uint, uint, SCNRenderer>> _UnbindValue = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<SCNProgram, string, uint, uint, SCNRenderer>>();
        public override void UnbindValue(SCNProgram program, string symbol, uint location, uint programID, SCNRenderer renderer)
        {
            _UnbindValue.OnNext(System.Tuple.Create(program, symbol, location, programID, renderer));
        }
    }
    /// <summary>
    /// Each of the six per-frame callbacks has its own subject. Four of them pass the renderer and
    /// a time. The two render-scene callbacks put the scene in Item2, which moves the time to
    /// Item3.
    /// </summary>
    public class SCNSceneRendererDelegateRx : SCNSceneRendererDelegate
    {
        public IObservable<System.Tuple<ISCNSceneRenderer, double>> DidApplyAnimationsObs {
            get { return _DidApplyAnimations; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>> _DidApplyAnimations = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>>();
        /// <summary>
        /// The renderer is typed as the ISCNSceneRenderer interface, so subscribers receive
        /// whichever renderer implementation raised the callback.
        /// </summary>
        public override void DidApplyAnimations(ISCNSceneRenderer renderer, double timeInSeconds)
        {
            _DidApplyAnimations.OnNext(System.Tuple.Create(renderer, timeInSeconds));
        }
        public IObservable<System.Tuple<ISCNSceneRenderer, double>> DidApplyConstraintsObs {
            get { return _DidApplyConstraints; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>> _DidApplyConstraints = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>>();
        /// <summary>
        /// The parameter is named atTime here, but it lands in Item2 just as timeInSeconds does in
        /// the sibling callbacks.
        /// </summary>
        public override void DidApplyConstraints(ISCNSceneRenderer renderer, double atTime)
        {
            _DidApplyConstraints.OnNext(System.Tuple.Create(renderer, atTime));
        }
        public IObservable<System.Tuple<ISCNSceneRenderer, SCNScene, double>> DidRenderSceneObs {
            get { return _DidRenderScene; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, SCNScene, double>> _DidRenderScene = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, SCNScene, double>>();
        public override void DidRenderScene(ISCNSceneRenderer renderer, SCNScene scene, double timeInSeconds)
        {
            _DidRenderScene.OnNext(System.Tuple.Create(renderer, scene, timeInSeconds));
        }
        public IObservable<System.Tuple<ISCNSceneRenderer, double>> DidSimulatePhysicsObs {
            get { return _DidSimulatePhysics; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>> _DidSimulatePhysics = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>>();
        public override void DidSimulatePhysics(ISCNSceneRenderer renderer, double timeInSeconds)
        {
            _DidSimulatePhysics.OnNext(System.Tuple.Create(renderer, timeInSeconds));
        }
        public IObservable<System.Tuple<ISCNSceneRenderer, double>> UpdateObs {
            get { return _Update; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>> _Update = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, double>>();
        /// <summary>
        /// OnNext is called before the callback returns, so subscriber work on this stream takes
        /// place inside each Update call.
        /// </summary>
        public override void Update(ISCNSceneRenderer renderer, double timeInSeconds)
        {
            _Update.OnNext(System.Tuple.Create(renderer, timeInSeconds));
        }
        public IObservable<System.Tuple<ISCNSceneRenderer, SCNScene, double>> WillRenderSceneObs {
            get { return _WillRenderScene; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, SCNScene, double>> _WillRenderScene = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<ISCNSceneRenderer, SCNScene, double>>();
        public override void WillRenderScene(ISCNSceneRenderer renderer, SCNScene scene, double timeInSeconds)
        {
            _WillRenderScene.OnNext(System.Tuple.Create(renderer, scene, timeInSeconds));
        }
    }
}
