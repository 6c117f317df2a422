/*
 * Maps the two callbacks of a pull delegate to separate observables. Each emits the
 * AVPlayerItemOutput the platform passed in, without a tuple, since each callback has one
 * argument. Media-data-will-change and sequence-flushed notifications never share a subject, so
 * each stream sees only its own callback.
 */
using System;
using AVFoundation;
using ReactiveUI.Events;

namespace AVFoundation.Rx
{
	public class AVPlayerItemOutputPullDelegateRx : AVPlayerItemOutputPullDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput> _OutputMediaDataWillChange = new ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput>();
        public System.IObservable<AVFoundation.AVPlayerItemOutput> OutputMediaDataWillChangeObs => this._OutputMediaDataWillChange;
        public override void OutputMediaDataWillChange(AVPlayerItemOutput sender)
        {
            this._OutputMediaDataWillChange.OnNext(sender);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput> _OutputSequenceWasFlushed = new ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput>();
        public System.IObservable<AVFoundation.AVPlayerItemOutput> OutputSequenceWasFlushedObs => this._OutputSequenceWasFlushed;
        public override void OutputSequenceWasFlushed(AVPlayerItemOutput output)
        {
            this._OutputSequenceWasFlushed.OnNext(output);
        }
	}
}
