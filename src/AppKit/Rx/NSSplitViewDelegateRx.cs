/*
 * Relays split-view callbacks into three observables. Two of them carry the raw NSNotification
 * unchanged, and Resize pairs the split view with its previous size. Each override only calls
 * OnNext on its subject and does not call the base implementation.
 */
using CoreGraphics;
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSSplitViewDelegateRx : NSSplitViewDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _DidResizeSubviews = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _SplitViewWillResizeSubviews = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<Tuple<NSSplitView, CGSize>> _Resize = new SingleAwaitSubject<Tuple<NSSplitView, CGSize>>();

		public IObservable<NSNotification> DidResizeSubviewsObs => _DidResizeSubviews;

		public IObservable<NSNotification> SplitViewWillResizeSubviewsObs => _SplitViewWillResizeSubviews;

		public IObservable<Tuple<NSSplitView, CGSize>> ResizeObs => _Resize;

		public override void DidResizeSubviews(NSNotification notification)
		{
			_DidResizeSubviews.OnNext(notification);
		}

		public override void SplitViewWillResizeSubviews(NSNotification notification)
		{
			_SplitViewWillResizeSubviews.OnNext(notification);
		}

		public override void Resize(NSSplitView splitView, CGSize oldSize)
		{
			// Only the old size is sent, and the tuple carries no new size. Item1 is the split
			// view and Item2 the oldSize argument.
			_Resize.OnNext(Tuple.Create(splitView, oldSize));
		}
	}
}
