/*
 * Exposes text-field delegate callbacks as observables. Three notification callbacks forward the
 * NSNotification as is, and a partial-string validation failure is wrapped as a (control, str,
 * error) tuple.
 */
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSTextFieldDelegateRx : NSTextFieldDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _Changed = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _EditingBegan = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _EditingEnded = new SingleAwaitSubject<NSNotification>();
		/// <summary>
		/// Item1 is typed as NSControl rather than NSTextField because that is the type the
		/// callback receives, so subscribers cast it if they need the field.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSControl, string, string>> _DidFailToValidatePartialString = new SingleAwaitSubject<Tuple<NSControl, string, string>>();

		public IObservable<NSNotification> ChangedObs => _Changed;

		public IObservable<NSNotification> EditingBeganObs => _EditingBegan;

		public IObservable<NSNotification> EditingEndedObs => _EditingEnded;

		public IObservable<Tuple<NSControl, string, string>> DidFailToValidatePartialStringObs => _DidFailToValidatePartialString;

		public override void Changed(NSNotification notification)
		{
			_Changed.OnNext(notification);
		}

		public override void EditingBegan(NSNotification notification)
		{
			_EditingBegan.OnNext(notification);
		}

		public override void EditingEnded(NSNotification notification)
		{
			_EditingEnded.OnNext(notification);
		}

		public override void DidFailToValidatePartialString(NSControl control, string str, string error)
		{
			// Both strings are passed through as received, with no check for null or empty values.
			_DidFailToValidatePartialString.OnNext(Tuple.Create(control, str, error));
		}
	}
}
