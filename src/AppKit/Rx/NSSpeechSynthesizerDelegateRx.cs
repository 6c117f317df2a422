/*
 * Converts the five speech-synthesizer delegate callbacks into five observables. Each override
 * wraps its arguments, in parameter order, into a tuple and calls OnNext on its own private
 * subject. The matching Obs property returns that same subject typed as IObservable, so
 * subscribers can listen but are not handed OnNext. The streams are independent, so nothing here
 * orders words against phonemes; values arrive in whatever order the callbacks do.
 */
using Foundation;
using ReactiveUI.Events;
using System;

namespace AppKit.Rx
{
	public class NSSpeechSynthesizerDelegateRx : NSSpeechSynthesizerDelegate
	{
		/// <summary>
		/// The tuple order mirrors DidEncounterError's parameters: Item2 is the character index,
		/// Item3 the string and Item4 the message.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSSpeechSynthesizer, nuint, string, string>> _DidEncounterError = new SingleAwaitSubject<Tuple<NSSpeechSynthesizer, nuint, string, string>>();
		private readonly SingleAwaitSubject<Tuple<NSSpeechSynthesizer, string>> _DidEncounterSyncMessage = new SingleAwaitSubject<Tuple<NSSpeechSynthesizer, string>>();
		private readonly SingleAwaitSubject<Tuple<NSSpeechSynthesizer, bool>> _DidFinishSpeaking = new SingleAwaitSubject<Tuple<NSSpeechSynthesizer, bool>>();
		private readonly SingleAwaitSubject<Tuple<NSSpeechSynthesizer, short>> _WillSpeakPhoneme = new SingleAwaitSubject<Tuple<NSSpeechSynthesizer, short>>();
		/// <summary>
		/// NSRange is a struct, so each tuple holds its own copy of the word range taken at call
		/// time.
		/// </summary>
		private readonly SingleAwaitSubject<Tuple<NSSpeechSynthesizer, NSRange, string>> _WillSpeakWord = new SingleAwaitSubject<Tuple<NSSpeechSynthesizer, NSRange, string>>();

		public IObservable<Tuple<NSSpeechSynthesizer, nuint, string, string>> DidEncounterErrorObs => _DidEncounterError;

		public IObservable<Tuple<NSSpeechSynthesizer, string>> DidEncounterSyncMessageObs => _DidEncounterSyncMessage;

		public IObservable<Tuple<NSSpeechSynthesizer, bool>> DidFinishSpeakingObs => _DidFinishSpeaking;

		public IObservable<Tuple<NSSpeechSynthesizer, short>> WillSpeakPhonemeObs => _WillSpeakPhoneme;

		public IObservable<Tuple<NSSpeechSynthesizer, NSRange, string>> WillSpeakWordObs => _WillSpeakWord;

		public override void DidEncounterError(NSSpeechSynthesizer sender, nuint characterIndex, string theString, string message)
		{
			_DidEncounterError.OnNext(Tuple.Create(sender, characterIndex, theString, message));
		}

		public override void DidEncounterSyncMessage(NSSpeechSynthesizer sender, string message)
		{
			_DidEncounterSyncMessage.OnNext(Tuple.Create(sender, message));
		}

		public override void DidFinishSpeaking(NSSpeechSynthesizer sender, bool finishedSpeaking)
		{
			_DidFinishSpeaking.OnNext(Tuple.Create(sender, finishedSpeaking));
		}

		public override void WillSpeakPhoneme(NSSpeechSynthesizer sender, short phonemeOpcode)
		{
			_WillSpeakPhoneme.OnNext(Tuple.Create(sender, phonemeOpcode));
		}

		public override void WillSpeakWord(NSSpeechSynthesizer sender, NSRange wordCharacterRange, string ofString)
		{
			_WillSpeakWord.OnNext(Tuple.Create(sender, wordCharacterRange, ofString));
		}
	}
}
