/*
 * Holds the game-wide settings and state that other code reads through Program.CurrentGameObject:
 * the current game state and level numbers, score-attack flags, option toggles and a seeded random
 * generator. Fixed window dimensions and a shared gravity value sit beside these. Static helpers
 * draw text with a two-pixel drop shadow, optionally centred on the 1280-pixel window, and build
 * the multi-line credits text. The nested enums define the states Game1.Update switches on, the
 * entries of the options menu, and the score-attack stages.
 */
using System; 
using Microsoft.Xna.Framework; 
using Microsoft.Xna.Framework.Storage; 
using Microsoft.Xna.Framework.Audio; 
using Microsoft.Xna.Framework.Content; 
using Microsoft.Xna.Framework.GamerServices; 
using Microsoft.Xna.Framework.Graphics; 
using Microsoft.Xna.Framework.Input; 
using Microsoft.Xna.Framework.Media; 

namespace Abduction 
{ 
    /// <summary>
    /// Class that contains core gameobject properties 
    /// like game state, options, game gravity ... 
    /// </summary>
    public class GameObject 
    {
        /// <summary>
        /// Static and writable, so a change here affects every reader at once.
        /// </summary>
        public static float Gravity = 800f;
        /// <summary>
        /// Logical resolution; Game1 sizes its render target from these values and DrawCentered
        /// centres on WINDOW_WIDTH.
        /// </summary>
        public const int WINDOW_WIDTH = 1280;
        public const int WINDOW_HEIGHT = 720;

        /// <summary>
        /// Exposed read-only through RandomNumber, so its sequence is fixed by the constructor's
        /// seed.
        /// </summary>
        private Random randomNumber;

        public bool Paused { get; set; }


        public bool EnableRumble { get; set; }

        public bool ShowLiveScores { get; set;  }

        /// <summary>
        /// Starts at PreloadGame; Game1.Update chooses its per-frame handler from this value.
        /// </summary>
        public GameState CurrentGameState { get; set; }

        public int HelpPage { get; set; }

        public ScoreAttackGameState CurrentScoreAttackGameState { get; set; }

        public int CurrentLevelNumber { get; set; }

        public int HighLevelNumber { get; set; }

        public bool ScoreAttack { get; set; }

        public bool EnableEarthlingVoices { get; set; }

        /// <summary>
        /// Starts at zero for a new object.
        /// </summary>
        public float ScoreAttackTimer { get; set; }

        public Random RandomNumber 
        { 
            get
            {
                return randomNumber;
            }
        }

        /// <summary>
        /// Defaults to SoundEffectVolume in the constructor.
        /// </summary>
        public OptionsMenuOption CurrentOptionMenuOption { get; set; }
        
        /// <summary>
        /// The seed comes from the caller, and Game1 passes the current millisecond; two objects
        /// built with the same seed produce the same random sequence.
        /// </summary>
        public GameObject(int seed)
        { 
            CurrentGameState = GameState.PreloadGame;
            randomNumber = new Random(seed);
            Paused = false;
            CurrentOptionMenuOption = OptionsMenuOption.SoundEffectVolume;
            EnableRumble = true;
            this.CurrentLevelNumber = 1;
            this.HighLevelNumber = 2;
            this.ScoreAttack = false;
            this.ScoreAttackTimer = 0f;
            this.EnableEarthlingVoices = true;
            this.HelpPage = 1;
            this.ShowLiveScores = false;
        } 

        #region Public Methods

        /// <summary>
        /// Draws the text twice, first in black offset by +2,+2 and then in drawColor at the given
        /// position, so the shadow sits below and to the right of the text.
        /// </summary>
        public static void DrawFontWithShadow(SpriteFont spriteFont, String myText, Vector2 position, 
            Color drawColor, SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(spriteFont, myText, new Vector2(position.X + 2, position.Y + 2), Color.Black);
            spriteBatch.DrawString(spriteFont, myText, position, drawColor);
        }

        /// <summary>
        /// Same two-pass shadow, but the caller chooses the shadow colour.
        /// </summary>
        public static void DrawFontWithShadow(SpriteFont spriteFont, String myText, Vector2 position,
    Color drawColor, SpriteBatch spriteBatch, Color shadowColor)
        {
            spriteBatch.DrawString(spriteFont, myText, new Vector2(position.X + 2, position.Y + 2), shadowColor);
            spriteBatch.DrawString(spriteFont, myText, position, drawColor);
        }


