/*
 * Checks that the table-view and text-storage delegate wrappers emit each callback on its own
 * observable. A callback arrives either as the bare notification or as a tuple of its arguments in
 * order, and sibling streams that were not called must stay empty.
 */
using System;
using System.Collections.Generic;
using AppKit;
using AppKit.Rx;
using Foundation;
using Xunit;

namespace MacEvents.Tests
{
    public class AppKitTests
    {
        [Fact]
        public void TableViewNotificationsAndTuplesReachTheirOwnStreams()
        {
            var rx = new NSTableViewDelegateRx();
            var changed = new List<NSNotification>();
            var changing = new List<NSNotification>();
            var displayed = new List<Tuple<NSTableView, NSObject, NSTableColumn, nint>>();
            rx.SelectionDidChangeObs.Subscribe(changed.Add);
            rx.SelectionIsChangingObs.Subscribe(changing.Add);
            rx.WillDisplayCellObs.Subscribe(displayed.Add);
            var notification = new NSNotification();
            var table = new NSTableView();
            var cell = new NSObject();
            var column = new NSTableColumn();

            // Only SelectionDidChange and WillDisplayCell are called, so SelectionIsChanging must
            // see nothing.
            rx.SelectionDidChange(notification);
            // The row index 4 travels as nint and must come back unchanged as Item4.
            rx.WillDisplayCell(table, cell, column, 4);

            Assert.Same(notification, Assert.Single(changed));
            Assert.Empty(changing);
            var shown = Assert.Single(displayed);
            Assert.Same(table, shown.Item1);
            Assert.Same(cell, shown.Item2);
            Assert.Same(column, shown.Item3);
            Assert.Equal((nint)4, shown.Item4);
        }

        [Fact]
        public void TextStorageEditingPassesRangeAndNegativeDeltaAsIs()
        {
            var rx = new NSTextStorageDelegateRx();
            var did = new List<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>>();
            var will = new List<Tuple<NSTextStorage, NSTextStorageEditActions, NSRange, nint>>();
            rx.DidProcessEditingObs.Subscribe(did.Add);
            rx.WillProcessEditingObs.Subscribe(will.Add);
            var storage = new NSTextStorage();

            // The edit mask 2, the range with location 3 and length 5, and the change delta -7 are
            // passed straight through; the negative delta checks that nothing clamps or changes
            // its sign on the way.
            rx.DidProcessEditing(storage, (NSTextStorageEditActions)2, new NSRange(3, 5), -7);

            // WillProcessEditing was never called, so its list stays empty.
            Assert.Empty(will);
            var edit = Assert.Single(did);
            Assert.Same(storage, edit.Item1);
            Assert.Equal((NSTextStorageEditActions)2, edit.Item2);
            Assert.Equal((nint)3, edit.Item3.Location);
            Assert.Equal((nint)5, edit.Item3.Length);
            Assert.Equal((nint)(-7), edit.Item4);
        }
    }
}
