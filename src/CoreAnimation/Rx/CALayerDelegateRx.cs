/*
 * Forwards four layer delegate callbacks to observables. Display, sublayer layout and will-draw
 * emit the layer alone, while draw emits a tuple of layer and graphics context. Each callback has
 * its own private subject exposed read-only through an Obs property, and the overrides do nothing
 * but push.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using ReactiveUI.Events;

namespace CoreAnimation.Rx
{
	public class CALayerDelegateRx : CALayerDelegate
	{

        /// <summary>
        /// Display, layout and will-draw each get their own subject even though they share the
        /// CALayer payload type, so the three streams never mix.
        /// </summary>
        private readonly ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CALayer> _DisplayLayer = new ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CALayer>();
        public System.IObservable<CoreAnimation.CALayer> DisplayLayerObs => this._DisplayLayer;
        public override void DisplayLayer(CALayer layer)
        {
            this._DisplayLayer.OnNext(layer);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CALayer> _LayoutSublayersOfLayer = new ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CALayer>();
        public System.IObservable<CoreAnimation.CALayer> LayoutSublayersOfLayerObs => this._LayoutSublayersOfLayer;
        public override void LayoutSublayersOfLayer(CALayer layer)
        {
            this._LayoutSublayersOfLayer.OnNext(layer);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CALayer> _WillDrawLayer = new ReactiveUI.Events.SingleAwaitSubject<CoreAnimation.CALayer>();
        public System.IObservable<CoreAnimation.CALayer> WillDrawLayerObs => this._WillDrawLayer;
        public override void WillDrawLayer(CALayer layer)
        {
            this._WillDrawLayer.OnNext(layer);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<CoreAnimation.CALayer, CoreGraphics.CGContext>> _DrawLayer = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<CoreAnimation.CALayer, CoreGraphics.CGContext>>();
        public System.IObservable<System.Tuple<CoreAnimation.CALayer, CoreGraphics.CGContext>> DrawLayerObs => this._DrawLayer;
        public override void DrawLayer(CALayer layer, CGContext context)
        {
            // The override draws nothing itself. Item2 is the context the platform passed for this
            // call.
            this._DrawLayer.OnNext(new Tuple<CALayer, CGContext>(layer, context));
        }
	}
}