        /// <summary>
        /// Centres horizontally using integer maths. For example, text 301 pixels wide gives 301 /
        /// 2 = 150, so X = 640 - 150 = 490. The shadow is drawn at +2,+2 first.
        /// </summary>
        public static void DrawCentered(SpriteFont spriteFont, String myText, int yPosition,
            Color drawColor, SpriteBatch spriteBatch)
        {
            Vector2 sizeOfText = spriteFont.MeasureString(myText);
            int xPosition = WINDOW_WIDTH / 2 - ((int)sizeOfText.X / 2);
            spriteBatch.DrawString(spriteFont, myText, new Vector2(xPosition + 2, yPosition + 2), Color.Black);
            spriteBatch.DrawString(spriteFont, myText, new Vector2(xPosition, yPosition), drawColor);
        }

        public void Update(GameTime gameTime, Enemies currentEnemies)
        {

        }

        /// <summary>
        /// Builds one string line by line, each entry ending with Environment.NewLine and groups
        /// separated by blank lines, for the caller to draw as a single block.
        /// </summary>
        public static String GetCreditString()
        {
            String myString = "";

            myString += "Dana Whitlock" + Environment.NewLine;
            myString += "- Game design / concept" + Environment.NewLine;
            myString += "- UI Graphics" + Environment.NewLine;
            myString += "- Story" + Environment.NewLine;
            myString += "- Voices" + Environment.NewLine;
            myString += "- Some sound effects" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Riley Ashford - rileyashford.example" + Environment.NewLine;
            myString += "- Intro and menu music" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Kevin Maclead - Incompetech.com" + Environment.NewLine;
            myString += "- Funkorama (Level 1 music)" + Environment.NewLine;
            myString += "- Cold Funk (Level 2 music)" + Environment.NewLine;
            myString += "- NeoWestern (Level 3 music)" + Environment.NewLine;
            myString += "- Hot Rock (Level 4 music)" + Environment.NewLine;
            myString += "- Cool Hard Facts (Level 5 music)" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Morgan Penrose - morganpenrose.example" + Environment.NewLine;
            myString += "- Box art" + Environment.NewLine;
            myString += "- Alien Commander image" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Jesse Quill - jessequill.example " + Environment.NewLine;
            myString += "- In-game graphics" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Soundsnap.com" + Environment.NewLine;
            myString += "- Sound effects" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Nasa / Courtesy of NasaImages.org" + Environment.NewLine;
            myString += "- Earth and Moon images" + Environment.NewLine;

            myString += Environment.NewLine;

            myString += "Pizza " + Environment.NewLine;
            myString += "- Being delicious" + Environment.NewLine;

            myString += Environment.NewLine;
            myString += Environment.NewLine;
            myString += Environment.NewLine;

            myString += "Copyright 2013 LanmeRo" + Environment.NewLine;
            myString += "ElnoRia.com" + Environment.NewLine;

            myString += Environment.NewLine;
            myString += Environment.NewLine;

            myString += "The credits are over." + Environment.NewLine;

            myString += Environment.NewLine;
            myString += Environment.NewLine;

            myString += "You can go home now." + Environment.NewLine;

            return myString;
        }

        public static void FixSpriteZeroAlphaColors(Texture2D textSprite)
        {
        }

        /// <summary>
        /// Explicit values run from 1 to 29 with 9 skipped; no member is 0, so default(GameState)
        /// matches none of them.
        /// </summary>
        public enum GameState
        {
            Intro = 1,
            TitleScreen = 2,
            MainMenu = 3,
            NormalGame = 4,
            Editor = 5,
            Options = 6,
            Help = 7,
            Credits = 8,
            OtherGames = 10,
            QuitConfirmation = 11,
            ExitConfirmation = 12,
            SelectLevel = 13,
            HighScores = 14,
            PreloadNormalGame = 15,
            LoadNormalGame = 16,
            PreloadGame = 17,
            LoadGame = 18,
            StoryGameIntro = 19,
            Ending = 20,
            EndingCredits = 21,
            ThanksForPlaying = 22,
            Awardments = 23,
            PreMainMenu = 24,
            LoadMainMenu = 25,
            BuyNowStart = 26,
            AddInitials = 27,
            GetReceipts = 28,
            PurchaseReceipts = 29
        }

        /// <summary>
        /// Values 1 to 5.
        /// </summary>
        public enum OptionsMenuOption
        {
            SoundEffectVolume = 1,
            MusicVolume = 2,
            Rumble = 3,
            TractorBeamSound = 4,
            EarthlingVoice = 5,
        }

        /// <summary>
        /// Values run 1 to 7 and then 9 to 10, with 8 skipped.
        /// </summary>
        public enum ScoreAttackGameState
        {
            Farmers = 1,
            PickupTruck = 2,
            Jocks = 3,
            Mascot = 4,
            Police = 5,
            Helicopter = 6,
            ArmySoldiers = 7,
            Tank = 9,
            Final = 10
        }

        #endregion
    } 
}
