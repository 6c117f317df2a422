/*
 * Exposes the content key session delegate callbacks as observables. Each of the five overrides
 * pushes its arguments into its own private subject, packing multiple arguments as a System.Tuple
 * in parameter order. The matching Obs property returns that subject as an IObservable. The class
 * is abstract, so it is used through a derived type set as the session's delegate.
 */
using System;
using Foundation;
using AVFoundation;
using ReactiveUI.Events;

namespace AVFoundation.Rx
{
	public abstract class AVContentKeySessionDelegateRx : AVContentKeySessionDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<AVContentKeySession> _DidChange = new ReactiveUI.Events.SingleAwaitSubject<AVContentKeySession>();
        public System.IObservable<AVContentKeySession> DidChangeObs => this._DidChange;
        public override void DidChange(AVContentKeySession session)
        {
            // DidChange carries only the session, so this stream emits the session object itself
            // rather than a tuple.
            this._DidChange.OnNext(session);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVContentKeyRequest, Foundation.NSError>> _DidFail = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVContentKeyRequest, Foundation.NSError>>();
        public System.IObservable<System.Tuple<AVContentKeySession, AVContentKeyRequest, Foundation.NSError>> DidFailObs => this._DidFail;
        public override void DidFail(AVContentKeySession session, AVContentKeyRequest keyRequest, NSError err)
        {
            // The error is Item3 and is passed through unexamined. To tie a failure to its
            // request, read Item2.
            this._DidFail.OnNext(new Tuple<AVContentKeySession, AVContentKeyRequest, NSError>(session, keyRequest, err));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVContentKeyRequest>> _DidProvideContentKeyRequest = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVContentKeyRequest>>();
        public System.IObservable<System.Tuple<AVContentKeySession, AVContentKeyRequest>> DidProvideContentKeyRequestObs => this._DidProvideContentKeyRequest;
        public override void DidProvideContentKeyRequest(AVContentKeySession session, AVContentKeyRequest keyRequest)
        {
            this._DidProvideContentKeyRequest.OnNext(new Tuple<AVContentKeySession, AVContentKeyRequest>(session, keyRequest));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVPersistableContentKeyRequest>> _DidProvidePersistableContentKeyRequest = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVPersistableContentKeyRequest>>();
        public System.IObservable<System.Tuple<AVContentKeySession, AVPersistableContentKeyRequest>> DidProvidePersistableContentKeyRequestObs => this._DidProvidePersistableContentKeyRequest;
        public override void DidProvidePersistableContentKeyRequest(AVContentKeySession session, AVPersistableContentKeyRequest keyRequest)
        {
            // Persistable requests have their own subject and tuple type, so they never appear on
            // DidProvideContentKeyRequestObs.
            this._DidProvidePersistableContentKeyRequest.OnNext(new Tuple<AVContentKeySession, AVPersistableContentKeyRequest>(session, keyRequest));
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVContentKeyRequest>> _DidProvideRenewingContentKeyRequest = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVContentKeySession, AVContentKeyRequest>>();
        public System.IObservable<System.Tuple<AVContentKeySession, AVContentKeyRequest>> DidProvideRenewingContentKeyRequestObs => this._DidProvideRenewingContentKeyRequest;
        public override void DidProvideRenewingContentKeyRequest(AVContentKeySession session, AVContentKeyRequest keyRequest)
        {
            // Renewals share the plain request stream's tuple type but use a separate subject, so
            // a subscriber wanting both must merge the two observables.
            this._DidProvideRenewingContentKeyRequest.OnNext(new Tuple<AVContentKeySession, AVContentKeyRequest>(session, keyRequest));
        }
	}
}
