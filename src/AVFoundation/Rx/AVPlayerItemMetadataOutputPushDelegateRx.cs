/*
 * Turns the two callbacks of a metadata output push delegate into observables. Flush notifications
 * emit the output object alone. Timed metadata callbacks emit a tuple of output, group array and
 * track, in parameter order. Each callback feeds its own private subject, exposed read-only
 * through an Obs property, and the class is concrete, so it can be created directly.
 */
using System;
using AVFoundation;
using ReactiveUI.Events;

namespace AVFoundation.Rx
{
	public class AVPlayerItemMetadataOutputPushDelegateRx : AVPlayerItemMetadataOutputPushDelegate
	{

        /// <summary>
        /// Typed as the base AVPlayerItemOutput, because the flush override receives that type
        /// rather than the metadata output.
        /// </summary>
        private readonly ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput> _OutputSequenceWasFlushed = new ReactiveUI.Events.SingleAwaitSubject<AVFoundation.AVPlayerItemOutput>();
        public System.IObservable<AVFoundation.AVPlayerItemOutput> OutputSequenceWasFlushedObs => this._OutputSequenceWasFlushed;
        public override void OutputSequenceWasFlushed(AVPlayerItemOutput output)
        {
            this._OutputSequenceWasFlushed.OnNext(output);
        }
        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVFoundation.AVPlayerItemMetadataOutput, AVFoundation.AVTimedMetadataGroup[], AVFoundation.AVPlayerItemTrack>> _DidOutputTimedMetadataGroups = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVFoundation.AVPlayerItemMetadataOutput, AVFoundation.AVTimedMetadataGroup[], AVFoundation.AVPlayerItemTrack>>();
        public System.IObservable<System.Tuple<AVFoundation.AVPlayerItemMetadataOutput, AVFoundation.AVTimedMetadataGroup[], AVFoundation.AVPlayerItemTrack>> DidOutputTimedMetadataGroupsObs => this._DidOutputTimedMetadataGroups;
        public override void DidOutputTimedMetadataGroups(AVPlayerItemMetadataOutput output, AVTimedMetadataGroup[] groups, AVPlayerItemTrack track)
        {
            this._DidOutputTimedMetadataGroups.OnNext(new Tuple<AVPlayerItemMetadataOutput, AVTimedMetadataGroup[], AVPlayerItemTrack>(output, groups, track));
        }
	}
}
