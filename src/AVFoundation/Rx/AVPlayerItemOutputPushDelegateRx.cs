/*
 * Wraps the push delegate's one flush callback: each call pushes the received AVPlayerItemOutput
 * into a private subject, exposed read-only as OutputSequenceWasFlushedObs.
 */
using System;
using AVFoundation;
using ReactiveUI.Events;

namespace AVFoundation.Rx
{
	public class AVPlayerItemOutputPushDelegateRx : AVPlayerItemOutputPushDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput> _OutputSequenceWasFlushed = new ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput>();
        public System.IObservable<AVFoundation.AVPlayerItemOutput> OutputSequenceWasFlushedObs => this._OutputSequenceWasFlushed;
        public override void OutputSequenceWasFlushed(AVPlayerItemOutput output)
        {
            this._OutputSequenceWasFlushed.OnNext(output);
        }
	}
}
