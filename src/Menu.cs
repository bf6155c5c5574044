/*
 * Holds the highlighted choice for the main, in-game and game-over menus; each option set is
 * numbered from 1, and the constructor starts every menu on its first option.
 */
namespace Abduction {
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;

    public class Menu {

        public enum MainMenuOption {

            StoryMode = 1,

            ScoreAttack,

            HighScores,

            Awardments,

            Options,

            Help,

            Credits,

            Exit
        }

        public enum InGameMenuOption {

            Resume = 1,

            Awardments,

            Options,

            Help,

            Quit

        }

        public enum GameOverOption {

            TryAgain = 1,

            Quit
        }

        public MainMenuOption CurrentMainMenuOption { get; set; }

        public InGameMenuOption CurrentInGameOption { get; set; }

        public GameOverOption CurrentGameOverOption { get; set; }

        /// <summary>
        /// Resets each selection to its first entry: StoryMode, Resume and TryAgain.
        /// </summary>
        public Menu() {

            CurrentMainMenuOption = MainMenuOption.StoryMode;
            CurrentInGameOption = InGameMenuOption.Resume;
            CurrentGameOverOption = GameOverOption.TryAgain;

        }

    }
}
