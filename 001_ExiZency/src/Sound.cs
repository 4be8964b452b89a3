using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace QualeNix
{
    // The games' sounds: XACT cues by name, and the background song that the games play
    // themselves through MediaPlayer
    public class Sound
    {
        public AudioEngine SAudioEngine;
        public WaveBank SwaveBank;
        public SoundBank SsoundBank;
        // the XACT category of the cues; Volume sets it
        public AudioCategory SmusicCategory;

        public Song BackGroundSong;

        // true: every PlaySound starts a new cue beside those still playing;
        // false: it stops the cue played last before starting the new one
        public bool PlaySimultaniously;

        // the cue the next PlaySound plays; it keeps the name of the one played last
        public string SoundName;

        private Cue lastCue;
        private float volume = 1;

        // name: the audio set's name ("gameAudio"); the banks are given by the initializer
        public Sound(string name)
        {
        }

        // the background song repeats when it ends
        public bool PlayBackgroundInLoop
        {
            get { return MediaPlayer.IsRepeating; }
            set { MediaPlayer.IsRepeating = value; }
        }

        // Sound-effect volume 0..1 (the options' SFX volume; the music volume is MediaPlayer.Volume).
        // Starts at 1 as MediaPlayer.Volume does.
        public float Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                SmusicCategory.SetVolume(value);
            }
        }

        public void PlaySound()
        {
            // XACT drops finished cues in AudioEngine.Update, which the games never call
            SAudioEngine.Update();
            if (!PlaySimultaniously && lastCue != null)
            {
                lastCue.Stop(AudioStopOptions.Immediate);
            }
            lastCue = SsoundBank.GetCue(SoundName);
            lastCue.Play();
        }
    }
}
