/*
 * Checks the SpriteKit physics world event wrapper and the scene delegate wrapper, whose Update
 * callback emits a tuple of time then scene.
 */
using System;
using System.Collections.Generic;
using SpriteKit;
using SpriteKit.Rx;
using Xunit;

namespace MacEvents.Tests
{
    public class SpriteKitTests
    {
        [Fact]
        public void PhysicsWorldEventsEmitOnlyTheirOwnContacts()
        {
            var world = new SKPhysicsWorld();
            var began = new List<EventArgs>();
            world.Events().DidBeginContact.Subscribe(began.Add);
            var args = new EventArgs();

            // End-contact is raised first with no subscriber; only args may reach the begin list.
            world.RaiseDidEndContact(new EventArgs());
            world.RaiseDidBeginContact(args);

            Assert.Same(args, Assert.Single(began));
        }

        [Fact]
        public void SceneUpdateGivesTimeThenScene()
        {
            var rx = new SKSceneDelegateRx();
            var updates = new List<Tuple<double, SKScene>>();
            rx.UpdateObs.Subscribe(updates.Add);
            var scene = new SKScene();

            // The time 1.5 must come back unchanged as Item1, with the scene as Item2.
            rx.Update(1.5, scene);

            var update = Assert.Single(updates);
            Assert.Equal(1.5, update.Item1);
            Assert.Same(scene, update.Item2);
        }
    }
}
