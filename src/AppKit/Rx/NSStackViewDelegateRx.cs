/*
 * Publishes the stack view's detach and reattach callbacks as two observables of (stackView,
 * views) tuples, with one subject for each callback.
 */
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSStackViewDelegateRx : NSStackViewDelegate
	{
		private readonly SingleAwaitSubject<Tuple<NSStackView, NSView[]>> _DidReattachViews = new SingleAwaitSubject<Tuple<NSStackView, NSView[]>>();
		private readonly SingleAwaitSubject<Tuple<NSStackView, NSView[]>> _WillDetachViews = new SingleAwaitSubject<Tuple<NSStackView, NSView[]>>();

		public IObservable<Tuple<NSStackView, NSView[]>> DidReattachViewsObs => _DidReattachViews;

		public IObservable<Tuple<NSStackView, NSView[]>> WillDetachViewsObs => _WillDetachViews;

		public override void DidReattachViews(NSStackView stackView, NSView[] views)
		{
			// The views array is stored by reference, not copied, so a subscriber sees any later
			// change made to that same array.
			_DidReattachViews.OnNext(Tuple.Create(stackView, views));
		}

		public override void WillDetachViews(NSStackView stackView, NSView[] views)
		{
			_WillDetachViews.OnNext(Tuple.Create(stackView, views));
		}
	}
}
