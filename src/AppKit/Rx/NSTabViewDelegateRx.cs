/*
 * Forwards three tab-view delegate callbacks to observables. NumberOfItemsChanged sends the tab
 * view alone, while DidSelect and WillSelect send (tabView, item) tuples. The subjects are created
 * with the object and never completed by this class, so subscriptions end only when subscribers
 * dispose of them.
 */
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSTabViewDelegateRx : NSTabViewDelegate
	{
		private readonly SingleAwaitSubject<NSTabView> _NumberOfItemsChanged = new SingleAwaitSubject<NSTabView>();
		private readonly SingleAwaitSubject<Tuple<NSTabView, NSTabViewItem>> _DidSelect = new SingleAwaitSubject<Tuple<NSTabView, NSTabViewItem>>();
		private readonly SingleAwaitSubject<Tuple<NSTabView, NSTabViewItem>> _WillSelect = new SingleAwaitSubject<Tuple<NSTabView, NSTabViewItem>>();

		public IObservable<NSTabView> NumberOfItemsChangedObs => _NumberOfItemsChanged;

		public IObservable<Tuple<NSTabView, NSTabViewItem>> DidSelectObs => _DidSelect;

		public IObservable<Tuple<NSTabView, NSTabViewItem>> WillSelectObs => _WillSelect;

		public override void NumberOfItemsChanged(NSTabView tabView)
		{
			_NumberOfItemsChanged.OnNext(tabView);
		}

		public override void DidSelect(NSTabView tabView, NSTabViewItem item)
		{
			_DidSelect.OnNext(Tuple.Create(tabView, item));
		}

		/// <summary>
		/// This uses the same tuple shape as DidSelect, so one handler type can serve both streams.
		/// </summary>
		public override void WillSelect(NSTabView tabView, NSTabViewItem item)
		{
			_WillSelect.OnNext(Tuple.Create(tabView, item));
		}
	}
}
