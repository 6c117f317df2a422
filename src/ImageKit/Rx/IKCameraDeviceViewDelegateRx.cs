/*
 * Turns the camera device view's delegate callbacks into observables. Each overridden callback
 * passes its arguments to a private subject through OnNext, and the matching Obs property returns
 * that subject as an IObservable. Nothing is emitted unless an instance is set as the view's
 * delegate.
 */
using System;
using ImageKit;
using ReactiveUI.Events;

namespace ImageKit.Rx
{
    public class IKCameraDeviceViewDelegateRx : IKCameraDeviceViewDelegate
    {
        readonly SingleAwaitSubject<IKCameraDeviceView> _SelectionDidChange
            = new SingleAwaitSubject<IKCameraDeviceView>();
        public IObservable<IKCameraDeviceView> SelectionDidChangeObs
        {
            get { return _SelectionDidChange; }
        }
        public override void SelectionDidChange(IKCameraDeviceView cameraDeviceView) =>
            _SelectionDidChange.OnNext(cameraDeviceView);

        /// <summary>
        /// Both callback arguments are packed into one tuple, so a single stream carries the view
        /// and its error together.
        /// </summary>
        readonly SingleAwaitSubject<Tuple<IKCameraDeviceView, Foundation.NSError>> _DidEncounterError
            = new SingleAwaitSubject<Tuple<IKCameraDeviceView, Foundation.NSError>>();
        public IObservable<Tuple<IKCameraDeviceView, Foundation.NSError>> DidEncounterErrorObs
        {
            get { return _DidEncounterError; }
        }
        public override void DidEncounterError(IKCameraDeviceView cameraDeviceView, Foundation.NSError error) =>
            _DidEncounterError.OnNext(Tuple.Create(cameraDeviceView, error));
    }
}
