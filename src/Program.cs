/*
 * Holds the entry point and static fields that other classes read as shared game state; Item and
 * Particles, for example, scale movement and timers by ElapsedTime and reach the particle manager
 * through CurrentParticleManager.
 */
using System;

namespace Abduction {

    static class Program {

        public static SoundBank SoundBank;

        public static Music CurrentMusic;

        public static bool IsTrial = false;// use for protection

        public static float ElapsedTime;

        public  static ParticleManager CurrentParticleManager;

        public static TextureManager CurrentTextureManager;

        public static Random RandomNumber;

        public static GameObject CurrentGameObject;

        public static AddInitials CurrentAddInitials;

        public static HighScoreObject CurrentHighScoreObject;

        public static string fileSaveMessage;

        public static float fileSaveErrorTimer;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {

            // Run returns when the game exits, and the using block then disposes the game.
            using (Game1 game = new Game1()) {

                game.Run();

            }

        }
    }
}
