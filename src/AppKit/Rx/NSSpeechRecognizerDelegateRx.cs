/*
 * Exposes recognized speech commands as an observable. DidRecognizeCommand pairs the recognizer
 * with the command string and pushes the tuple to subscribers of DidRecognizeCommandObs, without
 * calling the base method.
 */
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSSpeechRecognizerDelegateRx : NSSpeechRecognizerDelegate
	{
		private readonly SingleAwaitSubject<Tuple<NSSpeechRecognizer, string>> _DidRecognizeCommand = new SingleAwaitSubject<Tuple<NSSpeechRecognizer, string>>();

		public IObservable<Tuple<NSSpeechRecognizer, string>> DidRecognizeCommandObs => _DidRecognizeCommand;

		public override void DidRecognizeCommand(NSSpeechRecognizer sender, string command)
		{
			_DidRecognizeCommand.OnNext(Tuple.Create(sender, command));
		}
	}
}
