/*
 * Checks that SceneKit physics contact events reach only their own observable, both through the
 * world's Events() wrapper and through the contact delegate wrapper.
 */
using System;
using System.Collections.Generic;
using SceneKit;
using SceneKit.Rx;
using Xunit;

namespace MacEvents.Tests
{
    public class SceneKitTests
    {
        [Fact]
        public void PhysicsWorldEventsEmitOnlyTheirOwnContacts()
        {
            var world = new SCNPhysicsWorld();
            var began = new List<SCNPhysicsContactEventArgs>();
            world.Events().DidBeginContact.Subscribe(began.Add);
            var args = new SCNPhysicsContactEventArgs();

            // The end-contact raise comes first and has no subscriber; the begin list must still
            // hold only args.
            world.RaiseDidEndContact(new SCNPhysicsContactEventArgs());
            world.RaiseDidBeginContact(args);

            Assert.Same(args, Assert.Single(began));
        }

        [Fact]
        public void ContactDelegateKeepsTheWorldInItem1()
        {
            var rx = new SCNPhysicsContactDelegateRx();
            var began = new List<Tuple<SCNPhysicsWorld, SCNPhysicsContact>>();
            rx.DidBeginContactObs.Subscribe(began.Add);
            var world = new SCNPhysicsWorld();
            var contact = new SCNPhysicsContact();

            // The world and the contact must come out as Item1 and Item2, in argument order.
            rx.DidBeginContact(world, contact);

            var pair = Assert.Single(began);
            Assert.Same(world, pair.Item1);
            Assert.Same(contact, pair.Item2);
        }
    }
}
