/*
 * Holds the state of one enemy within the partial Enemy class: tuning constants, animation texture
 * lists, sprite textures, sounds, timers, counters and flags, plus public properties that other
 * code reads and writes. Position and size feed three computed rectangles: EnemyRectangle for
 * hits, CaptureRectangle for capture and GroundRectangle for ground contact. Each rectangle is
 * rebuilt from Position on every read, so it always follows the latest Position without caching.
 * Enemy type and class are exposed read-only, so only code inside the class changes them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace Abduction
{
    public partial class Enemy
    {
        #region Constants

        private const int TANK_Y_OFFSET = 50;                 // Contains the offset for the rectangle above.
        private const float LOOP_SOUND_TIME = 0.5f;          // This is the time we allow to help get the loop helicopter sound. 
        private const int LEVEL_WIDTH = 6400;

        private const float FARMER_WALKING_FRAME_TIME = 0.15f;
        private const float MASCOT_WALKING_FRAME_TIME = 0.4f;
        private const float FLYING_FRAME_TIME = 0.2f;

        private const float MIN_DAMAGE_SPEED = 300;
        private const float ABDUCTION_MESSAGE_SPEED = 50;
        private const float INITIAL_ABDUCTION_DISPLAY_TIME = 1.0f; 

        private const float ABDUCTION_DISPLAY_OFFSET = 50;

        private const float CAPTURE_ANIMATION_TIME = 0.25f;   // How much time to wait to display the capture squish.
        /// <summary>
        /// Unlike the constants around them, the two capture offsets are instance fields, so each
        /// enemy can hold its own values. CaptureRectangle subtracts twice each offset from the
        /// size, so an offset above half the matching dimension gives a negative width or height.
        /// </summary>
        private float CAPTURE_X_OFFSET;
        private float CAPTURE_Y_OFFSET;

        // these are the various times we set when we want to give item back their characteristics.
        private const float DEFAULT_HIT_COOLDOWN = 0.25f;
        private const float INITIAL_PROTECTING_TIMER = 0.5f;
        private const float INITIAL_HEALTHBAR_TIMER = 1.5f;
        private const float INITIAL_CHANGE_DIRECTION_TIME = 1.25f;
        private const float DUCK_HEIGHT = 1000;

        private const float VOICE_COOLDOWN = 3.0f;

        // This is our constants for the soldier caught in the beam.
        private const float INITIAL_IN_BEAM_FRAME_TIME = 0.35f;

        #endregion

        #region Members.

        #region Animations

        /// <summary>
        /// Most actions have separate left and right lists, while ducking and in-beam have one list
        /// each with no left or right split.
        /// </summary>
        List<Texture2D>                walkingRightTextures;
        List<Texture2D>                walkingLeftTextures;
        List<Texture2D>                shootingLeftTextures;
        List<Texture2D>                shootingRightTextures;
        List<Texture2D>                dazedLeftTextures;
        List<Texture2D>                dazedRightTextures;
        List<Texture2D>                flyingRightTextures;
        List<Texture2D>                flyingLeftTextures;
        List<Texture2D>                protectingLeftTextures;
        List<Texture2D>                protectingRightTextures;
        List<Texture2D>                duckingTextures;
        List<Texture2D>                fallingRightTextures;
        List<Texture2D>                fallingLeftTextures;
        List<Texture2D>                inBeamTextures;

        Texture2D                      red;                 // The background to display when the character can no longer be abducted.

        Texture2D           previousTexture;

        #endregion

        #region Sprites.

        // This holds all the different textures for the character.
        Texture2D arrowDownGreen;
        Texture2D arrowDownRed;
        Texture2D arrowDownLargeRed;
        Texture2D AbductedMessage;
        Texture2D DoubleAbductedMessage;
        Texture2D HealthMeterOn;
        Texture2D HealthMeterOff;
        Texture2D rightShootingUp;
        Texture2D rightShootingDown;
        Texture2D rightShootingStraight;
        Texture2D leftShootingUp;
        Texture2D leftShootingDown;
        Texture2D leftShootingStraight;

        #endregion

        #region Vectors.

        /// <summary>
        /// EnemyRectangle reads this value: Tank1 and PoliceHelicopter get their own hit boxes, and
        /// every other type uses the full box built from dimensions.
        /// </summary>
        EnemyType currentEnemyType;
        Vector2 lastGroundCollission;
        Vector2 patrolStartPosition;
        Vector2 flightStartPosition;
        Vector2 movementSpeed;
        Vector2 initialPosition;
        /// <summary>
        /// This sizes the default, tank, capture and ground rectangles. The police helicopter box
        /// uses the Width and Height properties instead, so the two size sources are separate and
        /// can disagree.
        /// </summary>
        Vector2 dimensions;
        Vector2 abductionPosition;

        #endregion
    
        #region Floats.

        float patrolDistance;
        float flightPatrolDistance;
        /// <summary>
        /// Several timers sit beside a field holding a starting amount: patrolTime with
        /// initialPatrolTime, shootingTime with initialShootingTime, eachShotTime with
        /// initialEachShotTime, respawnTimer with respawnTimerInitialAmount and shotCooldown with
        /// shotCooldownInitialAmount.
        /// </summary>
        float patrolTime;
        float initialPatrolTime;
        float shootingTime;
        float initialShootingTime;
        float eachShotTime;
        float initialEachShotTime;
        float animationTimer;
        float respawnTimer;
        float respawnTimerInitialAmount;
        float dazeAmount;
        float displayAbductionTimer;
        float capturedCounter;
        float shotCooldown;
        float shotCooldownInitialAmount;
        bool inBeam;
        bool onGround;
        float dazedCounter;
        float dazedCounterMax;
        float protectingTimer;
        float changeDirectionTimer;
        float flyingFrameTime;
        float voiceTimer;
        float inBeamFrameTimer;
        float inBeamFrameTime;
        int dazedIndex;
        int dazedIndexMax;

        float loopSoundTimer;

        #endregion

        #region Class Types.

        Vector2 initialMovementSpeed;

        EnemyClass currentEnemyClass;

        Cue helicopterSound, tankSound;

        Random newRandom;

        #endregion

        int deathParticleCount;
        Particle.ParticleType deathParticleType;

        SoundEffectInstance soundEffectInstance;

        #region Ints.

        int points;
        int initialHealth;
        int currentFrame;
        int MaxWalkingFrame;
        int MaxFlyingFrame;
        int inBeamFrame;

        #endregion

        #region Booleans

        bool capturedDirectionLeft;
        bool doubleAbduction;
        bool allowRespawn;

        #endregion

        SpriteFont displayTextSpriteFont;

        #endregion

        #region Properties.

        public Vector2 Position { get; set; }
        public Vector2 Speed { get; set; }
        public MovementState CurrentMovementState { get; set; }
        public MovementState PreviousMovementState { get; set; }
        public Shots CurrentShots { get; set; }
        public Status CurrentStatus { get; set; }
        public Vector2 CurrentDirection { get; set; }
        public float DazeTimer { get; set; }
        public float WalkingTimer { get; set; }
        public float ShowHealthCooldown { get; set; }
        public float HitCooldown { get; set; }
        public float IntroTime { get; set; }
        public float EnableTime { get; set; }
        public float ExpirationTime { get; set; }
        public float LiftTimer { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// There is only a getter, so code outside the class can read the enemy class but never set
        /// it. CurrentEnemyType below follows the same rule.
        /// </summary>
        public EnemyClass CurrentEnemyClass { get { return currentEnemyClass; } }
        public int Health { get; set; }
        public List<Gib> Gibs { get; set; }
        public bool PickedUp { get; set; }
        public bool AllowDamage { get; set; }
        public bool PauseGame { get; set; }
        public float Weight { get; set; }
        public EnemyType CurrentEnemyType { get { return currentEnemyType; } }
        public Rectangle EnemyRectangle 
        {
            get 
            {
                // The box starts TANK_Y_OFFSET lower and is that much shorter. For example,
                // Position (100, 200) with dimensions (120, 80) gives Rectangle(100, 250, 120,
                // 30).
                if (currentEnemyType == EnemyType.Tank1)                      // Construct a rectangle so that only the top part of the tank turret is vulnerable.
                    return new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + TANK_Y_OFFSET), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y - TANK_Y_OFFSET));

                else if (currentEnemyType == EnemyType.PoliceHelicopter)
                {                                                             // We subtrat 9 pixels of width to make the texture more user friendly.
                    // Facing left with Position (300, 40), Width 100 and Height 60, the result is
                    // Rectangle(309, 49, 91, 42), trimmed 9 pixels on the left and on both top and
                    // bottom. A direction X of exactly 0 takes the left-facing branch.
                    if (CurrentDirection.X > 0)                               // Moving right, the rectangle starts at the position.
                       return new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + 9), Width - 9, Height - 18);
                    else                                                      // Otherwise the rectangle is shifted 9 pixels to the right.
                       return new Rectangle(Convert.ToInt32(Position.X + 9), Convert.ToInt32(Position.Y + 9), Width - 9, Height - 18);
                }
                else                                                    // The rest of the enemies have the default rectangle.
                    return new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y));
            }
        }

        /// <summary>
        /// With capture offsets 10 and 5, Position (0, 0) and dimensions (80, 100), the result is
        /// Rectangle(10, 5, 60, 90). Convert.ToInt32 rounds each float half to even, so 10.5
        /// becomes 10 and 11.5 becomes 12.
        /// </summary>
        public Rectangle CaptureRectangle { get { return new Rectangle(Convert.ToInt32(Position.X + CAPTURE_X_OFFSET), Convert.ToInt32(Position.Y + CAPTURE_Y_OFFSET), Convert.ToInt32(dimensions.X - CAPTURE_X_OFFSET * 2), Convert.ToInt32(dimensions.Y - CAPTURE_Y_OFFSET * 2)); } }
        public Rectangle GroundRectangle 
        { 
          get 
          { 
              // This is a strip one pixel tall and as wide as the enemy, placed at Position.Y plus
              // height plus one. With Y 200 and height 80, the enemy box covers rows 200 to 279
              // and the strip lies on row 281.
              return new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + dimensions.Y + 1), Convert.ToInt32(dimensions.X), 1); 
          }
        }
        
        #endregion
     
    }
}
