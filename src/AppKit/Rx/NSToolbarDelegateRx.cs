/*
 * Forwards the toolbar's will-add-item and did-remove-item notifications to two observables. Each
 * NSNotification passes unchanged to its own subject, and the base methods are not called.
 */
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSToolbarDelegateRx : NSToolbarDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _DidRemoveItem = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _WillAddItem = new SingleAwaitSubject<NSNotification>();

		public IObservable<NSNotification> DidRemoveItemObs => _DidRemoveItem;

		public IObservable<NSNotification> WillAddItemObs => _WillAddItem;

		public override void DidRemoveItem(NSNotification notification)
		{
			_DidRemoveItem.OnNext(notification);
		}

		public override void WillAddItem(NSNotification notification)
		{
			_WillAddItem.OnNext(notification);
		}
	}
}
