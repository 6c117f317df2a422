/*
 * Turns SpriteKit's physics contact delegate and scene delegate callbacks into observable streams.
 * Each override pushes its arguments with OnNext into a readonly subject that belongs to the
 * instance. A property exposes that subject as IObservable, and callbacks with a single argument
 * emit that argument itself. Nothing completes the subjects, so subscriptions stay open until they
 * are disposed.
 */
using System;

namespace SpriteKit.Rx
{
    /// <summary>
    /// Begin contact and end contact are separate streams. Each emits the SKPhysicsContact
    /// directly, with no world object alongside it.
    /// </summary>
    public class SKPhysicsContactDelegateRx : SKPhysicsContactDelegate
    {
        public IObservable<SpriteKit.SKPhysicsContact> DidBeginContactObs {
            get { return _DidBeginContact; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKPhysicsContact> _DidBeginContact = new ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKPhysicsContact>();
        public override void DidBeginContact(SKPhysicsContact contact)
        {
            _DidBeginContact.OnNext(contact);
        }
        public IObservable<SpriteKit.SKPhysicsContact> DidEndContactObs {
            get { return _DidEndContact; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKPhysicsContact> _DidEndContact = new ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKPhysicsContact>();
        public override void DidEndContact(SKPhysicsContact contact)
        {
            _DidEndContact.OnNext(contact);
        }
    }
    /// <summary>
    /// Four of the five callbacks pass only the scene, so their streams emit the scene. Only Update
    /// builds a tuple.
    /// </summary>
    public class SKSceneDelegateRx : SKSceneDelegate
    {
        public IObservable<SpriteKit.SKScene> DidApplyConstraintsObs {
            get { return _DidApplyConstraints; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene> _DidApplyConstraints = new ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene>();
        public override void DidApplyConstraints(SKScene scene)
        {
            _DidApplyConstraints.OnNext(scene);
        }
        public IObservable<SpriteKit.SKScene> DidEvaluateActionsObs {
            get { return _DidEvaluateActions; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene> _DidEvaluateActions = new ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene>();
        public override void DidEvaluateActions(SKScene scene)
        {
            _DidEvaluateActions.OnNext(scene);
        }
        public IObservable<SpriteKit.SKScene> DidFinishUpdateObs {
            get { return _DidFinishUpdate; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene> _DidFinishUpdate = new ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene>();
        public override void DidFinishUpdate(SKScene scene)
        {
            _DidFinishUpdate.OnNext(scene);
        }
        public IObservable<SpriteKit.SKScene> DidSimulatePhysicsObs {
            get { return _DidSimulatePhysics; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene> _DidSimulatePhysics = new ReactiveUI.Events.SingleAwaitSubject<SpriteKit.SKScene>();
        public override void DidSimulatePhysics(SKScene scene)
        {
            _DidSimulatePhysics.OnNext(scene);
        }
        /// <summary>
        /// Here the time comes first: Item1 is currentTime and Item2 is the scene. This follows the
        /// callback's parameter order and does not put the scene first.
        /// </summary>
        public IObservable<System.Tuple<double, SpriteKit.SKScene>> UpdateObs {
            get { return _Update; }
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<double, SpriteKit.SKScene>> _Update = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<double, SpriteKit.SKScene>>();
        public override void Update(double currentTime, SKScene scene)
        {
            _Update.OnNext(System.Tuple.Create(currentTime, scene));
        }
    }
}
