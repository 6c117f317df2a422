/*
 * Turns text-view delegate callbacks into five observables. Selection and typing-attribute changes
 * forward the NSNotification. Clicks, double-clicks and drags on attachment cells forward tuples
 * of the view, the cell, the cell frame, and either a character index or the triggering NSEvent.
 * Each callback feeds only its own subject, so this class does not also report a double-click
 * through CellClickedObs.
 */
using CoreGraphics;
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSTextViewDelegateRx : NSTextViewDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _DidChangeSelection = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _DidChangeTypingAttributes = new SingleAwaitSubject<NSNotification>();
		/// <summary>
		/// CGRect is a struct, so Item3 is a copy of the cell frame taken at call time. Item4 is
		/// the attachment's character index as a nuint.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSTextView, NSTextAttachmentCell, CGRect, nuint>> _CellClicked = new SingleAwaitSubject<Tuple<NSTextView, NSTextAttachmentCell, CGRect, nuint>>();
		private readonly SingleAwaitSubject<Tuple<NSTextView, NSTextAttachmentCell, CGRect, nuint>> _CellDoubleClicked = new SingleAwaitSubject<Tuple<NSTextView, NSTextAttachmentCell, CGRect, nuint>>();
		/// <summary>
		/// Drags carry the NSEvent in place of a character index, so Item4 in this tuple has a
		/// different type from the click tuples.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSTextView, NSTextAttachmentCell, CGRect, NSEvent>> _DraggedCell = new SingleAwaitSubject<Tuple<NSTextView, NSTextAttachmentCell, CGRect, NSEvent>>();

		public IObservable<NSNotification> DidChangeSelectionObs => _DidChangeSelection;

		public IObservable<NSNotification> DidChangeTypingAttributesObs => _DidChangeTypingAttributes;

		public IObservable<Tuple<NSTextView, NSTextAttachmentCell, CGRect, nuint>> CellClickedObs => _CellClicked;

		public IObservable<Tuple<NSTextView, NSTextAttachmentCell, CGRect, nuint>> CellDoubleClickedObs => _CellDoubleClicked;

		public IObservable<Tuple<NSTextView, NSTextAttachmentCell, CGRect, NSEvent>> DraggedCellObs => _DraggedCell;

		public override void DidChangeSelection(NSNotification notification)
		{
			_DidChangeSelection.OnNext(notification);
		}

		public override void DidChangeTypingAttributes(NSNotification notification)
		{
			_DidChangeTypingAttributes.OnNext(notification);
		}

		public override void CellClicked(NSTextView textView, NSTextAttachmentCell cell, CGRect cellFrame, nuint charIndex)
		{
			_CellClicked.OnNext(Tuple.Create(textView, cell, cellFrame, charIndex));
		}

		public override void CellDoubleClicked(NSTextView textView, NSTextAttachmentCell cell, CGRect cellFrame, nuint charIndex)
		{
			_CellDoubleClicked.OnNext(Tuple.Create(textView, cell, cellFrame, charIndex));
		}

		public override void DraggedCell(NSTextView view, NSTextAttachmentCell cell, CGRect rect, NSEvent theevent)
		{
			_DraggedCell.OnNext(Tuple.Create(view, cell, rect, theevent));
		}
	}
}
