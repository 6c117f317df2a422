/*
 * Turns the three text-editing notifications (begin, change and end) into three observables. Each
 * override passes the NSNotification through to its own subject unchanged, so subscribers get
 * exactly what the delegate received. The base methods are not called.
 */
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSTextDelegateRx : NSTextDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _TextDidBeginEditing = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _TextDidChange = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _TextDidEndEditing = new SingleAwaitSubject<NSNotification>();

		public IObservable<NSNotification> TextDidBeginEditingObs => _TextDidBeginEditing;

		public IObservable<NSNotification> TextDidChangeObs => _TextDidChange;

		public IObservable<NSNotification> TextDidEndEditingObs => _TextDidEndEditing;

		public override void TextDidBeginEditing(NSNotification notification)
		{
			_TextDidBeginEditing.OnNext(notification);
		}

		public override void TextDidChange(NSNotification notification)
		{
			_TextDidChange.OnNext(notification);
		}

		public override void TextDidEndEditing(NSNotification notification)
		{
			_TextDidEndEditing.OnNext(notification);
		}
	}
}
