/*
 * Exposes the image browser delegate's selection, background right-click and cell double-click and
 * right-click callbacks as observables. Each override forwards its arguments to its own subject,
 * and the paired Obs property returns that subject typed only as IObservable. Callbacks with
 * several arguments are packed into tuples whose items follow parameter order.
 */
using System;
using ImageKit;
using ReactiveUI.Events;

namespace ImageKit.Rx
{
    public class IKImageBrowserDelegateRx : IKImageBrowserDelegate
    {
        readonly SingleAwaitSubject<IKImageBrowserView> _SelectionDidChange
            = new SingleAwaitSubject<IKImageBrowserView>();
        public IObservable<IKImageBrowserView> SelectionDidChangeObs
        {
            get { return _SelectionDidChange; }
        }
        public override void SelectionDidChange(IKImageBrowserView browser) =>
            _SelectionDidChange.OnNext(browser);

        /// <summary>
        /// The NSEvent is kept so subscribers can read details of the click, such as where it
        /// happened.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<IKImageBrowserView, AppKit.NSEvent>> _BackgroundWasRightClicked
            = new SingleAwaitSubject<Tuple<IKImageBrowserView, AppKit.NSEvent>>();
        public IObservable<Tuple<IKImageBrowserView, AppKit.NSEvent>> BackgroundWasRightClickedObs
        {
            get { return _BackgroundWasRightClicked; }
        }
        public override void BackgroundWasRightClicked(IKImageBrowserView browser, AppKit.NSEvent nsevent) =>
            _BackgroundWasRightClicked.OnNext(Tuple.Create(browser, nsevent));

        /// <summary>
        /// The cell index is passed on as the native nint the callback receives, with no conversion
        /// or range check.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<IKImageBrowserView, nint>> _CellWasDoubleClicked
            = new SingleAwaitSubject<Tuple<IKImageBrowserView, nint>>();
        public IObservable<Tuple<IKImageBrowserView, nint>> CellWasDoubleClickedObs
        {
            get { return _CellWasDoubleClicked; }
        }
        public override void CellWasDoubleClicked(IKImageBrowserView browser, nint index) =>
            _CellWasDoubleClicked.OnNext(Tuple.Create(browser, index));

        /// <summary>
        /// This is a three-item tuple of the view, the cell index and the mouse event, in that
        /// order.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<IKImageBrowserView, nint, AppKit.NSEvent>> _CellWasRightClicked
            = new SingleAwaitSubject<Tuple<IKImageBrowserView, nint, AppKit.NSEvent>>();
        public IObservable<Tuple<IKImageBrowserView, nint, AppKit.NSEvent>> CellWasRightClickedObs
        {
            get { return _CellWasRightClicked; }
        }
        public override void CellWasRightClicked(IKImageBrowserView browser, nint index, AppKit.NSEvent nsevent) =>
            _CellWasRightClicked.OnNext(Tuple.Create(browser, index, nsevent));
    }
}
