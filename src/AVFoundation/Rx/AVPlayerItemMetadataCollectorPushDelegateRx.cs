/*
 * Forwards the date-range metadata collection callback to an observable. The single override packs
 * the collector, the group array and the two index sets into a four-element tuple in parameter
 * order. It pushes that tuple to a private subject exposed through DidCollectDateRangeObs. The
 * class is abstract, so it is used through a subclass.
 */
using System;
using Foundation;
using AVFoundation;
using ReactiveUI.Events;

namespace AVFoundation.Rx
{
	public abstract class AVPlayerItemMetadataCollectorPushDelegateRx : AVPlayerItemMetadataCollectorPushDelegate
	{

        private readonly ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVPlayerItemMetadataCollector, AVDateRangeMetadataGroup[], Foundation.NSIndexSet, Foundation.NSIndexSet>> _DidCollectDateRange = new ReactiveUI.Events.SingleAwaitSubject<System.Tuple<AVPlayerItemMetadataCollector, AVDateRangeMetadataGroup[], Foundation.NSIndexSet, Foundation.NSIndexSet>>();
        public System.IObservable<System.Tuple<AVPlayerItemMetadataCollector, AVDateRangeMetadataGroup[], Foundation.NSIndexSet, Foundation.NSIndexSet>> DidCollectDateRangeObs => this._DidCollectDateRange;
        public override void DidCollectDateRange(AVPlayerItemMetadataCollector metadataCollector, AVDateRangeMetadataGroup[] metadataGroups, NSIndexSet indexesOfNewGroups, NSIndexSet indexesOfModifiedGroups)
        {
            // The two NSIndexSet values keep their parameter order: Item3 is the new-group set and
            // Item4 the modified-group set.
            this._DidCollectDateRange.OnNext(new Tuple<AVPlayerItemMetadataCollector, AVDateRangeMetadataGroup[], NSIndexSet, NSIndexSet>(metadataCollector, metadataGroups, indexesOfNewGroups, indexesOfModifiedGroups));
        }
	}
}
