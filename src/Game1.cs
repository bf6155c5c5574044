/*
 * Runs the game's frame loop. The constructor and Initialize set defaults, the shared
 * Program-level objects and an off-screen render target. LoadContent then builds the sprite batch,
 * game object, camera and level, and starts a preload thread. Update reads input, runs timers
 * shared by every state, and switches on the current game state to call one handler. Gamepad and
 * keyboard states are read at the top of Update and copied into previous-state fields at the
 * bottom, so handlers called in between can spot a press as a change from one frame to the next.
 * Much shared state lives in static fields on Program and in the static Global reference.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ouya.Console.Api;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input.Touch;

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Assigned to this instance as the last step of the constructor, giving other types a
        /// static handle to the running game; it is null until then.
        /// </summary>
        public static Game1 Global;

        private GraphicsDeviceManager graphics;
        internal SpriteBatch spriteBatch;

        Level currentLevel;
        /// <summary>
        /// The player's UFO. Update checks it for null before routing pad and keyboard state to it,
        /// so input routing to the UFO is skipped while it is unset.
        /// </summary>
        UFO currentUFO;
        UFO backgroundUFO1;
        UFO backgroundUFO2;
        UFO backgroundUFO3;
        UFO introUFO;
        UFO rescueUFO;
        UFO storyIntroUFO;
        Camera currentCamera;
        Enemies currentEnemies;
        Events currentEvents;
        Awardments currentAwardments;
        Vector2 loadingPercentPosition = new Vector2(100.0f, 50.0f);
        string loadingPercentText = "0%";

        private Enemy introAlien;

        Menu currentMenu;
        Editor currentEditor;

        private SweetGuyState currentSweetGuyState;

        Texture2D livesIcon;
        Texture2D healthBarOn;
        Texture2D healthBarOff;
        Texture2D turboBarOn;
        Texture2D turboBarOff;
        Texture2D uiOverlay;
        Texture2D elnoRiaBackground;
        Texture2D menuBackground;
        Texture2D pauseMenuBackground;
        Texture2D title;
        Texture2D titleText;
        Texture2D earthTitle;
        Texture2D black;
        Texture2D buyNow;
        Texture2D otherGames;
        Texture2D safeZone;
        Texture2D toggleOn;
        Texture2D toggleOff;
        Texture2D optionsBackground;
        Texture2D highScoresBackground;
        Texture2D scoreAttackBackground;
        Texture2D helpBackground1;
        Texture2D helpBackground2;
        Texture2D helpBackground3;
        Texture2D creditsBackground;
        Texture2D buyNowBackground;
        Texture2D otherGamesBackground;
        Texture2D quitConfirmation;
        Texture2D exitConfirmation;

        Texture2D level1;
        Texture2D level2;
        Texture2D level3;
        Texture2D level4;
        Texture2D level5;
        Texture2D level2Off;
        Texture2D level3Off;
        Texture2D level4Off;
        Texture2D level5Off;
        Texture2D level3OffTrial;
        Texture2D level4OffTrial;
        Texture2D level5OffTrial;
        Texture2D currentObjectiveBackground1;
        Texture2D currentObjectiveBackground2;
        Texture2D currentObjectiveBackground3;
        Texture2D currentObjectiveBackground4;
        Texture2D currentObjectiveBackgroundRed1;
        Texture2D currentObjectiveBackgroundRed2;
        Texture2D currentObjectiveBackgroundRed3;
        Texture2D currentObjectiveBackgroundRed4;

        Texture2D pressStart;
        Texture2D pressA;

        Texture2D nextLevel;
        Texture2D quoteBoxStoryMode;
        Texture2D quoteBoxScoreMode;
        Texture2D quoteBoxLost;
        Texture2D quoteBoxQuitGame;
        Texture2D highLight;
        Texture2D elnoRiaLogo;
        Texture2D winGame;
        Texture2D level1IntroFullScreen;
        Texture2D level2IntroFullScreen;
        Texture2D level3IntroFullScreen;
        Texture2D level4IntroFullScreen;
        Texture2D level5IntroFullScreen;
        Texture2D scoreAttackIntroFullScreen;
        Texture2D copyRightBar;
        Texture2D newHighScore;
        Texture2D gameOverMenuBackground;
        Texture2D loadingScreen;
        Texture2D loadingReceipts;
        Texture2D flashBombs;
        Texture2D intro;
        Texture2D ending;
        Texture2D endingCredits;
        Texture2D thanksForPlaying;
        Texture2D quitQuoteBox;
        Texture2D arrowRight;
        Texture2D arrowLeft;
        Texture2D flashBomb1;
        Texture2D flashBomb2;
        Texture2D flashBomb3;
        Texture2D flashBomb4;
        private Texture2D sweetGuy;

        Texture2D awardmentsBackground;
        Texture2D toggleLive;
        Texture2D toggleLocal;

        Texture2D levelSelectArrowLeft;
        Texture2D levelSelectArrowRight;

        Texture2D red;

        Texture2D wave1;
        Texture2D wave2;
        Texture2D wave3;
        Texture2D wave4;
        Texture2D wave5;

        Texture2D tutorialQuoteBox;
        Texture2D leftOrRight;

        private Texture2D buyNowStart;

        private SpriteFont livesSpriteFont;
        SpriteFont eventHeaderSpriteFont;
        SpriteFont eventHeaderSmallSpriteFont;
        private SpriteFont pausedSpriteFont;
        SpriteFont menuSpriteFont;
        SpriteFont menuSelectedSpriteFont;
        internal SpriteFont highScoresSpriteFont;
        SpriteFont versionSpriteFont;
        SpriteFont saveErrorSpriteFont;
        SpriteFont creditsSpriteFont;

        /// <summary>
        /// Raw state of the four controller slots, refreshed at the top of each Update and copied
        /// into the matching previous fields at the bottom.
        /// </summary>
        GamePadState player1GamePadState;
        GamePadState player2GamePadState;
        GamePadState player3GamePadState;
        GamePadState player4GamePadState;
       
        GamePadState previousPlayer1GamePadState;
        GamePadState previousPlayer2GamePadState;
        GamePadState previousPlayer3GamePadState;
        GamePadState previousPlayer4GamePadState;

        /// <summary>
        /// Bound player's pad state from the end of the last frame; only written when the UFO
        /// exists and has a player index.
        /// </summary>
        private GamePadState previousGamePadState;
        private PlayerIndex? lastPlayerIndex;

        KeyboardState currentKeyboardState;
        KeyboardState previousKeyboardState;

        //Which gamepad to read if multiple have buttons pressed
        GamePadState currentUserCurrentGamePadState;
        /// <summary>
        /// Previous-frame partner of currentUserCurrentGamePadState, copied from it at the end of
        /// Update; the AddInitials state receives both so it can compare the two frames.
        /// </summary>
        GamePadState currentUserPreviousGamePadState;

        /// <summary>
        /// A new thread and exit handle are created each time the LoadNormalGame state runs; Update
        /// signals the handle, joins the thread and closes the handle before leaving that state.
        /// </summary>
        Thread backgroundThread;
        private EventWaitHandle backgroundThreadExit;
        private GameTime loadStartTime;

        Thread saveOptionsThread;
        private EventWaitHandle saveOptionsThreadExit;

        /// <summary>
        /// Started at the end of LoadContent with an exit handle that begins unsignalled.
        /// </summary>
        Thread preloadThread;
        private EventWaitHandle preloadThreadExit;

        float startButtonScale = 1.0f;
        bool startButtonScaleUp = true;
        float aButtonScale = 1.0f;
        bool aButtonScaleUp = true;

        float currentSweetGuyPosition;

        float stationaryTimer = 0.0f;
        /// <summary>
        /// Counts down from INTRO_TIME during the intro and is reset to INTRO_TIME when the intro
        /// ends, so a later intro starts from the full time.
        /// </summary>
        float introTimer;
        float levelSelectOffset = 0.0f;
        float LiveRequired;
        bool startingLevel;
        bool inGame;
        bool selectMovingRight;
        bool selectMovingLeft;
        bool scoreAttackDisplay;
        bool moveTitleUp;
        bool moveTitleRight;
        float normalLevelIntroFade;
        float highScoreScrollYPosition = 0.0f;

        float flashBombTimer = 0.0f;

        float creditsYPosition = 750f;
        float uiBlinkTimer = UI_BLINK_TIME;

        private const float SWEET_GUY_TOP = 420f;

        private const float INTRO_TIME = 8f;
        private const float LEVEL_SELECT_SPEED = 2000.0f;
        private const float NORMAL_INTRO_TIME = 3.0f;
        private const float FILE_SAVE_INITIAL_TIME = 3.0f;

        private const float INITIAL_FLASHBOMB_TIME = 1.0f;
        private const float CREDIT_SPEED = 75.0f;
        private const float CREDIT_MAX_POSITION = -1660.0f;
        private const float UI_BLINK_TIME = 2.0f;
        private const float HIGH_SCORE_SCROLL_SPEED = 400.0f;
        private const float LOAD_SCREEN_FRAME_TIME = 0.25f;

        private const string FULL_GAME_PRODUCT = "AbductionAction_FullGame";

        /// <summary>
        /// Latched true once the intro UFO's beam height passes 500; after that UpdateIntro sets
        /// the beam length from the logo position each frame. Nothing shown here resets it.
        /// </summary>
        bool introBeamReachedMax;

        float loadScreenTimer;

        /// <summary>
        /// Loading animation frame and its countdown, set in the constructor to frame 1 and
        /// LOAD_SCREEN_FRAME_TIME (0.25 s).
        /// </summary>
        int loadScreenFrame = 1;

        Vector2 TitlePosition;
        /// <summary>
        /// Logo Y position for the intro: starts at 1200, below the 720-pixel window, and rises 350
        /// units per second until it is at or under 250.
        /// </summary>
        float elnoRiaLogoYPosition;

        private float trialMessageTimer = 0.0f;

        private float deltaFPSTime;
        private float displayFPS;
        private float fps;
        private SpriteFont debugSpriteFont;
        private StorageDevice storageDevice;
        private bool storageDeviceSelected;
        /// <summary>
        /// Off-screen target at the fixed 1280x720 logical size; with DiscardContents its contents
        /// are not kept once another target is set.
        /// </summary>
        private RenderTarget2D renderTarget;
        private Texture2D gameTexture;

        // OUYA requests
        private Task<IList<Product>> TaskRequestProducts;
        private Task<IList<Receipt>> TaskRequestReceipts;
        private Task<string> TaskRequestGamer;
        private Task<bool> TaskRequestPurchase;

        private int maxParticles;

        /// <summary>
        /// Sets plain defaults only; no graphics device exists yet, so textures wait for Initialize
        /// and LoadContent.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // IsFullScreen is assigned after ApplyChanges, so it takes effect only when settings
            // are applied again or the device is created.
            graphics.ApplyChanges();
            graphics.IsFullScreen = true;
            IsMouseVisible = true;
            inGame = false;
            scoreAttackDisplay = true;

            moveTitleUp = true;
            moveTitleRight = true;
            TitlePosition = new Vector2(150, 90);
            storageDeviceSelected = false;

            elnoRiaLogoYPosition = 1200.0f;
            normalLevelIntroFade = NORMAL_INTRO_TIME;
            highScoreScrollYPosition = 0.0f;
            trialMessageTimer = 0.0f;
            // Clearing the shared save-error timer and message means no save message is pending at
            // startup.
            Program.fileSaveErrorTimer = 0.0f;
            Program.fileSaveMessage = string.Empty;
            creditsYPosition = 750f;
            uiBlinkTimer = UI_BLINK_TIME;

            loadScreenFrame = 1;
            loadScreenTimer = LOAD_SCREEN_FRAME_TIME;

            // Every run begins flagged as a trial.
            Program.IsTrial = true;

            Global = this;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // These shared objects are created before base.Initialize, which in XNA goes on to
            // call LoadContent, so they exist before LoadContent and the first Update.
            Program.CurrentHighScoreObject = new HighScoreObject(Content);
            Program.RandomNumber = new Random();
            // Adding the component to Components lets base.Initialize initialize it and the game
            // update it each frame.
            Components.Add(new GamerServicesComponent(this));
            introTimer = INTRO_TIME;
            black = Content.Load<Texture2D>("UI\\black");
            saveErrorSpriteFont = Content.Load<SpriteFont>("Fonts\\SaveError");
            creditsSpriteFont = Content.Load<SpriteFont>("Fonts\\Credits");
            Program.CurrentAddInitials = new AddInitials(Content);
            Program.CurrentParticleManager = new ParticleManager();

            AddAwardments();

            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            // Sized to the logical resolution rather than the back buffer, using the display's
            // surface format and the back buffer's multisample count, with no depth buffer.
            renderTarget = new RenderTarget2D(this.GraphicsDevice, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT, false, GraphicsDevice.DisplayMode.Format, DepthFormat.None, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
    
            base.Initialize();
        }

        /// <summary>
        /// Registers ten awardments, one per listed type, each loading its own content. Update
        /// calls this collection every frame in every state, so it must exist before the first
        /// Update.
        /// </summary>
        private void AddAwardments()
        {
            currentAwardments = new Awardments(Content);
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.AbductCow, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.SmashThree, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.DoubleAbduction, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Score50000, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Score100000, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Abduct50Earthlings, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Splatter50Birds, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.FarmNoDie, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.CompleteScoreAttack, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.CompleteStoryMode, Content));
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Seeded with the current millisecond (0 to 999), so there are at most 1000 distinct
            // sequences. The GameObject starts in PreloadGame, so the first frames run
            // UpdateLoadScreen.
            Program.CurrentGameObject = new GameObject(DateTime.Now.Millisecond);
            Program.CurrentTextureManager = new TextureManager(Content);

            // Loaded synchronously, before the preload thread starts.
            loadingScreen = Content.Load<Texture2D>("UI\\Loading");

            wave1 = Content.Load<Texture2D>("UI\\Wave1");
            wave2 = Content.Load<Texture2D>("UI\\Wave2");
            wave3 = Content.Load<Texture2D>("UI\\Wave3");
            wave4 = Content.Load<Texture2D>("UI\\Wave4");
            wave5 = Content.Load<Texture2D>("UI\\Wave5");

            debugSpriteFont = Content.Load<SpriteFont>("Fonts\\Debug");

            currentCamera = new Camera();
            currentCamera.Zoom = 1.25f;

            currentLevel = new Level(Content);

            // Started last, so the camera and level above exist before the worker begins running
            // alongside the frame loop.
            preloadThread = new Thread(this.PreloadWorkerThread);
            preloadThreadExit = new ManualResetEvent(false); //telling the thread when to end
            preloadThread.Start();
        }
      
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // All four slots are polled every frame, even when only one is bound to the UFO.
            player1GamePadState = GamePad.GetState(PlayerIndex.One);
            player2GamePadState = GamePad.GetState(PlayerIndex.Two);
            player3GamePadState = GamePad.GetState(PlayerIndex.Three);
            player4GamePadState = GamePad.GetState(PlayerIndex.Four);
            #region Check player pressed buttons
            
            // The pad state is copied to the UFO and the current-user field only when the UFO
            // exists and has a player index; otherwise currentUserCurrentGamePadState keeps last
            // frame's value.
            if (currentUFO != null)
            {
                if(currentUFO.CurrentPlayerIndex != null)
                {
                    // CurrentPlayerIndex is nullable; the enclosing check guarantees a value, so
                    // any defined PlayerIndex matches one of the four cases.
                    switch (currentUFO.CurrentPlayerIndex)
                    {
                        case (PlayerIndex.One):
                            currentUFO.CurrentGamePadState = player1GamePadState;
                            currentUserCurrentGamePadState = player1GamePadState;
                            break;
                        case (PlayerIndex.Two):
                            currentUFO.CurrentGamePadState = player2GamePadState;
                            currentUserCurrentGamePadState = player2GamePadState;
                            break;
                        case (PlayerIndex.Three):
                            currentUFO.CurrentGamePadState = player3GamePadState;
                            currentUserCurrentGamePadState = player3GamePadState;
                            break;
                        case (PlayerIndex.Four):
                            currentUFO.CurrentGamePadState = player4GamePadState;
                            currentUserCurrentGamePadState = player4GamePadState;
                            break;
                    }
                }
            }       
            #endregion
            #region Check pressed keys and store both current and previous press (edge trigger)
            currentKeyboardState = Keyboard.GetState();
            if (currentUFO != null)
            {
                currentUFO.CurrentKeyboardState = Keyboard.GetState();
            }

            // Frame time in seconds, shared through Program so code without a GameTime can scale
            // by it; at 60 fps it is about 0.0167.
            Program.ElapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // The save-error countdown may step slightly below zero; the > 0 test then treats it
            // as expired.
            if(Program.fileSaveErrorTimer > 0.0f)
            {
                Program.fileSaveErrorTimer -= Program.ElapsedTime;
            }

            // Repeating one-second cycle: at 1/60 s per frame it falls from 1.0 to zero or below
            // in about 60 frames, and the next frame resets it to INITIAL_FLASHBOMB_TIME.
            if(flashBombTimer > 0)
            {
                flashBombTimer -= Program.ElapsedTime;
            }
            else
            {
                flashBombTimer = INITIAL_FLASHBOMB_TIME;
            }

            if (Program.CurrentMusic != null)
            {
                Program.CurrentMusic.Update();
            }

            // Awardments update before the state switch in every state, with currentUFO as it
            // stands, which may still be null; currentLevel must already exist from LoadContent.
            currentAwardments.Update(gameTime, Program.SoundBank, currentUFO, currentLevel.LevelBlocks);
            #endregion
            #region Update code for each main game state

            // One handler runs per frame. States with no case here, such as Editor, PreMainMenu
            // and PreloadNormalGame, get only the shared work above and the input bookkeeping
            // below.
            switch (Program.CurrentGameObject.CurrentGameState)
            {
                    #region Intro
                case GameObject.GameState.Intro:
                    UpdateIntro(gameTime);
                    break;
                    #endregion
                    #region TitleScreen
                case GameObject.GameState.TitleScreen:
                    UpdateTitleScreen(gameTime);
                    break;
                    #endregion
                    #region MainMenu
                case GameObject.GameState.MainMenu:
                    UpdateMainMenu(gameTime);
                    break;
                    #endregion
                    #region Select Level
                case GameObject.GameState.SelectLevel:
                    UpdateSelectLevel(gameTime);
                    break;
                    #endregion
                    #region NormalGame
                case GameObject.GameState.NormalGame:
                    UpdateNormalGame(gameTime);
                    break;
                    #endregion
                    #region Options
                case GameObject.GameState.Options:
                    UpdateOptions(gameTime);
                    break;
                    #endregion
                    #region High Scores
                case GameObject.GameState.HighScores:
                    UpdateHighScores(gameTime);
                    break;
                    #endregion
                    #region Load Menu
                case GameObject.GameState.LoadMainMenu:
                    UpdateLoadMenu(gameTime);
                break;
                    #endregion
                    #region Awardments
                case GameObject.GameState.Awardments:
                    UpdateAwardments(gameTime);
                    break;
                    #endregion
                    #region Help
                case GameObject.GameState.Help:
                    UpdateHelp(gameTime);
                    break;
                    #endregion
                    #region Credits
                // Both credit states share one update routine.
                case GameObject.GameState.Credits:
                case GameObject.GameState.EndingCredits:
                    UpdateCredits(gameTime);
                    break;
                    #endregion
                    #region Other Games
                case GameObject.GameState.OtherGames:
                    UpdateOtherGames(gameTime);
                    break;
                    #endregion
                    #region Quit Confirmation
                case GameObject.GameState.QuitConfirmation:
                    UpdateQuitConfirmation(gameTime);
                    break;
                #endregion
                    #region Exit Confirmation
                case GameObject.GameState.ExitConfirmation:
                    UpdateExitConfirmation(gameTime);
                break;
                    #endregion
                    #region Load Normal Game
                // Everything happens within a single frame. A background thread starts, the story
                // level loads on this thread, and in score attack every enemy is disabled before
                // UpdateScoreAttack runs. Music then plays and the state becomes NormalGame. Only
                // after that is the thread signalled, joined and its handle closed. Join blocks
                // Update until the worker returns.
                case GameObject.GameState.LoadNormalGame:
                    backgroundThread = new Thread(this.BackgroundWorkerThread);
                    backgroundThreadExit = new ManualResetEvent(false);
                    if (backgroundThread != null)
                    {
                        loadStartTime = gameTime;
                        backgroundThread.Start();
                    }
                    LoadStoryLevel();
                    if (Program.CurrentGameObject.ScoreAttack)
                    {
                        // Every enemy loaded by LoadStoryLevel is disabled first, before
                        // UpdateScoreAttack runs.
                        foreach (Enemy enemy in currentEnemies)
                        {
                            enemy.CurrentStatus = Enemy.Status.Disabled;
                        }

                        UpdateScoreAttack();
                    }
                    Program.CurrentMusic.Play();
                    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                    if (backgroundThread != null)
                    {
                        // The event is set before Join so the worker can see the stop signal.
                        // Closing the handle afterwards is why a fresh handle is created on each
                        // load.
                        backgroundThreadExit.Set();
                        backgroundThread.Join();
                        backgroundThreadExit.Close();
                    }
                    break;
                #endregion
                    #region Load Game
                case GameObject.GameState.LoadGame:
                    LoadGame(gameTime);
                    break;
                #endregion
                    #region Story Game Intro
                case GameObject.GameState.StoryGameIntro:
                    UpdateStoryGameIntro(gameTime);
                    break;
                #endregion
                    #region Game Ending
                case GameObject.GameState.Ending:
                    UpdateEnding(gameTime);
                    break;
                #endregion
                    #region Game Thanks For Playing
                case GameObject.GameState.ThanksForPlaying:
                    UpdateThanksForPlaying(gameTime);
                    break;
                #endregion
                    #region Buy Now Start
                case GameObject.GameState.BuyNowStart:
                    UpdateBuyNowStart();
                    break;
                #endregion
                    #region Add Initials
                case GameObject.GameState.AddInitials:
                    // AddInitials gets the current user's pad states from this frame and the last,
                    // plus the UFO.
                    Program.CurrentAddInitials.Update(currentUserCurrentGamePadState, currentUserPreviousGamePadState, currentUFO);
                    break;
                #endregion
                    #region Get Receipts
                case GameObject.GameState.GetReceipts:
                    UpdateGetReceipts();
                    break;
                #endregion
                    #region Purchase Receipts
                case GameObject.GameState.PurchaseReceipts:
                    UpdatePurchaseReceipts();
                    break;
                #endregion
                    #region Preload Game
                // PreloadGame is the state a new GameObject starts in.
                case GameObject.GameState.PreloadGame:
                    UpdateLoadScreen();
                    break;
                #endregion
            }
            #endregion
            #region Save the gamepad and keyboard states in this frame for comparison in the next frame
            // Previous states are saved after the handlers run, keeping current and previous
            // exactly one frame apart, so a new press reads as new for one frame only.
            if (currentUFO != null)
            {
                if (currentUFO.CurrentPlayerIndex != null)
                {                
                    previousGamePadState = currentUFO.CurrentGamePadState;
                    currentUFO.PreviousGamePadState = currentUFO.CurrentGamePadState;
                }
            }

            previousPlayer1GamePadState = player1GamePadState;
            previousPlayer2GamePadState = player2GamePadState;
            previousPlayer3GamePadState = player3GamePadState;
            previousPlayer4GamePadState = player4GamePadState;
            
            previousKeyboardState = currentKeyboardState;
            // The UFO's previous keyboard state is taken from the game's own read, not from the
            // separate read the UFO received this frame.
            if (currentUFO != null)
            {
                currentUFO.PreviousKeyboardState = previousKeyboardState;
            }

            // Runs even when no player is bound; the field then repeats the last bound value.
            currentUserPreviousGamePadState = currentUserCurrentGamePadState;
            #endregion

            base.Update(gameTime);
        }
        /// <summary>
        /// Update method for when game state is Intro
        /// </summary>
        /// <param name="gameTime"></param>
        private void UpdateIntro(GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Checked on every intro frame, so holding E during the intro switches to the Editor
            // state.
            LoadEditor();

            // The intro UFO is simulated against the real level's blocks and collision rectangles
            // loaded in LoadContent, so introUFO must be set before this state runs.
            introUFO.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank,
                            currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);

            // The countdown runs until it reaches zero or either button helper reports a press.
            // Then the state moves to GetReceipts and the timer resets. At 60 fps, INTRO_TIME of 8
            // s is 480 frames.
            if ((introTimer > 0) && (AllAButtonPressed() == false) && (AllStartButtonPressed() == false))
            {
                introTimer -= elapsedTime;
            }
            else
            {
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.GetReceipts;
                introTimer = INTRO_TIME;
                //Just a fade out
                introUFO.UpdatePaused();
            }

            // The logo starts rising 2 s into the intro (timer below 6) and keeps rising while
            // above 250. From 1200 at 350 per second it needs 950 / 350 ≈ 2.71 s, so it arrives
            // about 4.7 s in if not skipped.
            if(introTimer < 6.0f && elnoRiaLogoYPosition > 250.0f)
            {
                introUFO.UseTractorBeam = true;
                introUFO.Speed = Vector2.Zero;
                // Until the beam height first passes 500, this code leaves it alone. Once the flag
                // is latched, the height is set each frame to UFO Y + logo Y - 150, so the beam
                // shortens as the logo rises. For example, UFO Y 100 with logo Y 900 gives 850.
                if (introBeamReachedMax)
                {
                    float beamEnd = introUFO.Position.Y + elnoRiaLogoYPosition - 150.0f;
                    introUFO.TractorBeamHeight = beamEnd;
                }
                else if(introUFO.TractorBeamHeight > 500.0f)
                {
                    introBeamReachedMax = true;
                }

                elnoRiaLogoYPosition -= elapsedTime * 350.0f;
            }

            // Once the logo reaches 250, the beam is switched off and the UFO is flagged to fly
            // away; this test repeats on every remaining intro frame.
            if (elnoRiaLogoYPosition <= 250.0f)
            {
                introUFO.UseTractorBeam = false;
                introUFO.FlyAway = true;
            }
        }

        /// <summary>
        /// Reads the keyboard directly. While E is held, it switches to Editor and replaces the
        /// level's collision rectangles, background objects, blocks, enemies and events with empty
        /// ones. It also zeroes the UFO's warp-in timer, so currentUFO must be set before E is
        /// pressed.
        /// </summary>
        private void LoadEditor()
        {
            if (Keyboard.GetState().IsKeyDown(Keys.E))
            {
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Editor;
                currentLevel.CollissionRectangles = new List<Rectangle>();
                currentLevel.CurrentBackgroundObjects = new BackgroundObjects();
                currentLevel.DisplayBlocks = new Blocks();
                currentLevel.LevelBlocks = new Blocks();
                currentEnemies = new Enemies();
                currentEvents = new Events(Content);
                currentUFO.WarpInTimer = 0.0f;
            }
        }
    }
}
