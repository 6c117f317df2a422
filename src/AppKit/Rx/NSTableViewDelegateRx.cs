/*
 * Maps ten table-view delegate callbacks onto ten observables, one private subject per callback.
 * The four notification callbacks push the NSNotification as received. The other callbacks wrap
 * their arguments, in parameter order, into tuples. Each Obs property hands out the same subject
 * instance on every read, so all subscribers share one stream per callback. No override calls its
 * base method.
 */
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSTableViewDelegateRx : NSTableViewDelegate
	{
		private readonly SingleAwaitSubject<NSNotification> _ColumnDidMove = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _ColumnDidResize = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _SelectionDidChange = new SingleAwaitSubject<NSNotification>();
		private readonly SingleAwaitSubject<NSNotification> _SelectionIsChanging = new SingleAwaitSubject<NSNotification>();
		/// <summary>
		/// Item3 is the row index as a native integer (nint). DidRemoveRowView uses the same
		/// (table, rowView, row) shape.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSTableView, NSTableRowView, nint>> _DidAddRowView = new SingleAwaitSubject<Tuple<NSTableView, NSTableRowView, nint>>();
		/// <summary>
		/// Clicks and drags on a column go to separate subjects but carry the same (table, column)
		/// tuple shape.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSTableView, NSTableColumn>> _DidClickTableColumn = new SingleAwaitSubject<Tuple<NSTableView, NSTableColumn>>();
		private readonly SingleAwaitSubject<Tuple<NSTableView, NSTableColumn>> _DidDragTableColumn = new SingleAwaitSubject<Tuple<NSTableView, NSTableColumn>>();
		private readonly SingleAwaitSubject<Tuple<NSTableView, NSTableRowView, nint>> _DidRemoveRowView = new SingleAwaitSubject<Tuple<NSTableView, NSTableRowView, nint>>();
		private readonly SingleAwaitSubject<Tuple<NSTableView, NSTableColumn>> _MouseDownInHeaderOfTableColumn = new SingleAwaitSubject<Tuple<NSTableView, NSTableColumn>>();
		/// <summary>
		/// The cell is typed as NSObject, so subscribers must cast it to the concrete cell type
		/// they expect.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSTableView, NSObject, NSTableColumn, nint>> _WillDisplayCell = new SingleAwaitSubject<Tuple<NSTableView, NSObject, NSTableColumn, nint>>();

		public IObservable<NSNotification> ColumnDidMoveObs => _ColumnDidMove;

		public IObservable<NSNotification> ColumnDidResizeObs => _ColumnDidResize;

		public IObservable<NSNotification> SelectionDidChangeObs => _SelectionDidChange;

		public IObservable<NSNotification> SelectionIsChangingObs => _SelectionIsChanging;

		public IObservable<Tuple<NSTableView, NSTableRowView, nint>> DidAddRowViewObs => _DidAddRowView;

		public IObservable<Tuple<NSTableView, NSTableColumn>> DidClickTableColumnObs => _DidClickTableColumn;

		public IObservable<Tuple<NSTableView, NSTableColumn>> DidDragTableColumnObs => _DidDragTableColumn;

		public IObservable<Tuple<NSTableView, NSTableRowView, nint>> DidRemoveRowViewObs => _DidRemoveRowView;

		public IObservable<Tuple<NSTableView, NSTableColumn>> MouseDownInHeaderOfTableColumnObs => _MouseDownInHeaderOfTableColumn;

		public IObservable<Tuple<NSTableView, NSObject, NSTableColumn, nint>> WillDisplayCellObs => _WillDisplayCell;

		/// <summary>
		/// Notification callbacks pass the NSNotification unchanged. The table view is not
		/// extracted, so subscribers who need it must get it from the notification.
		/// </summary>
		public override void ColumnDidMove(NSNotification notification)
		{
			_ColumnDidMove.OnNext(notification);
		}

		public override void ColumnDidResize(NSNotification notification)
		{
			_ColumnDidResize.OnNext(notification);
		}

		public override void SelectionDidChange(NSNotification notification)
		{
			_SelectionDidChange.OnNext(notification);
		}

		public override void SelectionIsChanging(NSNotification notification)
		{
			_SelectionIsChanging.OnNext(notification);
		}

		/// <summary>
		/// Example: a row view added at row 3 yields a tuple whose Item1 is the table, Item2 the
		/// row view and Item3 equal to 3.
		/// </summary>
		public override void DidAddRowView(NSTableView tableView, NSTableRowView rowView, nint row)
		{
			_DidAddRowView.OnNext(Tuple.Create(tableView, rowView, row));
		}

		public override void DidClickTableColumn(NSTableView tableView, NSTableColumn tableColumn)
		{
			_DidClickTableColumn.OnNext(Tuple.Create(tableView, tableColumn));
		}

		public override void DidDragTableColumn(NSTableView tableView, NSTableColumn tableColumn)
		{
			_DidDragTableColumn.OnNext(Tuple.Create(tableView, tableColumn));
		}

		public override void DidRemoveRowView(NSTableView tableView, NSTableRowView rowView, nint row)
		{
			_DidRemoveRowView.OnNext(Tuple.Create(tableView, rowView, row));
		}

		public override void MouseDownInHeaderOfTableColumn(NSTableView tableView, NSTableColumn tableColumn)
		{
			_MouseDownInHeaderOfTableColumn.OnNext(Tuple.Create(tableView, tableColumn));
		}

		public override void WillDisplayCell(NSTableView tableView, NSObject cell, NSTableColumn tableColumn, nint row)
		{
			// The row value is forwarded as given, and no bounds check is made here.
			_WillDisplayCell.OnNext(Tuple.Create(tableView, cell, tableColumn, row));
		}
	}
}
