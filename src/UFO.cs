/*
 * Models the player's flying saucer: each frame Update reads keyboard and gamepad state, turns it
 * into a speed with acceleration, deceleration, turbo and a fading push from helicopter hits,
 * clamps the result to the movement bounds, then drags captured enemies, blocks and beam particles
 * along and checks block and helicopter collisions. CurrentStatus drives a small state machine:
 * Active plays normally, Dying drifts back toward InitialPosition while refilling health and
 * turbo, Dead respawns or switches the game to initials entry, and FlyToNextLevel rises and grows.
 * Timers such as hit cooldown, warp-in, shield and the two warnings are counted down in Update and
 * read by Draw and DrawTractorBeam to pick tint, opacity and overlays. The caller assigns
 * CurrentGamePadState and the keyboard states before Update, and the direction helpers share a
 * keyboardPressed flag that the movement code reads right after each direction check.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Collections.Generic;

namespace Abduction
{
    /// <summary>
    /// Class for the Abduction UFO
    /// Contains all the current details for the UFO such as: Health, Gas, Speed etc. etc.
    /// </summary>
    public class UFO
    {
        #region Constants
        /// <summary>
        /// Point step between extra lives: CurrentNewLifeAmount starts at this value and grows by
        /// it each time Points goes above it, so lives are granted past 10000, then past 20000, and
        /// so on.
        /// </summary>
        const int NEW_LIFE_AMOUNT = 10000; // new life every 10TH of everything
        const float INITIAL_ANIMATION_TIME = 1.0f;
        /// <summary>
        /// Cap on TractorBeamHeight when the player lowers the beam; a beam forced on through
        /// UseTractorBeam keeps growing past it.
        /// </summary>
        const float MAX_TRACTOR_BEAM_HEIGHT = 500;
        /// <summary>
        /// Clamp for how fast captured enemies and blocks are dragged sideways; doubled, it is also
        /// the horizontal return speed while Dying, and used once as the vertical one.
        /// </summary>
        const float TRACTOR_BEAM_MAX_HORIZONTAL_SPEED = 1000;
        const float TRACTOR_BEAM_MAX_VERTICAL_SPEED = 500;
        /// <summary>
        /// Growth rate of TractorBeamHeight per unit of elapsed time: from zero the beam reaches
        /// the 500 cap after about 0.91.
        /// </summary>
        const float TRACTORE_BEAM_ACCELERATION = 550;

        /// <summary>
        /// Health on spawn, after Reset or LevelReset, and the ceiling MaxHealth reports; each
        /// block bump or helicopter hit costs 50, so twenty of them empty it.
        /// </summary>
        const int DEFAULT_HEALTH = 1000;
        /// <summary>
        /// Length of the Dying phase before the status becomes Dead.
        /// </summary>
        const float DIEING_TIME = 3.0f;
        /// <summary>
        /// Value Hit writes into HitCooldown; while it counts down no further damage lands, the
        /// beam cannot be used or drawn, and during its first half the UFO is tinted red.
        /// </summary>
        const float DEFAULT_HIT_COOLDOWN = 0.25f;

        /// <summary>
        /// Interval between trail snapshots in UpdatePreviousPositions, so the three ghost images
        /// lag the UFO by roughly one, two and three of these intervals.
        /// </summary>
        const float SAVE_POSITION_TIMER = 0.02f;
        /// <summary>
        /// Smallest gap between the UFO's top edge and the nearest ground rectangle below it at
        /// which the beam may be lowered; at or under it the too-low warning fires instead.
        /// </summary>
        const float MIN_TRACTORBEAM_DISTANCE_TO_GROUND = 200;

        /// <summary>
        /// Health regained per unit of elapsed time while Dying with lives left; at an elapsed time
        /// of 0.016 that is 6 points per frame after rounding.
        /// </summary>
        const float HEALTH_MULTIPLIER = 375;

        /// <summary>
        /// Instance fields rather than constants because Vector2 cannot be const; UpdateTurbo
        /// copies one of this pair into MaxSpeed every player-controlled frame, and the turbo
        /// values are three times the normal ones.
        /// </summary>
        Vector2 DEFAULT_MAX_SPEED = new Vector2(1000, 750);
        Vector2 DEFAULT_TURBO_MAX_SPEED = new Vector2(3000, 2250);

        /// <summary>
        /// How long the too-low and weight warnings stay on screen, which is also the minimum gap
        /// between two buzzer sounds for the same warning.
        /// </summary>
        const float TOO_CLOSE_TIME = 0.35f;
        const float WEIGHT_TIME = 0.35f;

        /// <summary>
        /// Vertical draw offset of both warning images, placing them above the UFO's top edge.
        /// </summary>
        const int DRAW_TOO_CLOSE_OFFSET = -55;
        /// <summary>
        /// Fade-in length after spawn, reset or death; while WarpInTimer is positive the beam
        /// cannot be used and Draw lowers opacity.
        /// </summary>
        const float WARP_IN_TIME = 1.0f;

        /// <summary>
        /// Fastest upward speed given to captured enemies and blocks: the drag code never moves
        /// them up faster than 500. Also the starting TractorBeamSpeed.
        /// </summary>
        const float INITIAL_TRACTOR_BEAM_LIFT_SPEED = -500;
        /// <summary>
        /// Default LiftTimeAmount: a captured enemy only starts following the UFO once its
        /// LiftTimer exceeds this.
        /// </summary>
        const float INITILA_LIFT_TIME_AMOUNT = 0.25f;

        /// <summary>
        /// Turbo drains at 75 and refills at 10 per unit of elapsed time, so a full tank of 100
        /// gives about 1.33 of boost and takes 10 to refill from empty.
        /// </summary>
        const float TURBO_USSAGE_SPEED = 75;
        const float TURBO_REFILL_SPEED = 10;

        const float MAX_TURBO = 100;
        /// <summary>
        /// Value Abducted writes into MultiAbductionTimer, which Update then counts down.
        /// </summary>
        const float MULTI_ABDUCTION_TIME = 1.0f;
        /// <summary>
        /// Decay rate of each ExternalForceSpeed component; a push of 2000 fades out after 0.8 of
        /// elapsed time.
        /// </summary>
        const float EXTERNAL_FORCE_DECELERATION = 2500;
        /// <summary>
        /// Rate at which an axis with no input slows back to zero: at 0.016 per frame 54.4 is
        /// removed each frame, so a speed of 1000 stops in about 19 frames.
        /// </summary>
        const float NORMAL_DECELERATION = 3400;

        /// <summary>
        /// Interval between new beam particles while the beam is lowered.
        /// </summary>
        const float BEAM_PARTICLE_TIME = 0.05f;

        /// <summary>
        /// Flash bombs granted by Reset; LevelReset only tops the stock up to 3.
        /// </summary>
        const int INTIAL_FLASH_BOMB_AMOUNT = 4;

        const float TOTAL_FRAME_TIME = 8;
        /// <summary>
        /// Time each animation frame stays on screen before currentFrame advances.
        /// </summary>
        const float FRAME_TIME = 0.1f;

        /// <summary>
        /// Accumulates elapsed time between trail snapshots; cleared whenever a snapshot is taken
        /// or the UFO slows down.
        /// </summary>
        float previousPositionCount = 0.0f;

        /// <summary>
        /// Top-left of the last block the UFO bumped into, set by CheckLevelCollission and read by
        /// the bounce code in Update to place the UFO just outside that block.
        /// </summary>
        Vector2 lastGroundCollission = Vector2.Zero;
        /// <summary>
        /// Width and height of that block, needed to place the UFO past its right edge when
        /// bouncing off while moving left.
        /// </summary>
        Vector2 CollissionBlockSize = Vector2.Zero;
        /// <summary>
        /// Trail history, newest in previousPosition1 and oldest in previousPosition3; all three
        /// equal Position while the UFO is slow.
        /// </summary>
        Vector2 previousPosition1, previousPosition2, previousPosition3;
        SpriteFont tooCloseFont;
        /// <summary>
        /// One instance per sound so each can be started and stopped on its own; the beam sound
        /// loops, while turbo and shield play once per start.
        /// </summary>
        SoundEffectInstance UFOTurbo;
        SoundEffectInstance UFOTractorBeam;
        SoundEffectInstance UFOShield;
        /// <summary>
        /// Tints chosen in Draw from status, turbo and hit cooldown; the trailing colors give the
        /// ghost images opacities of 0.1, 0.2 and 0.3.
        /// </summary>
        Color drawColor;
        Color trailingColor1;
        Color trailingColor2;
        Color trailingColor3;

        /// <summary>
        /// Counts down the Dying phase; set to DIEING_TIME by Killed and by both reset methods.
        /// </summary>
        float dyingCounter;

        /// <summary>
        /// Remaining display time of the too-low and weight warnings; Draw shows a warning while
        /// its value is positive.
        /// </summary>
        float displayTooClose;
        float displayWeightExceeded;

        /// <summary>
        /// animationTimer climbs to animationTime and then wraps back to zero.
        /// </summary>
        float animationTimer;
        float animationTime;

        float beamParticleTimer = 0.0f;

        Texture2D Still0, Still1, Still2, Still3, Still4, Still5, Still6, Still7;
        Texture2D Right0, Right1, Right2, Right3, Right4, Right5, Right6, Right7;
        Texture2D Left0, Left1, Left2, Left3, Left4, Left5, Left6, Left7;
        Texture2D TractorBeam;
        Texture2D TractorBeamOn;
        Texture2D TractorBeamOnLeft, TractorBeamOnRight;
        Texture2D TractorBeamOnLeftB, TractorBeamOnRightB;
        Texture2D TractorBeamBottom;
        Texture2D black, red;
        Texture2D tooLow, weightExceeded;

        /// <summary>
        /// Eight frames each, indexed by currentFrame in Draw; the constructor fills them in order
        /// 0 to 7.
        /// </summary>
        List<Texture2D> stillTextures;
        List<Texture2D> leftTextures;
        List<Texture2D> rightTextures;
        
        /// <summary>
        /// Current animation frame from 0 to maxFrame, shared by the still, left and right lists,
        /// which hold the same number of frames.
        /// </summary>
        int currentFrame;
        /// <summary>
        /// Last valid frame index, set to stillTextures.Count - 1, which is 7, once the lists are
        /// filled.
        /// </summary>
        int maxFrame;

        /// <summary>
        /// Counts down FRAME_TIME; when it drops below zero the frame advances.
        /// </summary>
        float frameTimer;

        /// <summary>
        /// Gamepad state from the last player-controlled Active frame, used by ButtonBPressed and
        /// RightShoulderPressed to react only on the frame a button goes down.
        /// </summary>
        GamePadState previousGamePadState;

        /// <summary>
        /// Pool of beam particles: updated and spawned by LowerEnemyTractorBeam, shifted by
        /// MoveParticles, and drawn or deactivated in Draw.
        /// </summary>
        Particles beamParticles;

        /// <summary>
        /// True while the beam is extended; Draw uses it to choose between drawing the beam
        /// particles and switching them all off.
        /// </summary>
        bool tractorBeamLowered;
        /// <summary>
        /// True only on frames where UpdateTurbo is boosting; it selects the green tint and lets
        /// the UFO smash blocks in CheckLevelCollission.
        /// </summary>
        bool isTurbo;

        #endregion

        #region UFO Properties
        public Vector2 Position { get; set; } // final Position we draw this UFO at. Can differ from internal position because of shaking etc.
        public Vector2 InitialPosition { get; set; } // Set this position after evaluation (+offsets etc.)
        /// <summary>
        /// Centre of LastTexture placed at Position; the constructor sets LastTexture to Still1.
        /// </summary>
        public Vector2 MiddlePosition { get { return new Vector2(Position.X + LastTexture.Width / 2, Position.Y + LastTexture.Height / 2); } }
        
        public Texture2D Shield { get; set; } // shield
        public int MaxXPosition { get; set; } // max drawing boundary (80% of screen)
        public bool SaveFailed { get; set; }

        public float ShieldTimer { get; set; } // if we have been hit once, this timer timer is set to X amount of time in which we can't get hit.
        public bool KilledYet { get; set; }

        public int MinXPosition { get; set; } // min drawing boundary (15% or screen)
        public int CurrentFlashBombs { get; set; }
        public int FlashBombHitCounter { get; set; }
        public KeyboardState CurrentKeyboardState { get; set; }
        public bool CowAbducted { get; set; }
        public KeyboardState PreviousKeyboardState { get; set; }
        public Shots Flashbombs { get; set; }
        public int MaxYPosition { get; set; } // max drawing boundary (center of screen)

        public int MinYPosition { get; set; } // max drawing boundary (0)
        public float MultiAbductionTimer { get; set; }

        public bool AutoPilot { get; set; }
        public int MaxWeight { get; set; } // Max total combined weigth gathered by the UFO's tractorbeam. Increases when Turbo has been bought in the story modes shop        
        #endregion

        #region Properties
        public GamePadState PreviousGamePadState
        {
            get { return previousGamePadState; }
            set { this.previousGamePadState = value; }
        }

        public int MaxHealth // is ALWAYS DEFAULT_HEALTH for now, not actual maxHealth.
        {
            get { return DEFAULT_HEALTH; }
        }

        public int MaxTurbo // is ALWAYS MAX_TURBO for now, not actual missing turbo amount.
        {
            get { return (int)MAX_TURBO; }
        }

        public int CurrentNewLifeAmount { get; set; }
        public bool IsTurbo { get { return isTurbo; } }
        public bool EnableTurbo { get; set; }
        public bool UseTractorBeam { get; set; }
        public bool EnableTractorBeamSound { get; set; }
        public bool StoryIntroUFO { get; set; }
        public Rumble RumbleObject { get; set; }
        public Texture2D LastTexture { get; set; }
        public bool IntroUFO { get; set; }
        public int AbductionCounter { get; set; }
        public int TotalAbductionCounter { get; set; }
        public bool StraightLinePath { get; set; }
        public int Lives { get; set; }
        public int Points { get; set; }
        public int KilledCounter { get; set; }
        public int BlockShotCounter { get; set; }
        public bool ScoreAttack { get; set; }
        public float WarpInTimer { get; set; }
        public int BirdKilledCounter { get; set; }
        public int TotalBirdKilledCounter { get; set; }
        public int TurboThroughCounter { get; set; }
        public int HayDestroyedCounter { get; set; }
        public float TractorBeamSpeed { get; set; }
        public float LiftTimeAmount { get; set; }
        public bool EnableTractorBeam { get; set; }
        public bool EnableObjectBeam { get; set; }

        public bool EnableFlashBomb { get; set; }
        public bool UnlimitedFlashBombs { get; set; }
        public bool FlyAway { get; set; }
        public bool FlyToNextLevel { get; set; }
        public float HitCooldown { get; set; } // small cooldown between hits so we don't get killed instantly.
        public float UFOScale { get; set; }
        public bool NewHighScore { get; set; }
        public Vector2 ExternalForceSpeed { get; set; }
        public Vector2 ExternalForceDirection { get; set; }

        public int PickupCounter { get; set; }
        public int SoldierKillCounter { get; set; }
        public Vector2 Speed { get; set; }
        public Vector2 MaxSpeed { get; set; }
        public PlayerIndex? CurrentPlayerIndex { get; set; }
        public int Health { get; set; }
        public int HighDropCounter { get; set; }
        public int DropCounter { get; set; }
        public int DoubleAbductionCount { get; set; }
        public float Turbo { get; set; }
        public Status CurrentStatus { get; set; }
        public float TractorBeamHeight { get; set; }
        public float TractorBeamObjectHeight { get; set; }
        public GamePadState CurrentGamePadState { get; set; }

        /// <summary>
        /// Size of Still1, the frame that the movement bounds, centring and ground checks all
        /// measure with.
        /// </summary>
        public int Width
        {
            get { return Still1.Width; }
        }

        public int Height
        {
            get { return Still1.Height; }
        }

        /// <summary>
        /// Hitbox for block and helicopter collisions: while shielded it grows by 25 on each side
        /// to match the drawn shield; otherwise it trims 2 pixels from each side and 5 from top and
        /// bottom, so a 100 by 60 sprite gives a 96 by 50 box.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (ShieldTimer > 0.0f)
                {
                    return new Rectangle(Convert.ToInt32(Position.X - 25), Convert.ToInt32(Position.Y - 25), Still1.Width + 50, Still1.Height + 50);
                }
                else
                {
                    return new Rectangle(Convert.ToInt32(Position.X + 2), Convert.ToInt32(Position.Y + 5), Still1.Width - 4, Still1.Height - 10);
                }
            }
        }

        #endregion

        #region Enumerations
        /// <summary>
        /// Drives the switch in Update; Draw renders the UFO only in Active and FlyToNextLevel, and
        /// GameOver and Disabled have no branch in Update.
        /// </summary>
        public enum Status { Active, Dead, Dying, GameOver, FlyToNextLevel, Disabled }

        #endregion

        #region constructor, initilization and animation controll

        /// <summary>
        /// Constructor of the UFO class.
        /// </summary>
        /// <param name="contentManager">Content Manager so we can load the UFO Textures and resources.</param>
        public UFO(ContentManager contentManager, SoundBank soundBank)
        {
            // this is the constructor. we load/define the textures and set the UFO position and other properties
            StoryIntroUFO = false;
            // Some values set here are overwritten by Reset further down; InitialPosition is
            // assigned before that call because Reset copies it into Position.
            ShieldTimer = 0;
            CowAbducted = false;
            ExternalForceSpeed = Vector2.Zero;
            ExternalForceDirection = Vector2.Zero;
            CurrentNewLifeAmount = NEW_LIFE_AMOUNT;
            animationTime = INITIAL_ANIMATION_TIME;
            CurrentStatus = UFO.Status.Active;
            Position = new Vector2(200, 200);
            InitialPosition = Position;

            // Start the trail on the UFO itself so no ghost image appears at the origin.
            previousPosition1 = Position;
            previousPosition2 = Position;
            previousPosition3 = Position;

            HayDestroyedCounter = 0;
            TractorBeamSpeed = INITIAL_TRACTOR_BEAM_LIFT_SPEED;

            MinXPosition = 0; // default but should be changed after evaluation of Camera boundaries (15% etc.)
            MinYPosition = 0; // default but should be changed after evaluation of Camera boundaries (15% etc.)
            LiftTimeAmount = INITILA_LIFT_TIME_AMOUNT;
            EnableObjectBeam = true;
            EnableTractorBeam = true;
            EnableFlashBomb = true;
            EnableTurbo = true;

            MaxWeight = 1; // <- How many non-weightles (adults, block etc.) Objects can be captured in the UFO.

            IntroUFO = false;
            FlyAway = false;
            NewHighScore = false;
            SoldierKillCounter = 0;
            HighDropCounter = 0;
            DropCounter = 0;
            BlockShotCounter = 0;
            AutoPilot = false;

            // Shared flag written by the direction helpers; starts cleared.
            keyboardPressed = false;

            StraightLinePath = false;

            EnableTractorBeamSound = true;

            beamParticles = new Particles(100, contentManager, Particle.ParticleType.UFOBeam);

            startPositionXReached = true;
            startPositionYReached = true;

            SaveFailed = false;

            currentFrame = 0;

            stillTextures = new List<Texture2D>();
            leftTextures = new List<Texture2D>();
            rightTextures = new List<Texture2D>();

            frameTimer = 0.0f;

            // Reset runs before any texture is loaded; it reads no texture, only sets timers,
            // counters and flags and copies InitialPosition into Position.
            Reset();

            // load textures
            Still0 = contentManager.Load<Texture2D>(@"UFO\Still0");
            Still1 = contentManager.Load<Texture2D>(@"UFO\Still1");
            Still2 = contentManager.Load<Texture2D>(@"UFO\Still2");
            Still3 = contentManager.Load<Texture2D>(@"UFO\Still3");
            Still4 = contentManager.Load<Texture2D>(@"UFO\Still4");
            Still5 = contentManager.Load<Texture2D>(@"UFO\Still5");
            Still6 = contentManager.Load<Texture2D>(@"UFO\Still6");
            Still7 = contentManager.Load<Texture2D>(@"UFO\Still7");

            // Frames are added in order, so a list index equals the frame number Draw selects
            // through currentFrame.
            stillTextures.Add(Still0);
            stillTextures.Add(Still1);
            stillTextures.Add(Still2);
            stillTextures.Add(Still3);
            stillTextures.Add(Still4);
            stillTextures.Add(Still5);
            stillTextures.Add(Still6);
            stillTextures.Add(Still7);

            Right0 = contentManager.Load<Texture2D>(@"UFO\Right0");
            Right1 = contentManager.Load<Texture2D>(@"UFO\Right1");
            Right2 = contentManager.Load<Texture2D>(@"UFO\Right2");
            Right3 = contentManager.Load<Texture2D>(@"UFO\Right3");
            Right4 = contentManager.Load<Texture2D>(@"UFO\Right4");
            Right5 = contentManager.Load<Texture2D>(@"UFO\Right5");
            Right6 = contentManager.Load<Texture2D>(@"UFO\Right6");
            Right7 = contentManager.Load<Texture2D>(@"UFO\Right7");

            rightTextures.Add(Right0);
            rightTextures.Add(Right1);
            rightTextures.Add(Right2);
            rightTextures.Add(Right3);
            rightTextures.Add(Right4);
            rightTextures.Add(Right5);
            rightTextures.Add(Right6);
            rightTextures.Add(Right7);

            Left0 = contentManager.Load<Texture2D>(@"UFO\Left0");
            Left1 = contentManager.Load<Texture2D>(@"UFO\Left1");
            Left2 = contentManager.Load<Texture2D>(@"UFO\Left2");
            Left3 = contentManager.Load<Texture2D>(@"UFO\Left3");
            Left4 = contentManager.Load<Texture2D>(@"UFO\Left4");
            Left5 = contentManager.Load<Texture2D>(@"UFO\Left5");
            Left6 = contentManager.Load<Texture2D>(@"UFO\Left6");
            Left7 = contentManager.Load<Texture2D>(@"UFO\Left7");

            leftTextures.Add(Left0);
            leftTextures.Add(Left1);
            leftTextures.Add(Left2);
            leftTextures.Add(Left3);
            leftTextures.Add(Left4);
            leftTextures.Add(Left5);
            leftTextures.Add(Left6);
            leftTextures.Add(Left7);

            Shield = contentManager.Load<Texture2D>(@"UFO\Shield");
            TractorBeam = contentManager.Load<Texture2D>(@"UFO\TractorBeam");
            TractorBeamOn = contentManager.Load<Texture2D>(@"UFO\TractorBeamOn");
            TractorBeamOnLeft = contentManager.Load<Texture2D>(@"UFO\TractorBeamOnLeft");
            TractorBeamOnRight = contentManager.Load<Texture2D>(@"UFO\TractorBeamOnRight");
            TractorBeamOnLeftB = contentManager.Load<Texture2D>(@"UFO\TractorBeamOnLeftB");
            TractorBeamOnRightB = contentManager.Load<Texture2D>(@"UFO\TractorBeamOnRightB");
            TractorBeamBottom = contentManager.Load<Texture2D>(@"UFO\TractorBeamBottom");
            tooLow = contentManager.Load<Texture2D>(@"UFO\TooLow");
            weightExceeded = contentManager.Load<Texture2D>(@"UFO\WeightExceeded");

            // Each sound is loaded, turned into its own instance and given a starting volume;
            // Update overwrites Volume with the music object's sound effect level just before each
            // start.
            SoundEffect sound = contentManager.Load<SoundEffect>(@"Audio\UFOTractorBeam");
            UFOTractorBeam = sound.CreateInstance();
            UFOTractorBeam.Volume = .5f;
            UFOTractorBeam.IsLooped = true;

            sound = contentManager.Load<SoundEffect>(@"Audio\UFOTurbo");
            UFOTurbo = sound.CreateInstance();
            UFOTurbo.Volume = .5f;
            UFOTurbo.IsLooped = false;

            sound = contentManager.Load<SoundEffect>(@"Audio\UFOShield");
            UFOShield = sound.CreateInstance();
            UFOShield.Volume = .5f;
            UFOShield.IsLooped = false;

            // fix zero alpha color
            GameObject.FixSpriteZeroAlphaColors(Still1);
            GameObject.FixSpriteZeroAlphaColors(Still2);
            GameObject.FixSpriteZeroAlphaColors(Still3);
            GameObject.FixSpriteZeroAlphaColors(Still4);
            GameObject.FixSpriteZeroAlphaColors(Still5);

            GameObject.FixSpriteZeroAlphaColors(Right1);
            GameObject.FixSpriteZeroAlphaColors(Right2);
            GameObject.FixSpriteZeroAlphaColors(Right3);
            GameObject.FixSpriteZeroAlphaColors(Right4);
            GameObject.FixSpriteZeroAlphaColors(Right5);

            GameObject.FixSpriteZeroAlphaColors(Left1);
            GameObject.FixSpriteZeroAlphaColors(Left2);
            GameObject.FixSpriteZeroAlphaColors(Left3);
            GameObject.FixSpriteZeroAlphaColors(Left4);
            GameObject.FixSpriteZeroAlphaColors(Left5);

            GameObject.FixSpriteZeroAlphaColors(Shield);
            GameObject.FixSpriteZeroAlphaColors(TractorBeam);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamOn);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamOnLeft);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamOnRight);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamBottom);
            GameObject.FixSpriteZeroAlphaColors(tooLow);
            GameObject.FixSpriteZeroAlphaColors(weightExceeded);

            #region load debug textures
            black = contentManager.Load<Texture2D>(@"UI\black");
            red = contentManager.Load<Texture2D>(@"Debug\red");
            tooCloseFont = contentManager.Load<SpriteFont>(@"Fonts\TooClose");
            // MiddlePosition reads LastTexture, so it gets a texture here before anyone can ask
            // for the centre.
            LastTexture = Still1;
            #endregion

            WarpInTimer = WARP_IN_TIME;

            isTurbo = false;

            RumbleObject = new Rumble();

            // Flashbombs
            Flashbombs = new Shots();

            // Four flash bomb shots are created up front; UpdateFlashBomb reads the width of the
            // first one to centre every launch.
            Shot shot1 = new Shot(5, contentManager);
            Shot shot2 = new Shot(5, contentManager);
            Shot shot3 = new Shot(5, contentManager);
            Shot shot4 = new Shot(5, contentManager);

            Flashbombs.Add(shot1);
            Flashbombs.Add(shot2);
            Flashbombs.Add(shot3);
            Flashbombs.Add(shot4);
            // Set last because the lists are only full once loading is done; with eight frames
            // this is 7.
            maxFrame = stillTextures.Count - 1;
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Silences all three UFO sounds; Update starts the beam, turbo and shield sounds again
        /// only when their own conditions hold.
        /// </summary>
        public void UpdatePaused()
        {
            UFOTractorBeam.Stop();
            UFOTurbo.Stop();
            UFOShield.Stop();
        }

        /// <summary>
        /// Per-frame entry point: animation and timers first, then push decay and flash bombs for
        /// every status, then the status switch, then rumble. Inside the Active branch the order
        /// matters: UpdateTurbo sets MaxSpeed before input uses it, Position is committed before
        /// captured items and particles are dragged, and the collision bounce overrides Speed and
        /// Position after that.
        /// </summary>
        public void Update(GameTime gameTime, Blocks levelBlocks, SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies, bool rumbleEnabled, bool scoreAttack, HighScoreObject currentHighScoreObject, Level currentLevel, StorageDevice storageDevice)
        {
            #region Update Frames
            // Once frameTimer drops below zero it is reloaded and currentFrame steps on, wrapping
            // from 7 back to 0; the step happens one frame after the timer crosses zero, so each
            // animation frame lasts slightly longer than FRAME_TIME.
            if (frameTimer < 0.0f)
            {
                frameTimer = FRAME_TIME;
                currentFrame++;
                if (currentFrame > maxFrame)
                {
                    currentFrame = 0;
                }
            }
            else
            {
                frameTimer -= Program.ElapsedTime;
            }
            #endregion

            #region update timers
            // These timers only count down while positive and may end slightly below zero, which
            // every reader treats the same as zero.
            if (displayTooClose > 0)
            {
                displayTooClose -= Program.ElapsedTime;
            }

            if (displayWeightExceeded > 0)
            {
                displayWeightExceeded -= Program.ElapsedTime;
            }

            if (MultiAbductionTimer > 0)
            {
                MultiAbductionTimer -= Program.ElapsedTime;
            }

            // While shielded the shield sound is kept playing at the current sound effect level;
            // once the shield runs out it is stopped.
            if (ShieldTimer > 0.0f)
            {
                ShieldTimer -= Program.ElapsedTime;
                if (UFOShield.State != SoundState.Playing)
                {
                    UFOShield.Volume = Program.CurrentMusic.SoundEffectVolumeLevel;
                    UFOShield.Play();
                }
            }
            else
            {
                UFOShield.Stop();
            }

            if (animationTimer < animationTime)
            {
                animationTimer += Program.ElapsedTime;
            }
            else
            {
                animationTimer = 0;
            }
            #endregion

            // Runs in every status, so a helicopter push keeps fading while dying or flying to the
            // next level.
            UpdateExternalSpeed();

            // Runs in every status so shots already fired keep moving; firing a new one requires
            // Active.
            UpdateFlashBomb(CurrentGamePadState, soundBank, gameTime, currentLevel, currentEnemies);

            // if we're dieing we always update, even if we're not active. :)
            switch (CurrentStatus)
            {
                #region Active
                case Status.Active:

                    //Check to see if we should get new life
                    if (!scoreAttack)
                    {
                        // Score attack gives no extra lives. Otherwise at most one life per frame:
                        // with Points at 10050 and the threshold at 10000, Lives goes up and the
                        // threshold becomes 20000; a jump past several thresholds is paid out over
                        // the next frames.
                        if (Points > CurrentNewLifeAmount)
                        {
                            soundBank.PlayCue("NewLife");
                            Lives++;
                            CurrentNewLifeAmount += NEW_LIFE_AMOUNT;
                        }
                    }

                    // Warp-in and hit cooldown only tick while Active, so after a death the fade
                    // rearmed by Killed plays out once the UFO respawns.
                    if (WarpInTimer > 0)
                        WarpInTimer -= Program.ElapsedTime;

                    //update the hit cooldown so we can't get hit instantly.
                    if (HitCooldown > 0)
                        HitCooldown -= Program.ElapsedTime;

                    // Taken before Position changes, so the newest trail point is where the UFO
                    // stood last frame.
                    UpdatePreviousPositions();

                    // update movement (keyboard or gamepad)

                    if (!AutoPilot)
                    {
                        // update turbo, decide which maxSpeed
                        UpdateTurbo(CurrentGamePadState, soundBank);

                        #region update movement directions

                        //first check turbo movement.
                        if (LeftPressed(CurrentGamePadState))
                        {
                            // Left wins when left and right are both held. D-pad and keyboard add
                            // a fixed 100 per frame; the left stick adds 100 times its deflection,
                            // so X = -0.5 subtracts 50; steering with the right stick alone adds
                            // half of that and is capped at half MaxSpeed. keyboardPressed was
                            // just set by LeftPressed, which is why the stick branch is skipped
                            // when only the arrow key caused the press.
                            if (CurrentGamePadState.DPad.Left == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X - 100, Speed.Y);
                            }
                            else if (!keyboardPressed)
                            {
                                if (CurrentGamePadState.ThumbSticks.Left.X < -0.1f)
                                {
                                    Speed = new Vector2(Speed.X - (100 * (-1.0f * CurrentGamePadState.ThumbSticks.Left.X)), Speed.Y);
                                }
                                else
                                {
                                    Speed = new Vector2(Speed.X - (100 * (-1.0f * CurrentGamePadState.ThumbSticks.Right.X)) / 2, Speed.Y);
                                    if (Speed.X < (MaxSpeed.X * (-1.0f)) / 2)
                                    {
                                        Speed = new Vector2((MaxSpeed.X * (-1.0f)) / 2, Speed.Y);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X - 100, Speed.Y);
                            }

                            // Final clamp to the full MaxSpeed, which is 3000 instead of 1000
                            // while turbo is active.
                            if (Speed.X < MaxSpeed.X * (-1.0f))
                            {
                                Speed = new Vector2((MaxSpeed.X * (-1.0f)), Speed.Y);
                            }

                        }

                        else if (RightPressed(CurrentGamePadState))
                        {
                            // Mirror of the left case with the same fixed, stick-scaled and
                            // right-stick steps; keyboardPressed now comes from RightPressed,
                            // which has just run.
                            if (CurrentGamePadState.DPad.Right == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X + 100, Speed.Y);
                            }
                            else if (!keyboardPressed)
                            {
                                if (CurrentGamePadState.ThumbSticks.Left.X > 0.1f)
                                {
                                    Speed = new Vector2(Speed.X + (100 * CurrentGamePadState.ThumbSticks.Left.X), Speed.Y);
                                }
                                else
                                {
                                    Speed = new Vector2(Speed.X + (100 * CurrentGamePadState.ThumbSticks.Right.X) / 2, Speed.Y);
                                    if (Speed.X > MaxSpeed.X / 2)
                                    {
                                        Speed = new Vector2(MaxSpeed.X / 2, Speed.Y);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X + 100, Speed.Y);
                            }

                            if (Speed.X > MaxSpeed.X)
                            {
                                Speed = new Vector2(MaxSpeed.X, Speed.Y);
                            }
                        }
                        else
                        {
                            // no x-axis movement. we have to deccelerate back to 0 from either left or right.
                            if (Speed.X > 0)
                            {
                                // has been moving right.
                                Speed = new Vector2(Speed.X - Program.ElapsedTime * NORMAL_DECELERATION, Speed.Y);
                                // Clamp at zero so deceleration stops the UFO instead of pushing
                                // it into the opposite direction.
                                if (Speed.X < 0)
                                {
                                    Speed = new Vector2(0, Speed.Y);
                                }
                            }
                            else if (Speed.X < 0)
                            {
                                // has been moving left.
                                Speed = new Vector2(Speed.X + Program.ElapsedTime * NORMAL_DECELERATION, Speed.Y);
                                if (Speed.X > 0)
                                {
                                    Speed = new Vector2(0, Speed.Y);
                                }
                            }
                        }


                        // Vertical input works the same way as horizontal, with negative Y moving
                        // up; up wins when up and down are both held.
                        if (UpPressed(CurrentGamePadState))
                        {
                            if (CurrentGamePadState.DPad.Up == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y - 100);
                            }
                            else if (!keyboardPressed)
                            {
                                if (CurrentGamePadState.ThumbSticks.Left.Y > 0.1f)
                                {
                                    Speed = new Vector2(Speed.X, Speed.Y - (100 * CurrentGamePadState.ThumbSticks.Left.Y));
                                }
                                else
                                {
                                    Speed = new Vector2(Speed.X, Speed.Y - (100 * CurrentGamePadState.ThumbSticks.Right.Y) / 2);
                                    if (Speed.Y < (MaxSpeed.Y * (-1.0f)) / 2)
                                    {
                                        Speed = new Vector2(Speed.X, (MaxSpeed.Y * (-1.0f)) / 2);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X, Speed.Y - 100);
                            }

                            if (Speed.Y < MaxSpeed.Y * (-1.0f))
                            {
                                Speed = new Vector2(Speed.X, (MaxSpeed.Y * (-1.0f)));
                            }
                        }

                        else if (DownPressed(CurrentGamePadState))
                        {
                            if (CurrentGamePadState.DPad.Down == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y + 100);
                            }
                            else if (!keyboardPressed)
                            {
                                if (CurrentGamePadState.ThumbSticks.Left.Y < -0.1f)
                                {
                                    Speed = new Vector2(Speed.X, Speed.Y + 100 * (-1.0f * CurrentGamePadState.ThumbSticks.Left.Y));
                                }
                                else
                                {
                                    // Steering down with the right stick alone adds the full stick
                                    // value here and is then capped at half MaxSpeed.Y.
                                    Speed = new Vector2(Speed.X, Speed.Y + 100 * (-1.0f * CurrentGamePadState.ThumbSticks.Right.Y));
                                    if (Speed.Y > MaxSpeed.Y / 2)
                                    {
                                        Speed = new Vector2(Speed.X, MaxSpeed.Y / 2);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X, Speed.Y + 100);
                            }

                            if (Speed.Y > MaxSpeed.Y)
                            {
                                Speed = new Vector2(Speed.X, MaxSpeed.Y);
                            }
                        }
                        else
                        {
                            // No vertical input: ease back to zero at the same rate as
                            // horizontally, clamping at zero.
                            if (Speed.Y > 0)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y - Program.ElapsedTime * NORMAL_DECELERATION);
                                if (Speed.Y < 0)
                                {
                                    Speed = new Vector2(Speed.X, 0);
                                }
                            }
                            else if (Speed.Y < 0)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y + Program.ElapsedTime * NORMAL_DECELERATION);
                                if (Speed.Y > 0)
                                {
                                    Speed = new Vector2(Speed.X, 0);
                                }
                            }
                        }

                        #endregion

                        #region useExternalForceSpeed (pushed back by helicopter)
                        // The push is added on top of the player's speed without changing Speed,
                        // so it fades through UpdateExternalSpeed while player control continues.
                        // Example: Speed (200, 0) with a push of 1600 and direction (-1, 0) gives
                        // a final speed of (-1400, 0).
                        Vector2 finalSpeed = new Vector2((Speed.X + (ExternalForceSpeed.X * ExternalForceDirection.X)), (Speed.Y + (ExternalForceSpeed.Y * ExternalForceDirection.Y)));
                        Vector2 newPosition = new Vector2(Position.X + (finalSpeed.X * Program.ElapsedTime), Position.Y + (finalSpeed.Y * Program.ElapsedTime));
                        #endregion

                        #region limit movement from vertical borders
                        // Reaching a border zeroes that axis in both Speed and finalSpeed, so the
                        // UFO does not keep pressing into the edge and the particles, which follow
                        // finalSpeed, stop with it.
                        if (newPosition.X < MinXPosition)
                        {
                            Speed = new Vector2(0, Speed.Y);
                            finalSpeed = new Vector2(0, finalSpeed.Y);
                            newPosition.X = MinXPosition;

                        }
                        if (newPosition.X > MaxXPosition)
                        {
                            Speed = new Vector2(0, Speed.Y);
                            finalSpeed = new Vector2(0, finalSpeed.Y);
                            newPosition.X = MaxXPosition;

                        }
                        if (newPosition.Y < MinYPosition)
                        {
                            Speed = new Vector2(Speed.X, 0);
                            finalSpeed = new Vector2(finalSpeed.X, 0);
                            newPosition.Y = MinYPosition;

                        }
                        if (newPosition.Y > MaxYPosition)
                        {
                            Speed = new Vector2(Speed.X, 0);
                            finalSpeed = new Vector2(finalSpeed.X, 0);
                            newPosition.Y = MaxYPosition;
                        }

                        #endregion

                        // update Position on the UFO
                        Position = newPosition;

                        // update any vertical movement of abducted enemies.
                        MoveCapturedEnemies(currentEnemies);

                        // update any vertical movemen of abducted Blocks.
                        MoveCapturedBlocks(levelBlocks);

                        // update left tractorBeam and right tractorBeam particles
                        MoveParticles(finalSpeed);

                        // check vs level collission (just block collissions for now, could be other things in the future?)
                        if (CheckLevelCollission(levelBlocks, collissionRectangles, soundBank))
                        {
                            // Damage only lands outside the hit cooldown, but the impact sound and
                            // rumble play on every colliding frame.
                            if (HitCooldown <= 0)
                            {
                                Health -= 50;
                                Hit();
                            }

                            soundBank.PlayCue("WoodImpact");
                            RumbleObject.Rumble_HitGround(CurrentPlayerIndex);

                            // bounce UFO accordingly

                            if (Speed.Y > 0)
                            {
                                // coming from above.
                                Speed = new Vector2(Speed.X, -500);
                                // Coming down puts the UFO one pixel above the block's top and
                                // sends it up at 500; otherwise a sideways hit places it 2 pixels
                                // outside the block's left or right edge and reverses it at 500.
                                // When Speed.Y is not positive and Speed.X is zero, nothing is
                                // moved.
                                Position = new Vector2(Position.X, lastGroundCollission.Y - Still1.Height - 1);
                            }
                            else if (Speed.X > 0)
                            {
                                Speed = new Vector2(-500, Speed.Y);
                                Position = new Vector2(lastGroundCollission.X - Still1.Width - 2, Position.Y);
                            }
                            else if (Speed.X < 0)
                            {
                                Speed = new Vector2(500, Speed.Y);
                                Position = new Vector2(lastGroundCollission.X + CollissionBlockSize.X + 2, Position.Y);
                            }
                        }

                        // update UFO vs helicopter (pushback source) collission
                        UpdateHelicopterCollission(currentEnemies, soundBank);

                        // update enemy lifting ;)
                        LowerEnemyTractorBeam(soundBank, collissionRectangles, currentEnemies, CurrentGamePadState);

                        // previous frame's gampad states are stored. (for turbo buying etc.)
                        previousGamePadState = CurrentGamePadState;
                    }
                    else
                    {
                        // Autopilot follows a scripted path and skips input, borders, collisions
                        // and the dragging of captured items, but the beam is still handled, for
                        // example when UseTractorBeam forces it on.
                        UpdateAutopilot();
                        LowerEnemyTractorBeam(soundBank, collissionRectangles, currentEnemies, CurrentGamePadState);
                    }

                    // Checked after all of this frame's damage; Killed switches to Dying, which
                    // the switch handles from the next frame on.
                    if (Health <= 0)
                    {
                        Killed(soundBank);
                    }

                    break;
                #endregion

                #region FlyToNextLevel
                case Status.FlyToNextLevel:
                    // Only rising, scaling and trail updates happen here; input, beam and
                    // collisions are not processed.
                    UpdateFlyToNextLevel();
                    break;
                #endregion

                #region Dying

                case Status.Dying:

                    // Dying lasts DIEING_TIME; with lives left the UFO refills and drifts back
                    // toward InitialPosition meanwhile, and with none it just waits.
                    if (dyingCounter > 0)
                    {
                        dyingCounter -= Program.ElapsedTime;

                        // if we have another life the UFO will fly back to the starting position, refilling Health and Turbo to prepare for the next attempt ;)
                        if (Lives > 0)
                        {
                            // Convert.ToInt32 rounds each frame's gain: at 0.016 health rises by 6
                            // and turbo by 1 (1.2 rounded), and both are capped at their maximums.
                            Health += Convert.ToInt32(Program.ElapsedTime * HEALTH_MULTIPLIER);
                            Turbo += Convert.ToInt32(Program.ElapsedTime * TURBO_USSAGE_SPEED);

                            if (Health > MaxHealth)
                            {
                                Health = MaxHealth;
                            }
                            if (Turbo > MaxTurbo)
                            {
                                Turbo = MaxTurbo;
                            }

                            var newPositionX = Position.X;
                            var newPositionY = Position.Y;

                            // Moves toward InitialPosition at 2000 horizontally and 1000
                            // vertically; within 15 pixels on an axis that axis is held still, so
                            // the UFO does not jitter back and forth across the target.
                            if (Position.X < InitialPosition.X)
                            {
                                newPositionX += Program.ElapsedTime * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED * 2;
                            }
                            else if (Position.X > InitialPosition.X)
                            {
                                newPositionX -= Program.ElapsedTime * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED * 2;
                            }

                            if (Position.Y < InitialPosition.Y)
                            {
                                newPositionY += Program.ElapsedTime * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED * 1;
                            }
                            else if (Position.Y > InitialPosition.Y)
                            {
                                newPositionY -= Program.ElapsedTime * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED * 1;
                            }

                            if (Position.X > InitialPosition.X - 15 && Position.X < InitialPosition.X + 15)
                            {
                                newPositionX = Position.X;
                            }

                            if (Position.Y > InitialPosition.Y - 15 && Position.Y < InitialPosition.Y + 15)
                            {
                                newPositionY = Position.Y;
                            }

                            Position = new Vector2(newPositionX, newPositionY);
                        }
                    }
                    else
                    {
                        // change state to dead
                        CurrentStatus = Status.Dead;
                    }

                    break;

                #endregion

                #region Dead

                //Respawn or gameover
                case Status.Dead:

                    // A spare life is spent here; Position is not reset, so the UFO respawns
                    // wherever the dying drift ended, which is near InitialPosition when it had
                    // time to get there.
                    if (Lives > 0)
                    {
                        Lives -= 1;
                        CurrentStatus = Status.Active;
                        Health = DEFAULT_HEALTH;
                        soundBank.PlayCue("WarpIn");
                    }
                    else
                    {
                        // With no lives left the global game state switches to initials entry with
                        // GameOver as its source; no branch of this switch leaves GameOver again.
                        CurrentStatus = Status.GameOver;
                        soundBank.PlayCue("GameOverBlip");
                        System.Console.WriteLine("Game over - Save high scores.");

                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.AddInitials;
                        Program.CurrentAddInitials.AddFromLocation = AddInitials.AddFrom.GameOver;
                    }

                    break;

                    #endregion
            }

            #region if we're using certain input devices we may want to update rumbles.
            // update rumbles
            if (CurrentPlayerIndex != null)
            {
                // Rumble only updates when a gamepad player index is set.
                RumbleObject.Update(CurrentPlayerIndex.Value, rumbleEnabled);
            }
            #endregion
        }

        #region updateExternalFormspeed per block/frame.
        /// <summary>
        /// Fades each push component toward zero; a component may end slightly negative for one
        /// frame and is then zeroed together with its direction, which removes that axis from
        /// finalSpeed.
        /// </summary>
        private void UpdateExternalSpeed()
        {
            if (ExternalForceSpeed.X > 0)
            {
                ExternalForceSpeed = new Vector2(ExternalForceSpeed.X - (Program.ElapsedTime * EXTERNAL_FORCE_DECELERATION), ExternalForceSpeed.Y);
            }
            else
            {
                ExternalForceSpeed = new Vector2(0, ExternalForceSpeed.Y);
                ExternalForceDirection = new Vector2(0, ExternalForceDirection.Y);
            }


            if (ExternalForceSpeed.Y > 0)
            {
                ExternalForceSpeed = new Vector2(ExternalForceSpeed.X, ExternalForceSpeed.Y - (Program.ElapsedTime * EXTERNAL_FORCE_DECELERATION));
            }
            else
            {
                ExternalForceSpeed = new Vector2(ExternalForceSpeed.X, 0);
                ExternalForceDirection = new Vector2(ExternalForceDirection.X, 0);
            }

        }
        #endregion

        #region Fly to next level sequence
        /// <summary>
        /// Rises at 1500 per unit of elapsed time and grows UFOScale by 10 per unit, so 0.1 of
        /// elapsed time adds 1 to the scale; Draw shifts the sprite so the growth stays centred.
        /// </summary>
        private void UpdateFlyToNextLevel()
        {
            float finalSpeedY = -1 * (1000 + 500);
            float finalSpeedX = 0;

            UFOScale += Program.ElapsedTime * 10;

            UpdatePreviousPositions();
            Position = new Vector2(Position.X + finalSpeedX * Program.ElapsedTime, Position.Y + finalSpeedY * Program.ElapsedTime);
        }
        #endregion

        #region update UFO and helicopter collission

        /// <summary>
        /// Only checked while the UFO moves and outside the hit cooldown; the first active police
        /// helicopter it touches calls Hit, whose cooldown then makes the loop skip any further
        /// helicopters this frame.
        /// </summary>
        private void UpdateHelicopterCollission(Enemies currentEnemies, SoundBank soundBank)
        {
            if (Speed != Vector2.Zero)
            {

                foreach (var enemy in currentEnemies)
                {
                    if (enemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                    {
                        if (enemy.CurrentStatus == Enemy.Status.Active)
                        {
                            if (HitCooldown <= 0)
                            {
                                if (BoundingBox.Intersects(enemy.EnemyRectangle))
                                {
                                    // Collission!!!
                                    Health -= 50;
                                    soundBank.PlayCue("MetalHit");
                                    Hit();

                                    // Set a new speed and direction on the UFO based on it's current Speed
                                    float xSpeed = 0f;
                                    // The push is twice the UFO's own speed on each axis, pointing
                                    // back the other way and capped at 2000. Example: Speed (800,
                                    // -300) gives a push of (1600, 600) with direction (-1, 1).
                                    float ySpeed = 0f;

                                    int xSpeedDirection;
                                    int ySpeedDirection;
                                    if (Speed.X > 0)
                                    {
                                        xSpeed = Speed.X * 2;
                                        xSpeedDirection = -1;
                                    }
                                    else if (Speed.X < 0)
                                    {
                                        xSpeed = Speed.X * -2;
                                        xSpeedDirection = 1;
                                    }
                                    else
                                    {
                                        xSpeedDirection = 0;
                                    }

                                    if (Speed.Y > 0)
                                    {
                                        ySpeed = Speed.Y * 2;
                                        ySpeedDirection = -1;
                                    }
                                    else if (Speed.Y < 0)
                                    {
                                        ySpeed = Speed.Y * -2;
                                        ySpeedDirection = 1;
                                    }
                                    else
                                    {
                                        ySpeedDirection = 0;
                                    }

                                    if (xSpeed > 2000)
                                    {
                                        xSpeed = 2000;
                                    }

                                    if (ySpeed > 2000)
                                    {
                                        ySpeed = 2000;
                                    }

                                    // Both replace any earlier push rather than adding to it;
                                    // UpdateExternalSpeed starts fading them on the next frame.
                                    ExternalForceDirection = new Vector2(xSpeedDirection, ySpeedDirection);
                                    ExternalForceSpeed = new Vector2(xSpeed, ySpeed);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Counts an abduction for the whole game and restarts the multi-abduction window;
        /// AbductionCounter is not touched here.
        /// </summary>
        public void Abducted()
        {
            TotalAbductionCounter++;
            MultiAbductionTimer = MULTI_ABDUCTION_TIME;
        }

        #region UpdateAutopilot (get in, get out etc.state in intro/outro level logic)
        /// <summary>
        /// Picks one scripted path by flag, checked in the order StoryIntroUFO, IntroUFO,
        /// StraightLinePath, then the default bouncing path.
        /// </summary>
        private void UpdateAutopilot()
        {
            // StoryIntroUFO
            if (StoryIntroUFO)
            {
                // Moves by whatever Speed has been set; after ResetStoryIntroUFO that is zero, so
                // the UFO hovers.
                Position = new Vector2(Position.X + Speed.X * Program.ElapsedTime, Position.Y + Speed.Y * Program.ElapsedTime);
            }
            else if (IntroUFO) // short endless level flightpath
            {
                // Flies right at 450 until the UFO's centre passes x = 640 and then holds position
                // while Speed stays at 450, so Draw keeps showing the right-heading frames;
                // FlyAway lets it continue past that point.
                if (FlyAway)
                {
                    Speed = new Vector2(450, 0);
                    Position = new Vector2(Position.X + Speed.X * Program.ElapsedTime, Position.Y + Speed.Y * Program.ElapsedTime);
                }
                else if (Position.X < 640 - Still1.Width / 2)
                {
                    Speed = new Vector2(450, 0);
                    Position = new Vector2(Position.X + Speed.X * Program.ElapsedTime, Position.Y + Speed.Y * Program.ElapsedTime);
                }
            }
            else if (StraightLinePath) // beginning of story mode. UFO straight line path from right to left. We have to take over again as soon as we see anything.
            {
                // Moves by Speed until the UFO is at or above y = -200, then stops.
                if (Position.Y > -200)
                {
                    Position = new Vector2(Position.X + Speed.X * Program.ElapsedTime, Position.Y + Speed.Y * Program.ElapsedTime);
                }
            }
            else // endless UFO flightpath (diagonal)
            {
                // Default path: starts at (250, 30) if still, then bounces inside a 1280 by 720
                // area, letting the sprite leave fully before turning; only the sign of each axis
                // is flipped.
                float speedX = 250;
                float speedY = 30;

                if (Speed == Vector2.Zero)
                {
                    Speed = new Vector2(speedX, speedY);
                }

                Position = new Vector2(Position.X + Speed.X * Program.ElapsedTime, Position.Y + Speed.Y * Program.ElapsedTime);

                if (Position.Y > 720)
                {
                    Speed = new Vector2(Speed.X, -1 * speedY);
                }
                if (Position.Y < -Still1.Height)
                {
                    Speed = new Vector2(Speed.X, speedY);
                }
                if (Position.X > 1280)
                {
                    Speed = new Vector2(-1 * speedX, Speed.Y);
                }
                if (Position.X < -Still1.Width)
                {
                    Speed = new Vector2(speedX, Speed.Y);
                }
            }

        }
        #endregion

        #region GetWeight from blocks and enemies currently caaptured
        /// <summary>
        /// Totals the weight the beam is holding: every Active enemy in Captured state plus every
        /// block in Normal status marked captured.
        /// </summary>
        public float GetWeight(Enemies currentEnemies, Blocks levelBlocks)
        {
            float weight = 0;

            foreach (var enemy in currentEnemies)
            {
                if (enemy.CurrentStatus == Enemy.Status.Active)
                {
                    if (enemy.CurrentMovementState == Enemy.MovementState.Captured)
                    {
                        weight += enemy.Weight;
                    }
                }
            }

            foreach (var block in levelBlocks)
            {
                if (block.CurrentStatus == Block.BlockStatus.Normal)
                {
                    if (block.IsCaptured)
                    {
                        weight += block.Weight;
                    }
                }
            }

            return weight;
        }
        #endregion

        /// <summary>
        /// Places the story-intro UFO hovering at (500, 450) under autopilot, fully opaque at once
        /// because WarpInTimer is zero.
        /// </summary>
        public void ResetStoryIntroUFO()
        {
            AutoPilot = true;
            Speed = Vector2.Zero;
            StoryIntroUFO = true;
            Position = new Vector2(500, 450);
            WarpInTimer = 0;
        }
        /// <summary>
        /// Boost needs the turbo control (Y, either Shift, or the left trigger past 0.5), some
        /// turbo left, and a direction held; otherwise MaxSpeed falls back and the tank refills up
        /// to 100. The turbo sound starts only on the frame boosting begins.
        /// </summary>
        private void UpdateTurbo(GamePadState currentGamePadState, SoundBank soundBank)
        {
            // turbo
            if (EnableTurbo)
            {
                // turbo in either keyboard or gamepad
                if (ButtonYPressed() || LeftTriggerPressed())
                {
                    if (Turbo > 0)
                    {
                        if (LeftPressed(currentGamePadState) || RightPressed(currentGamePadState) || UpPressed(currentGamePadState) || DownPressed(currentGamePadState))
                        {
                            if (!isTurbo)
                            {
                                if (UFOTurbo.State != SoundState.Playing)
                                {
                                    UFOTurbo.Volume = Program.CurrentMusic.SoundEffectVolumeLevel;
                                    UFOTurbo.Play();
                                }
                            }
                            // Turbo can dip below zero by one frame's drain because the check
                            // comes before the subtraction; on the next frame boosting is refused.
                            Turbo -= (Program.ElapsedTime * TURBO_USSAGE_SPEED);
                            MaxSpeed = DEFAULT_TURBO_MAX_SPEED;
                            isTurbo = true;
                            // Returning skips the refill below, so turbo never drains and refills
                            // in the same frame.
                            return;
                        }
                    }

                }
            }

            MaxSpeed = DEFAULT_MAX_SPEED;
            Turbo += Program.ElapsedTime * TURBO_REFILL_SPEED;
            isTurbo = false;
            if (Turbo > MAX_TURBO)
            {
                Turbo = MAX_TURBO;
            }
        }

        private void UpdateFlashBomb(GamePadState currentGamePadState, SoundBank soundBank, GameTime gameTime, Level currentLevel, Enemies currentEnemies)
        {
            // flash bomb in either keyboard or gamepad
            if (CurrentFlashBombs > 0 && EnableFlashBomb && ButtonBPressed() && CurrentStatus == Status.Active)
            {
                // Firing needs Active, a stock above zero and a fresh press of B; with
                // UnlimitedFlashBombs the stock is not reduced but still has to be above zero.
                if (!UnlimitedFlashBombs)
                {
                    CurrentFlashBombs--;
                }

                var bulletWidth = Flashbombs[0].Width;
                // Launch point is centred on the UFO horizontally and 30 below its top, travelling
                // straight up.
                Vector2 bulletPosition = new Vector2(Position.X + Width / 2 - (bulletWidth / 2), Position.Y + 30);

                Flashbombs.FireShot(bulletPosition, new Vector2(0, -1), soundBank);
            }

            Flashbombs.Update(currentLevel, this, soundBank, currentLevel.CollissionRectangles, currentEnemies);
        }

        /// <summary>
        /// The beam answers to A or Space and to the right trigger past 0.5, only while
        /// EnableTractorBeam is set and never during hit cooldown or warp-in.
        /// </summary>
        private bool EnemyTractorPressed(GamePadState currentGamePadState)
        {
            // Enemy tractorbeam controlled by either Keyboard (A-button) or Gamepad (Right trigger)
            bool buttonPressed = false;

            if (EnableTractorBeam)
            {
                if (ButtonAPressed() && HitCooldown <= 0 && WarpInTimer <= 0)
                {
                    return true;
                }
            }


            if (EnableTractorBeam)
            {
                if (currentGamePadState.Triggers.Right > 0.5f && HitCooldown <= 0 && WarpInTimer <= 0)
                {
                    return true;
                }

            }
            return buttonPressed;
        }

        /// <summary>
        /// UseTractorBeam turns the beam on without input and without the ground or height limits.
        /// </summary>
        private void LowerEnemyTractorBeam(SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies, GamePadState currentGamePadState)
        {
            if (EnemyTractorPressed(currentGamePadState) || UseTractorBeam)
            {
                // Particles advance whenever the beam is requested, even on a frame where it is
                // then refused as too low.
                beamParticles.UpdateParticles(Program.ElapsedTime, Position.Y, TractorBeamHeight);
                if (EnableTractorBeamSound)
                {
                    if (UFOTractorBeam.State != SoundState.Playing)
                    {
                        UFOTractorBeam.Volume = Program.CurrentMusic.SoundEffectVolumeLevel;
                        UFOTractorBeam.Play();
                    }
                }

                float distanceToGround = GetDistanceToGround(collissionRectangles);

                // The beam extends only with more than 200 between the UFO's top and the ground
                // below; for example ground at y 600 under a UFO at y 350 gives 250, enough.
                if (UseTractorBeam || distanceToGround > MIN_TRACTORBEAM_DISTANCE_TO_GROUND)
                {
                    TractorBeamHeight += TRACTORE_BEAM_ACCELERATION * Program.ElapsedTime;

                    if (TractorBeamHeight > MAX_TRACTOR_BEAM_HEIGHT && !UseTractorBeam)
                    {
                        TractorBeamHeight = MAX_TRACTOR_BEAM_HEIGHT;
                    }

                    tractorBeamLowered = true;
                    // Extending clears the too-low warning immediately.
                    displayTooClose = 0;


                    // A new particle starts every BEAM_PARTICLE_TIME at the UFO's position with
                    // the current beam height.
                    if (beamParticleTimer > 0)
                    {
                        beamParticleTimer -= Program.ElapsedTime;
                    }
                    else
                    {
                        beamParticleTimer = BEAM_PARTICLE_TIME;
                        beamParticles.StartParticle(Position, TractorBeamHeight);
                    }
                }
                else
                {
                    // Too low: the beam retracts, the weight warning is cleared, and the buzzer
                    // and warning repeat at most once per TOO_CLOSE_TIME while the control stays
                    // held.
                    displayWeightExceeded = 0;
                    tractorBeamLowered = false;
                    TractorBeamHeight = 0;

                    if (displayTooClose <= 0)
                    {
                        soundBank.PlayCue("NastyBuzzer");
                        displayTooClose = TOO_CLOSE_TIME;
                        UFOTractorBeam.Stop();
                    }

                    return;

                }
            }
            else
            {
                // reset 
                TractorBeamHeight = 0;
                // Released: beam height and flag reset and the loop sound stops; Draw then
                // switches off any remaining particles.
                tractorBeamLowered = false;
                UFOTractorBeam.Stop();
            }
        }

        /// <summary>
        /// Same test LowerEnemyTractorBeam uses: true when the gap to the ground below is 200 or
        /// less.
        /// </summary>
        public bool UFOTooLow(List<Rectangle> collissionRectangles)
        {
            float distanceToGround = GetDistanceToGround(collissionRectangles);

            if (distanceToGround > MIN_TRACTORBEAM_DISTANCE_TO_GROUND)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The buzzer sounds only when the warning is not already showing, so calling this every
        /// frame sounds once per window; the timer is always restarted and the too-low warning
        /// hidden.
        /// </summary>
        public void WeightExceeded(SoundBank soundBank)
        {
            if (displayWeightExceeded <= 0)
            {
                soundBank.PlayCue("NastyBuzzer");
            }

            displayWeightExceeded = WEIGHT_TIME;
            displayTooClose = 0;
        }

        #region Previous positions to be used for fast speed drawing effect
        /// <summary>
        /// Uses the same 750 threshold as Draw's trail: when fast or flying up, a snapshot is
        /// pushed every SAVE_POSITION_TIMER; when slow, all three collapse onto Position so a new
        /// burst of speed starts its trail at the UFO.
        /// </summary>
        private void UpdatePreviousPositions()
        {
            float maxSpeed = 750;

            if (Speed.X > maxSpeed || Speed.Y > maxSpeed || Speed.X < -1 * maxSpeed || Speed.Y < -1 * maxSpeed || CurrentStatus == UFO.Status.FlyToNextLevel)
            {

                previousPositionCount += Program.ElapsedTime;

                if (previousPositionCount > SAVE_POSITION_TIMER)
                {
                    previousPositionCount = 0;
                    previousPosition3 = previousPosition2;
                    previousPosition2 = previousPosition1;
                    previousPosition1 = Position;
                }
            }
            else
            {
                previousPositionCount = 0;
                previousPosition3 = Position;
                previousPosition2 = Position;
                previousPosition1 = Position;
            }
        }
        #endregion

        #region Check Distance to Ground
        /// <summary>
        /// Finds the nearest rectangle whose top is at or below the UFO's top edge and which
        /// overlaps the UFO's width horizontally, and returns that vertical gap rounded to a whole
        /// number; with nothing below it returns about int.MaxValue, which always passes the
        /// too-low check.
        /// </summary>
        private float GetDistanceToGround(List<Rectangle> collissionRectangles)
        {
            float? closestDistance = null;
            foreach (var rect in collissionRectangles)
            {
                // Measured from the UFO's top, not its bottom, so the 200 minimum includes the
                // sprite's own height.
                float currentDistance = rect.Y - Position.Y;
                // only ground below the UFO counts
                if (rect.Right > Position.X && rect.Left < Position.X + Width && currentDistance >= 0 && (closestDistance == null || currentDistance < closestDistance))
                {
                    closestDistance = currentDistance;
                }
            }
            return Convert.ToInt64(closestDistance ?? int.MaxValue);
        }
        #endregion

        #region Move Enemies that we currently has captured
        /// <summary>
        /// Captured enemies follow the UFO's Speed, not finalSpeed, clamped to 1000 either way
        /// sideways and between -500 and +500 vertically.
        /// </summary>
        private void MoveCapturedEnemies(Enemies currentEnemies)
        {
            float speedX = Speed.X;
            float speedY = Speed.Y;

            // evaluate speed with limitations
            if (speedX > TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }
            if (speedX < -1 * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = -1 * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }
            if (speedY > TRACTOR_BEAM_MAX_VERTICAL_SPEED)
            {
                speedY = TRACTOR_BEAM_MAX_VERTICAL_SPEED;
            }
            if (speedY < INITIAL_TRACTOR_BEAM_LIFT_SPEED)
            {
                speedY = INITIAL_TRACTOR_BEAM_LIFT_SPEED;
            }

            foreach (var enemy in currentEnemies)
            {
                if (enemy.CurrentMovementState == Enemy.MovementState.Captured)
                {
                    // An enemy starts following only once its LiftTimer exceeds LiftTimeAmount,
                    // and enemies that are not Helpless are held at least 2 pixels below the UFO's
                    // bottom so they stay under the hull.
                    if (enemy.LiftTimer > LiftTimeAmount)
                    {
                        enemy.Position = new Vector2(enemy.Position.X + speedX * Program.ElapsedTime, enemy.Position.Y + speedY * Program.ElapsedTime);
                        if (enemy.CurrentEnemyClass != Enemy.EnemyClass.Helpless && enemy.Position.Y < Position.Y + Height + 2)
                        {
                            enemy.Position = new Vector2(enemy.Position.X, Position.Y + Height + 2);
                        }
                    }
                }
            }
        }
        #endregion

        #region Move Blocks that we currently have captured
        /// <summary>
        /// Same clamped speed as for enemies, but blocks have no lift delay and are kept at least
        /// 85 below the UFO's top.
        /// </summary>
        private void MoveCapturedBlocks(Blocks levelBlocks)
        {
            float speedX = Speed.X;
            float speedY = Speed.Y;

            // evaluate speed with limitations
            if (speedX > TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }
            if (speedX < -1 * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = -1 * TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }
            if (speedY > TRACTOR_BEAM_MAX_VERTICAL_SPEED)
            {
                speedY = TRACTOR_BEAM_MAX_VERTICAL_SPEED;
            }
            if (speedY < INITIAL_TRACTOR_BEAM_LIFT_SPEED)
            {
                speedY = INITIAL_TRACTOR_BEAM_LIFT_SPEED;
            }

            foreach (var block in levelBlocks)
            {
                if (block.IsCaptured)
                {
                    block.Position = new Vector2(block.Position.X + speedX * Program.ElapsedTime, block.Position.Y + speedY * Program.ElapsedTime);
                    if (block.Position.Y < Position.Y + 85)
                    {
                        block.Position.Y = Position.Y + 85;
                    }
                }
            }
        }
        #endregion

        #region Move tractorbeam particles
        /// <summary>
        /// Beam particles move with finalSpeed, so they stay under the UFO during a push too, and
        /// switch off once below y 1115.
        /// </summary>
        private void MoveParticles(Vector2 finalSpeed)
        {
            foreach (var particle in beamParticles)
            {
                if (particle.Active)
                {
                    particle.Position += finalSpeed * Program.ElapsedTime;
                    if (particle.Position.Y > 1115)
                    {
                        particle.Active = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Run this method when UFO has been killed. Controls theee whole death atnimation and final game over screen where the player can input highscores etc.
        /// </summary>
        /// <param name="soundBank">Soundbank to play appropriate ufo sounds</param>
        private void Killed(SoundBank soundBank)
        {
            // Entering Dying: stop the beam, clear cooldown and speed, rearm the warp-in fade for
            // the respawn, burst 75 explosion particles at the UFO's centre and rumble.
            soundBank.PlayCue("UFOExplode");
            UFOTractorBeam.Stop();

            //UFO is no longer active, is now dying.
            CurrentStatus = Status.Dying;

            dyingCounter = DIEING_TIME;

            HitCooldown = 0;

            Speed = Vector2.Zero;

            WarpInTimer = WARP_IN_TIME;

            // rumble from the explosion.
            Vector2 UFOCenter = new Vector2(this.Position.X + Still1.Width / 2, Position.Y + Still1.Height / 2);
            Program.CurrentParticleManager.StartParticles(UFOCenter, 75, Particle.ParticleType.UFOExplossion);

            RumbleObject.Rumble_Killed(CurrentPlayerIndex);

            // reset autopilot state (not getting back to start before both both/all heads are back at start autopilot values.
            KilledYet = true;
            startPositionXReached = false;
            startPositionYReached = false;
        }

        /// <summary>
        /// Starts the hit cooldown and a rumble; the callers in Update subtract Health themselves.
        /// </summary>
        public void Hit()
        {
            HitCooldown = DEFAULT_HIT_COOLDOWN;
            if (CurrentPlayerIndex != null)
            {
                RumbleObject.Rumble_GunShot(CurrentPlayerIndex);
            }
        }

        #endregion

        #region Drawing Methods
        /// <summary>
        /// Draw the UFO, its trail, shield and warning signs.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            // flashbombs are drawn on their own.
            Flashbombs.DrawShots(spriteBatch, currentCamera);

            // die/drawing logic
            if (CurrentStatus == UFO.Status.Active || CurrentStatus == UFO.Status.FlyToNextLevel)
            {
                #region Calculate ufo color (based on status)
                // Particles are drawn while the beam is out and all switched off otherwise, so the
                // next beam starts empty.
                if (tractorBeamLowered) // draw beam particles
                {
                    beamParticles.DrawBeamParticles(spriteBatch, currentCamera);

                }
                else
                {
                    // reset all the particles (for the next beams)
                    foreach (var particle in beamParticles)
                    {
                        if (particle.Active)
                        {
                            particle.Active = false;
                        }
                    }
                }

                // calulate the ufo drawColor
                float myOpacity = 1f;
                float scaleDelta = 0f;
                // During warp-in opacity is 1 - WarpInTimer, so 0.3 left gives 0.7; after that the
                // UFO is fully opaque.
                if (WarpInTimer > 0)
                {
                    myOpacity = 1 - WarpInTimer;
                }
                else if (myOpacity < 0.5f)
                {
                    myOpacity = 0.5f;
                }

                if (CurrentStatus == UFO.Status.FlyToNextLevel)
                {
                    // Flying to the next level tints orange and shifts X left by half the scaled
                    // growth so the sprite grows around its centre: width 100 at scale 3 gives
                    // (300 - 100) / 2 = 100 pixels to the left.
                    drawColor = new Color(1.0f, 0.65f, 0f) * myOpacity;
                    trailingColor1 = new Color(1.0f, 0.65f, 0f) * 0.1f;
                    trailingColor2 = new Color(1.0f, 0.65f, 0f) * 0.2f;
                    trailingColor3 = new Color(1.0f, 0.65f, 0f) * 0.3f;

                    scaleDelta = Convert.ToInt32((-1) * (((Still1.Width * UFOScale) - Still1.Width) / 2));

                }
                else if (isTurbo)
                {
                    // Turbo tints green, and the trail uses the same hue.
                    drawColor = new Color(0.50f, 1f, 0.50f) * myOpacity;
                    trailingColor1 = new Color(0.50f, 1f, 0.50f) * 0.1f;
                    trailingColor2 = new Color(0.50f, 1f, 0.50f) * 0.2f;
                    trailingColor3 = new Color(0.50f, 1f, 0.50f) * 0.3f;
                }
                else
                {
                    trailingColor1 = Color.White * 0.1f;
                    trailingColor2 = Color.White * 0.2f;
                    trailingColor3 = Color.White * 0.3f;

                    // Red tint only during the first half of the hit cooldown, above 0.125, which
                    // gives a short flash.
                    if (HitCooldown > DEFAULT_HIT_COOLDOWN / 2)
                    {
                        drawColor = new Color(1.0f, 0.5f, 0.5f) * myOpacity;
                    }
                    else
                    {
                        drawColor = Color.White * myOpacity;
                    }
                }
                #endregion

                #region draw position

                // determine if we're using previous position trailing
                float maxSpeed = 750;


                // Ghost images are drawn oldest and faintest first, under the UFO, only above 750
                // on an axis or while flying up; frame 0 of the left or right set is used when
                // horizontal speed passes 750, otherwise Still1.
                if (Speed.X > maxSpeed || Speed.Y > maxSpeed || Speed.X < -1 * maxSpeed || Speed.Y < -1 * maxSpeed || CurrentStatus == UFO.Status.FlyToNextLevel)
                {

                    if (Speed.X > 750)
                    {
                        spriteBatch.Draw(Right0, new Vector2(currentCamera.GetDrawPosition(previousPosition3).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition3).Y), new Rectangle(0, 0, Right1.Width, Right1.Height), trailingColor1, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                        spriteBatch.Draw(Right0, new Vector2(currentCamera.GetDrawPosition(previousPosition2).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition2).Y), new Rectangle(0, 0, Right1.Width, Right1.Height), trailingColor2, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                        spriteBatch.Draw(Right0, new Vector2(currentCamera.GetDrawPosition(previousPosition1).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition1).Y), new Rectangle(0, 0, Right1.Width, Right1.Height), trailingColor3, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);

                    }
                    else if (Speed.X < -750)
                    {
                        spriteBatch.Draw(Left0, new Vector2(currentCamera.GetDrawPosition(previousPosition3).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition3).Y), new Rectangle(0, 0, Left1.Width, Left1.Height), trailingColor1, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                        spriteBatch.Draw(Left0, new Vector2(currentCamera.GetDrawPosition(previousPosition2).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition2).Y), new Rectangle(0, 0, Left1.Width, Left1.Height), trailingColor2, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                        spriteBatch.Draw(Left0, new Vector2(currentCamera.GetDrawPosition(previousPosition1).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition1).Y), new Rectangle(0, 0, Left1.Width, Left1.Height), trailingColor3, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(Still1, new Vector2(currentCamera.GetDrawPosition(previousPosition3).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition3).Y), new Rectangle(0, 0, Still1.Width, Still1.Height), trailingColor1, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                        spriteBatch.Draw(Still1, new Vector2(currentCamera.GetDrawPosition(previousPosition2).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition2).Y), new Rectangle(0, 0, Still1.Width, Still1.Height), trailingColor2, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                        spriteBatch.Draw(Still1, new Vector2(currentCamera.GetDrawPosition(previousPosition1).X + scaleDelta, currentCamera.GetDrawPosition(previousPosition1).Y), new Rectangle(0, 0, Still1.Width, Still1.Height), trailingColor3, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                    }
                }

                // Rounded to whole pixels, unlike the trail positions.
                Vector2 finalOffsetUFOPosition = new Vector2(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + scaleDelta), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y));
                #endregion

                // Heading frames are chosen above 350 sideways, a lower threshold than the 750
                // used for the trail, and animate through currentFrame.
                if (Speed.X > 350)
                {
                    spriteBatch.Draw(rightTextures[currentFrame], finalOffsetUFOPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), drawColor, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                }
                else if (Speed.X < -350)
                {
                    spriteBatch.Draw(leftTextures[currentFrame], finalOffsetUFOPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), drawColor, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.Draw(stillTextures[currentFrame], finalOffsetUFOPosition, new Rectangle(0, 0, Still1.Width, Still1.Height), drawColor, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                }

                #region SHield
                if (ShieldTimer > 0.0f)
                {
                    // Offset 25 up and left, the same margin BoundingBox adds while shielded.
                    Vector2 shieldPos = new Vector2(finalOffsetUFOPosition.X - 25, finalOffsetUFOPosition.Y - 25);
                    spriteBatch.Draw(Shield, shieldPos, new Rectangle(0, 0, Shield.Width, Shield.Height), Color.White, 0, Vector2.Zero, UFOScale, SpriteEffects.None, 0);
                }
                #endregion

                #region Drawing the "red" screen if the player tries to call the beam while too close to a block or the ground.
                if (displayTooClose > 0)
                {
                    // Centred on the UFO horizontally and drawn DRAW_TOO_CLOSE_OFFSET above its
                    // top; the weight warning uses the same spot, and WeightExceeded and the
                    // too-low branch each clear the other warning's timer.
                    float xPos = Position.X + Width / 2 - tooLow.Width / 2;
                    Vector2 finalPos = new Vector2(xPos, Position.Y + DRAW_TOO_CLOSE_OFFSET);
                    spriteBatch.Draw(tooLow, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(finalPos).X), Convert.ToInt32(currentCamera.GetDrawPosition(finalPos).Y), tooLow.Width, tooLow.Height), Color.White);
                }
                #endregion

                #region Drawing the "red" screen if the player's beam carries too much weight.
                if (displayWeightExceeded > 0)
                {
                    float xPos = Position.X + Width / 2 - weightExceeded.Width / 2;
                    Vector2 finalPos = new Vector2(xPos, Position.Y + DRAW_TOO_CLOSE_OFFSET);
                    spriteBatch.Draw(weightExceeded, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(finalPos).X), Convert.ToInt32(currentCamera.GetDrawPosition(finalPos).Y), weightExceeded.Width, weightExceeded.Height), Color.White);
                }
                #endregion
            }
        }
        /// <summary>
        /// Draw method for th UFO tractor beam. we need to be able to disable this for the Advert / Game start screens for now (may change later on when chaning these screens)
        /// </summary>
        /// <param name="spriteBatch"></param>
        public void DrawTractorBeam(SpriteBatch spriteBatch, Camera currentCamera)
        {
            // The beam shows only while Active, outside hit cooldown and with some height; it
            // starts 50 below the UFO's top, centred, at half opacity, with the bottom piece
            // placed at its end.
            if (CurrentStatus == UFO.Status.Active && HitCooldown <= 0 && TractorBeamHeight > 0)
            {
                spriteBatch.Draw(TractorBeam, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + Still1.Width / 2 - TractorBeam.Width / 2), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + 50), TractorBeam.Width, Convert.ToInt32(TractorBeamHeight)), new Color(1.0f, 1.0f, 1.0f) * 0.5f);
                Rectangle tractorBeamBottomRectange = new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + Still1.Width / 2 - TractorBeam.Width / 2), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + 50 + TractorBeamHeight), TractorBeamBottom.Width, TractorBeamBottom.Height);

                spriteBatch.Draw(TractorBeamBottom, tractorBeamBottomRectange, new Color(1.0f, 1.0f, 1.0f) * 0.5f);
            }
        }

        #endregion

        /// <summary>
        /// The same beam rectangle in world coordinates, without the camera, for overlap tests; its
        /// height is zero while the beam is retracted.
        /// </summary>
        public Rectangle TractorBeamEnemyRectange()
        {
            return new Rectangle(Convert.ToInt32(Position.X + Still1.Width / 2 - TractorBeam.Width / 2), Convert.ToInt32(Position.Y + 50), TractorBeam.Width, Convert.ToInt32(TractorBeamHeight));
        }

        #region Resetting methods
        /// <summary>
        /// Full reset for a new game: also clears Points and the total counters, sets Lives to 2
        /// and gives four flash bombs; Position returns to InitialPosition, so that is set first.
        /// </summary>
        public void Reset()
        {
            CowAbducted = false;
            WarpInTimer = WARP_IN_TIME;

            dyingCounter = DIEING_TIME;
            MaxSpeed = DEFAULT_MAX_SPEED;
            Health = DEFAULT_HEALTH;
            Turbo = MAX_TURBO;

            AbductionCounter = 0;
            TotalAbductionCounter = 0;
            HitCooldown = 0;
            Points = 0;

            CurrentNewLifeAmount = NEW_LIFE_AMOUNT;

            tractorBeamLowered = false;

            TractorBeamHeight = 0;

            Lives = 2;
            Position = InitialPosition;
            CurrentStatus = Status.Active;

            HayDestroyedCounter = 0;

            BirdKilledCounter = 0;
            TotalBirdKilledCounter = 0;

            TurboThroughCounter = 0;

            UseTractorBeam = false;
            FlyToNextLevel = false;
            UFOScale = 1.0f;
            MultiAbductionTimer = 0f;
            NewHighScore = false;
            HighDropCounter = 0;
            DropCounter = 0;

            FlashBombHitCounter = 0;
            CurrentFlashBombs = INTIAL_FLASH_BOMB_AMOUNT;
            UnlimitedFlashBombs = false;

            KilledYet = false;

            beamParticleTimer = BEAM_PARTICLE_TIME;
        }

        /// <summary>
        /// Between levels: keeps Points, Lives, the total counters, CowAbducted and KilledYet, and
        /// raises flash bombs to 3 only when fewer are left.
        /// </summary>
        public void LevelReset()
        {
            WarpInTimer = WARP_IN_TIME;

            dyingCounter = DIEING_TIME;
            MaxSpeed = DEFAULT_MAX_SPEED;
            Health = DEFAULT_HEALTH;
            Turbo = MAX_TURBO;

            AbductionCounter = 0;
            HitCooldown = 0;

            tractorBeamLowered = false;
            TractorBeamHeight = 0;
            Position = InitialPosition;
            CurrentStatus = Status.Active;

            HayDestroyedCounter = 0;

            BirdKilledCounter = 0;
            TurboThroughCounter = 0;

            UseTractorBeam = false;
            FlyToNextLevel = false;
            UFOScale = 1.0f;
            MultiAbductionTimer = 0f;
            NewHighScore = false;
            HighDropCounter = 0;
            DropCounter = 0;

            FlashBombHitCounter = 0;
            if (CurrentFlashBombs < 3)
            {
                CurrentFlashBombs = 3;
            }
            UnlimitedFlashBombs = false;
        }
        #endregion

        #region gamepad and controlls
        /// <summary>
        /// Gamepad directions count only with a player index set; the D-pad or either stick past
        /// 0.1 counts. keyboardPressed is cleared on every call and set only when the arrow key
        /// alone caused the press, so the movement code reads it right after this returns.
        /// </summary>
        public bool LeftPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;

            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Left == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.X < -0.1f || thisGamePadState.ThumbSticks.Right.X < -0.1f)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.Left))
            {
                keyboardPressed = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turbo control: gamepad Y or either Shift key, checked while held rather than on the
        /// press.
        /// </summary>
        private bool ButtonYPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.Y == ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.RightShift) || CurrentKeyboardState.IsKeyDown(Keys.LeftShift))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// X button or X key, checked while held.
        /// </summary>
        private bool ButtonXPressed()
        {
            if (CurrentPlayerIndex != null)
            {

                if (CurrentGamePadState.Buttons.X == ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.X) || CurrentKeyboardState.IsKeyDown(Keys.X))
            {

                return true;
            }

            return false;
        }

        /// <summary>
        /// Beam control: gamepad A or Space, checked while held.
        /// </summary>
        private bool ButtonAPressed()
        {
            if (CurrentPlayerIndex != null)
            {

                if (CurrentGamePadState.Buttons.A == ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.Space))
            {

                return true;
            }

            return false;
        }

        /// <summary>
        /// Left trigger past half way; gamepad only.
        /// </summary>
        private bool LeftTriggerPressed()
        {
            if (CurrentPlayerIndex != null)
            {

                if (CurrentGamePadState.Triggers.Left > 0.5f)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only on the frame RightShoulder goes down, by comparing with PreviousGamePadState.
        /// </summary>
        public bool RightShoulderPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.RightShoulder == ButtonState.Pressed)
                {
                    if (PreviousGamePadState.Buttons.RightShoulder != ButtonState.Pressed)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Flash bomb control, true only on the frame B goes down on either device; the keyboard
        /// check depends on PreviousKeyboardState, which this class only reads.
        /// </summary>
        private bool ButtonBPressed()
        {
            if (CurrentPlayerIndex != null)
            {

                if (CurrentGamePadState.Buttons.B == ButtonState.Pressed)
                {
                    if (PreviousGamePadState.Buttons.B != ButtonState.Pressed)
                    {
                        return true;
                    }
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.B) && PreviousKeyboardState.IsKeyUp(Keys.B))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shared between the four direction helpers and the movement code in Update.
        /// </summary>
        bool keyboardPressed = false;
        /// <summary>
        /// Mirror of LeftPressed for the right direction.
        /// </summary>
        public bool RightPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;

            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Right == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.X > 0.1f || thisGamePadState.ThumbSticks.Right.X > 0.1f)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.Right))
            {
                keyboardPressed = true;
                return true;
            }

            return false;
        }

        private bool UpPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;

            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Up == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.Y > 0.1f || thisGamePadState.ThumbSticks.Right.Y > 0.1f)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.Up))
            {
                keyboardPressed = true;
                return true;
            }

            return false;
        }

        private bool DownPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;
            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Down == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.Y < -0.1f || thisGamePadState.ThumbSticks.Right.Y < -0.1f)
                {
                    return true;
                }
            }

            if (CurrentKeyboardState.IsKeyDown(Keys.Down))
            {
                keyboardPressed = true;
                return true;
            }
            return false;
        }
        bool startPositionXReached = true;
        bool startPositionYReached = true;

        #endregion

        #region Check collission vs Level
        /// <summary>
        /// Only ItemContainer blocks in Normal status that are not captured collide. A shield or
        /// turbo smashes the block and keeps flying; otherwise a speed at or above the block's
        /// DestroySpeed smashes it and stops the UFO; slower hits return true at once so Update
        /// bounces off. Smashing does not end the loop, so several blocks can break in one frame.
        /// </summary>
        private bool CheckLevelCollission(Blocks levelBlocks, List<Rectangle> collissionRectangles, SoundBank soundBank)
        {
            Rectangle ufoRectangle = BoundingBox;

            foreach (var block in levelBlocks)
            {
                if (block.CurrentBlockType == Block.BlockType.ItemContainer && block.CurrentStatus == Block.BlockStatus.Normal)
                {
                    Rectangle blockRectangel = new Rectangle(Convert.ToInt32(block.Position.X), Convert.ToInt32(block.Position.Y), block.Width, block.Height);

                    if (!block.IsCaptured && ufoRectangle.Intersects(blockRectangel))
                    {
                        // collission!

                        lastGroundCollission = block.Position;
                        CollissionBlockSize = new Vector2(block.Width, block.Height);

                        // get ufoSpeed independent of direction.
                        float ufoSpeed = GetCollissionSpeed();

                        if (ShieldTimer > 0 || isTurbo)
                        {
                            block.Destroy(soundBank, this);
                        }
                        else if (ufoSpeed >= block.DestroySpeed)
                        {
                            block.Destroy(soundBank, this);
                            Speed = Vector2.Zero;
                        }
                        else
                        {
                            return true;
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Largest absolute component rather than the vector length: Speed (300, -400) gives 400,
        /// where the length would be 500.
        /// </summary>
        private float GetCollissionSpeed()
        {
            float speed = Speed.X;
            if (speed < 0)
            {
                speed *= -1;
            }

            float ySpeed = Speed.Y;
            if (ySpeed < 0)
            {
                ySpeed *= -1;
            }

            if (ySpeed > speed)
            {
                return ySpeed;
            }
            else
            {
                return speed;
            }
        }
        #endregion
    }
}
