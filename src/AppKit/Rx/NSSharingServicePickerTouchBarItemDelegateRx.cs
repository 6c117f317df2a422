/*
 * Turns the sharing-service choice callback into an observable stream. Each call packs the picker
 * and the chosen service into a tuple and pushes it to the subject that DidChooseSharingServiceObs
 * exposes.
 */
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	/// <summary>
	/// The class is abstract, so a subclass must exist before an instance can serve as the
	/// delegate.
	/// </summary>
	public abstract class NSSharingServicePickerTouchBarItemDelegateRx : NSSharingServicePickerTouchBarItemDelegate
	{
		private readonly SingleAwaitSubject<Tuple<NSSharingServicePicker, NSSharingService>> _DidChooseSharingService = new SingleAwaitSubject<Tuple<NSSharingServicePicker, NSSharingService>>();

		public IObservable<Tuple<NSSharingServicePicker, NSSharingService>> DidChooseSharingServiceObs => _DidChooseSharingService;

		public override void DidChooseSharingService(NSSharingServicePicker sharingServicePicker, NSSharingService service)
		{
			_DidChooseSharingService.OnNext(Tuple.Create(sharingServicePicker, service));
		}
	}
}
