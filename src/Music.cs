/*
 * Owns the game's songs and the music and sound-effect volume settings. SetMusicVolume sends the
 * music volume straight to MediaPlayer, while SetSoundEffectVolume only stores a float in
 * SoundEffectVolumeLevel for other code to read. Play starts whichever song SetSong last chose,
 * and it loops because the constructor turns on MediaPlayer repeat.
 */
namespace Abduction {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;


    public class Music {

        /// <summary>
        /// Six steps that both volume methods map to 0, 0.1, 0.25, 0.5, 0.75 and 1.
        /// </summary>
        public enum VolumeLevel {

            Off = 0,

            One,

            Two,

            Three,

            Four,

            Five
        }

        public enum PlayState {

            Playing = 1,

            Paused,

            Stopped,

            Resume
        }

        private Song levelMusic1, levelMusic2, levelMusic3, levelMusic4, levelMusic5, introMusic;

        /// <summary>
        /// Selects the song for Play: 1 to 5 are level songs and 6 is the intro.
        /// </summary>
        private int songNumber;

        public VolumeLevel CurrentMusicVolumeLevel { get; set; }

        public VolumeLevel CurrentSoundEffectVolumeLevel { get; set; }

        /// <summary>
        /// A value from 0 to 1 derived from CurrentSoundEffectVolumeLevel; it stays 0 until
        /// SetSoundEffectVolume is first called, because the constructor never calls it.
        /// </summary>
        public float SoundEffectVolumeLevel { get; set; }

        /// <summary>
        /// Applies the default music volume of 0.25 at once and loads all six songs, but starts
        /// none of them.
        /// </summary>
        public Music(ContentManager content) {

            MediaPlayer.IsRepeating = true;

            MediaPlayer.IsShuffled = false;

            CurrentMusicVolumeLevel = VolumeLevel.Two;

            CurrentSoundEffectVolumeLevel = VolumeLevel.Three;

            SetMusicVolume();

            this.songNumber = 1;

            this.introMusic = content.Load<Song>("Music\\Intro");

            this.levelMusic1 = content.Load<Song>("Music\\Funkorama");

            this.levelMusic2 = content.Load<Song>("Music\\ColdFunk");

            this.levelMusic3 = content.Load<Song>("Music\\NeoWestern");

            this.levelMusic4 = content.Load<Song>("Music\\Hotrock");

            this.levelMusic5 = content.Load<Song>("Music\\CoolHardFacts");

        }


        /// <summary>
        /// Stores the number for the next Play call; nothing starts playing here.
        /// </summary>
        public void SetSong(int levelNumber) {

            this.songNumber = levelNumber;
        }

        /// <summary>
        /// Must be called again after CurrentMusicVolumeLevel changes, because setting that
        /// property does not update MediaPlayer.
        /// </summary>
        public void SetMusicVolume() {

            Console.WriteLine("SetMusicVolume()");

            switch (CurrentMusicVolumeLevel) {


                case Music.VolumeLevel.Off:

                    MediaPlayer.Volume = 0f;

                    break;

                case Music.VolumeLevel.One:

                    MediaPlayer.Volume = .1f;

                    break;

                case Music.VolumeLevel.Two:
                    MediaPlayer.Volume = .25f;
                    break;
                case Music.VolumeLevel.Three:
                    MediaPlayer.Volume = .5f;
                    break;
                case Music.VolumeLevel.Four:
                    MediaPlayer.Volume = .75f;
                    break;
                case Music.VolumeLevel.Five:
                    MediaPlayer.Volume = 1f;
                    break;

            }

        }

        /// <summary>
        /// Must be called after CurrentSoundEffectVolumeLevel changes for SoundEffectVolumeLevel to
        /// follow it.
        /// </summary>
        public void SetSoundEffectVolume() {

            Console.WriteLine("SetSoundEffectVolume()");

            switch (CurrentSoundEffectVolumeLevel) {
                case Music.VolumeLevel.Off:

                    this.SoundEffectVolumeLevel = 0f;

                    break;

                case Music.VolumeLevel.One:

                    this.SoundEffectVolumeLevel = .1f;

                    break;

                case Music.VolumeLevel.Two:

                    this.SoundEffectVolumeLevel = .25f;

                    break;
                case Music.VolumeLevel.Three:

                    this.SoundEffectVolumeLevel = .5f;
                    break;
                case Music.VolumeLevel.Four:

                    this.SoundEffectVolumeLevel = .75f;
                    break;
                case Music.VolumeLevel.Five:

                    this.SoundEffectVolumeLevel = 1f;
                    break;
            }

        }
        public void Update() {
        }

        /// <summary>
        /// A songNumber outside 1 to 6 matches no case, so Play does nothing and any current song
        /// keeps playing.
        /// </summary>
        public void Play() {

            switch (songNumber) {

                case 1:
                    MediaPlayer.Play(this.levelMusic1);
                    break;

                case 2:
                    MediaPlayer.Play(this.levelMusic2);
                    break;

                case 3:
                    MediaPlayer.Play(this.levelMusic3);
                    break;
                case 4:
                    MediaPlayer.Play(this.levelMusic4);
                    break;

                case 5:
                    MediaPlayer.Play(this.levelMusic5);
                    break;

                case 6:
                    MediaPlayer.Play(this.introMusic);
                    break;
            }

        }

        public void Stop() {
            MediaPlayer.Stop();
        }

    }
}
