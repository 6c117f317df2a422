/*
 * Republishes the sound-finished callback as an observable: each DidFinishPlaying call is wrapped
 * as a (sound, finished) tuple and pushed to subscribers of DidFinishPlayingObs.
 */
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSSoundDelegateRx : NSSoundDelegate
	{
		private readonly SingleAwaitSubject<Tuple<NSSound, bool>> _DidFinishPlaying = new SingleAwaitSubject<Tuple<NSSound, bool>>();

		public IObservable<Tuple<NSSound, bool>> DidFinishPlayingObs => _DidFinishPlaying;

		public override void DidFinishPlaying(NSSound sound, bool finished)
		{
			_DidFinishPlaying.OnNext(Tuple.Create(sound, finished));
		}
	}
}
