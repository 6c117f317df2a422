/*
 * Publishes text-storage editing callbacks as four observables. Two are notification forms and two
 * are argument forms of the same will/did processing events. The argument forms pack storage, edit
 * mask, edited range and length change into one tuple in that order. A subscriber that wants both
 * the notification view and the argument view of one edit must subscribe to both streams, because
 * nothing here merges them.
 */
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSTextStorageDelegateRx : NSTextStorageDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _TextStorageDidProcessEditing = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _TextStorageWillProcessEditing = new SingleAwaitSubject<NSNotification>();
		/// <summary>
		/// Example: replacing 2 characters with 5 arrives with a delta of 3 in Item4, the range in
		/// Item3 and the edit flags in Item2.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>> _DidProcessEditing = new SingleAwaitSubject<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>>();
		private readonly SingleAwaitSubject<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>> _WillProcessEditing = new SingleAwaitSubject<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>>();

		public IObservable<NSNotification> TextStorageDidProcessEditingObs => _TextStorageDidProcessEditing;

		public IObservable<NSNotification> TextStorageWillProcessEditingObs => _TextStorageWillProcessEditing;

		public IObservable<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>> DidProcessEditingObs => _DidProcessEditing;

		public IObservable<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>> WillProcessEditingObs => _WillProcessEditing;


		public override void TextStorageDidProcessEditing(NSNotification notification)
		{
			_TextStorageDidProcessEditing.OnNext(notification);
		}

		public override void TextStorageWillProcessEditing(NSNotification notification)
		{
			_TextStorageWillProcessEditing.OnNext(notification);
		}

		public override void DidProcessEditing(NSTextStorage textStorage, NSTextStorageEditActions editedMask, NSRange editedRange, nint delta)
		{
			_DidProcessEditing.OnNext(Tuple.Create(textStorage, editedMask, editedRange, delta));
		}

		public override void WillProcessEditing(NSTextStorage textStorage, NSTextStorageEditActions editedMask, NSRange editedRange, nint delta)
		{
			// The "will" form carries the same four-part tuple shape as the "did" form, so one
			// handler type can serve both.
			_WillProcessEditing.OnNext(Tuple.Create(textStorage, editedMask, editedRange, delta));
		}
	}
}
