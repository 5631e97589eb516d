// Stands for System.Speech.Synthesis (not in Mono): a synthesizer on a machine with no voices
// installed, so it lists none and makes no sound.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        public string Name { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return new ReadOnlyCollection<InstalledVoice>(new List<InstalledVoice>());
        }

        /// <summary>No voice is installed, so every name is unknown.</summary>
        public void SelectVoice(string name)
        {
            throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", nameof(name));
        }

        public void SpeakAsync(string textToSpeak) { }

        public void Dispose() { }
    }
}
