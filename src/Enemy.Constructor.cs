#region File Description
//-----------------------------------------------------------------------------
// Enemy.Constructor.cs
//
// Description:
// Represents different types of enemies the player
// may run into while levaing humans into UFO's...
//-----------------------------------------------------------------------------
#endregion

#region Using Directives
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Abduction
{
    public partial class Enemy
    {

        /// <summary>
        /// Builds one enemy of the requested type in three phases. First it resets every field to a
        /// shared baseline. Then the first switch overrides that baseline with the type's stats,
        /// fills the frame lists and builds its Shot objects. Then the second switch adds death
        /// gibs, and a few values are derived from what the type chose. If randomNumber is 0 the
        /// enemy faces right; any other value makes it face left. Every Load call throws if its
        /// asset cannot be found, and that exception leaves the constructor, so no enemy object is
        /// produced.
        /// </summary>
        public Enemy(EnemyType initialEnemyType, Vector2 initialStartPosition, ContentManager contentManager, int randomNumber, SoundBank soundBank)
        {
            // The numbered console lines ("1." through "5.") trace how far construction got. When
            // a Load throws, the last number printed shows which phase failed: shared UI assets,
            // the type switch, or Alien1 in particular.
            System.Console.WriteLine("1. Start of Enemy constructor.");

            // All fourteen frame lists are created empty before the type switch, because every
            // case only calls Add. A list that a type never fills stays empty rather than null.
            // For example, birds never touch walkingLeftTextures, cows never touch
            // shootingLeftTextures, and only four kinds of enemy add protecting frames.
            walkingLeftTextures = new List<Texture2D>();
            walkingRightTextures = new List<Texture2D>();
            shootingLeftTextures = new List<Texture2D>();
            shootingRightTextures = new List<Texture2D>();
            dazedLeftTextures = new List<Texture2D>();
            dazedRightTextures = new List<Texture2D>();
            flyingLeftTextures = new List<Texture2D>();
            flyingRightTextures = new List<Texture2D>();
            protectingLeftTextures = new List<Texture2D>();
            protectingRightTextures = new List<Texture2D>();
            duckingTextures = new List<Texture2D>();
            fallingLeftTextures = new List<Texture2D>();
            fallingRightTextures = new List<Texture2D>();
            inBeamTextures = new List<Texture2D>();
            // This Random belongs to the enemy itself and is separate from randomNumber.
            // randomNumber is chosen by the caller and used only to pick the starting facing
            // below.
            newRandom = new Random();

            #region Enemy Construction - Contents Loading
            System.Console.WriteLine("2. Start of load textures and fonts. WOOO!");

            // This null check only logs. It does not return, so a null contentManager still goes
            // on to the Load calls that follow.
            if (contentManager == null)
            {
                System.Console.WriteLine("2. contentManager IS NULL!");
            }
            else
            {
                System.Console.WriteLine("2. contentManager IS NOT NULL!");
            }

            // The font is loaded once inside a try whose catch swallows any exception and logs it.
            // It is then loaded again outside the try. With a null contentManager the first call
            // throws a NullReferenceException, which is caught, and the second call throws out of
            // the constructor. With a valid manager, ContentManager caches assets by name, so the
            // second Load returns the instance already loaded.
            try
            {
                contentManager.Load<SpriteFont>("Fonts\\DisplayText");
            }
            catch (Exception)
            {
                System.Console.WriteLine("2. failed loading fake texture.");
            }

            // The font and the UI textures below are loaded for every enemy type, before the type
            // is looked at. Because ContentManager caches each asset name, a hundred enemies built
            // from the same manager share one instance of each texture rather than holding a
            // hundred copies.
            displayTextSpriteFont = contentManager.Load<SpriteFont>("Fonts\\DisplayText");
            System.Console.WriteLine("2. displayTextSpriteFont loaded.");
      
            // The two green and red down-arrows, the large red arrow, the single and double
            // "abducted" messages and the on/off health meter pieces are per-enemy fields. This
            // constructor fills all of them regardless of type, including stationary enemies and
            // birds.
            arrowDownGreen = contentManager.Load<Texture2D>("UI\\ArrowDownGreen");
            System.Console.WriteLine("2. arrowDownGreen loaded.");
            arrowDownRed = contentManager.Load<Texture2D>("UI\\ArrowDownRed");
            arrowDownLargeRed = contentManager.Load<Texture2D>("UI\\ArrowDownLargeRed");
            AbductedMessage = contentManager.Load<Texture2D>("UFO\\Abducted");
            DoubleAbductedMessage = contentManager.Load<Texture2D>("UFO\\2xAbducted");
            HealthMeterOn = contentManager.Load<Texture2D>("UI\\EnemyHealthMeterOn");
            HealthMeterOff = contentManager.Load<Texture2D>("UI\\EnemyHealthMeterOff");

            // From here on, the enemy's shared baseline state is set before the type switch. Any
            // field a case does not override keeps the value assigned in this block.
            System.Console.WriteLine("3. End of load textures and fonts.");

            #endregion

            // Set up base stuff:
            Gibs = new List<Gib>();
            // Every value in this block is a default that the type switch below may overwrite.
            // Values that no case touches survive unchanged. For example, Cow1 never sets
            // initialPatrolTime, so its patrolTime ends up as this block's 3.0 once it is copied
            // after the switch.
            animationTimer = 0.0f;
            currentFrame = 0;
            currentEnemyType = initialEnemyType;
            // Each enemy begins Active, whatever its type. This constructor never assigns any
            // other Status.
            CurrentStatus = Status.Active;
            initialPatrolTime = 3.0f;
            // shootingTime copies initialShootingTime now, while it still holds this 2.0 default
            // and before any case runs. The cases below change initialShootingTime to values such
            // as 0.5 or 0.8, but shootingTime keeps the value copied here unless a case assigns it
            // itself.
            initialShootingTime = 2.0f;
            shootingTime = initialShootingTime;
            // Position, initialPosition, patrolStartPosition and flightStartPosition all start at
            // the same point. Vector2 is a struct, so each field holds its own copy, and later
            // changes to Position do not move the other three.
            Position = initialStartPosition;
            initialPosition = initialStartPosition;
            // CurrentShots starts empty. Only cases with a "Projectile" section add Shot objects
            // to it, so cows, chickens, cheerleaders, town people, aliens, birds, the bat and the
            // bunker end construction with no shots at all.
            CurrentShots = new Shots();
            patrolStartPosition = Position;
            flightStartPosition = Position;
            // The abduction-related flags and counters (PickedUp, DazeTimer, capturedCounter,
            // doubleAbduction) start cleared. This keeps a new enemy from inheriting any captured
            // or dazed state.
            PickedUp = false;
            DazeTimer = 0.0f;
            capturedCounter = 0.0f;
            doubleAbduction = false;
            // EnableTime and ExpirationTime both default to zero. Farmers, cows and chickens set
            // ExpirationTime to 30. Most other types set EnableTime to 30 instead. Policeman2, the
            // birds, the bat and the helicopter set neither, so both stay 0 for them.
            EnableTime = 0.0f;
            ExpirationTime = 0.0f;
            // initialEachShotTime defaults to 0.95. Policeman2 is the only shooting type that
            // never overrides it, so it keeps 0.95. Every other shooter replaces it with a value
            // between 0.25 and 1.0.
            initialEachShotTime = 0.95f;
            protectingTimer = 0.0f;
            // flyingFrameTime comes from the class constant. Only Bat1 (0.3) and PoliceHelicopter
            // (0.1) replace it. BlueBird and RedBird keep the constant.
            flyingFrameTime = FLYING_FRAME_TIME;
            // Respawning is on by default. Exactly six types turn it off: PickupTruck, Mascot1,
            // PoliceHelicopter, Turrent1, Bunker and Tank1. Those types still set
            // respawnTimerInitialAmount, but that value is paired here with allowRespawn false.
            allowRespawn = true;
            // Damage is allowed by default. Bunker is the only case that clears it.
            AllowDamage = true;
            PauseGame = false;
            voiceTimer = 0;
            IntroTime = 0;
            inBeamFrame = 0;
            // inBeamFrameTime starts at the initial constant. TownMan1, TownMan2, Alien1 and
            // Alien2 replace it with FARMER_WALKING_FRAME_TIME. That is why inBeamFrameTimer is
            // copied from it again after the switch.
            inBeamFrameTime = INITIAL_IN_BEAM_FRAME_TIME;
            // Every enemy bursts into 30 death particles. Every listed case overwrites
            // deathParticleType, so the Item type set here survives only when the enemy type falls
            // through to the default case.
            deathParticleCount = 30;
            deathParticleType = Particle.ParticleType.Item;
            // The dazed-animation counters start at frame 0. dazedCounterMax borrows the farmer
            // walking frame time, and dazedIndexMax is 1. No case in this constructor changes
            // these three values.
            dazedCounter = 0.0f;
            dazedCounterMax = FARMER_WALKING_FRAME_TIME;
            dazedIndex = 0;
            dazedIndexMax = 1;

            // randomNumber chooses the starting facing. 0 gives CurrentDirection (1, 0) with
            // capturedDirectionLeft true. Any other value, for example 1 or -5, gives (-1, 0) with
            // capturedDirectionLeft false. The flying cases later replace CurrentDirection with
            // (1, 1) but leave capturedDirectionLeft as chosen here.
            if (randomNumber == 0)
            {
                CurrentDirection = new Vector2(1.0f, 0.0f);
                capturedDirectionLeft = true;
            }
            else
            {
                CurrentDirection = new Vector2(-1.0f, 0.0f);
                capturedDirectionLeft = false;
            }


            // WalkingTimer defaults to the farmer frame time. Cow1 and Cow2 (0.35), PickupTruck
            // (1.0), Mascot1 (0.25), Alien1 and Alien2 (0.10) and Tank1 (0.2) overwrite it.
            WalkingTimer = FARMER_WALKING_FRAME_TIME;
            // inBeamFrameTimer is seeded from the constant here. It is copied again from
            // inBeamFrameTime after the switch, so the per-type override for the town men and
            // aliens replaces this value.
            inBeamFrameTimer = INITIAL_IN_BEAM_FRAME_TIME;

            #region Enemy Construction - Initialization
            System.Console.WriteLine("4. Start of enemy type switch.");
            // Each case follows the same pattern. It sets the type's stats, loads its frames and
            // adds them to the direction lists in index order, and picks one texture as the
            // reference for dimensions, previousTexture, Width and Height. It then sets the
            // starting movement state, death particle type and class, and for shooters creates the
            // Shot objects.
            switch (currentEnemyType)
            {
                // Farmer1 is a shooting walker with 40 health worth 100 points. It respawns after
                // 15 seconds and expires after 30. Its patrol, shooting and per-shot times (2.0,
                // 0.5, 0.5) replace the baseline 3.0, 2.0 and 0.95.
                case EnemyType.Farmer1:
                    Health = 40;
                    // initialHealth is copied immediately after Health, so it records the type's
                    // starting health (40 here). Every case repeats this pair, so the copy always
                    // matches the value just assigned.
                    initialHealth = Health;
                    points = 100;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 15.0f;
                    dazeAmount = 2.0f;
                    Weight = 0.25f;
                    ExpirationTime = 30.0f;
                    initialPatrolTime = 2.0f;
                    initialShootingTime = 0.5f;
                    initialEachShotTime = 0.5f;

                    // The shooting frames are loaded first because the right-facing shooting frame
                    // is the size reference for this type. Each direction has a single shooting
                    // frame.
                    Texture2D farmer1ShootRight = contentManager.Load<Texture2D>("Enemies\\Farmer1ShootingRight");
                    Texture2D farmer1ShootLeft = contentManager.Load<Texture2D>("Enemies\\Farmer1ShootingLeft");

                    // Six walking frames per direction are loaded, with asset suffixes 0 to 5.
                    // They are added in the same order, so list index i holds the asset with
                    // suffix i, for example walkingLeftTextures[2] is Farmer1WalkingLeft2.
                    Texture2D farmer1walkleft0 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingLeft0");
                    Texture2D farmer1walkleft = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingLeft1");
                    Texture2D farmer1walkleft2 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingLeft2");
                    Texture2D farmer1walkleft3 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingLeft3");
                    Texture2D farmer1walkleft4 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingLeft4");
                    Texture2D farmer1walkleft5 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingLeft5");

                    Texture2D farmer1walkright0 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingRight0");
                    Texture2D farmer1walkright = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingRight1");
                    Texture2D farmer1walkright2 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingRight2");
                    Texture2D farmer1walkright3 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingRight3");
                    Texture2D farmer1walkright4 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingRight4");
                    Texture2D farmer1walkright5 = contentManager.Load<Texture2D>("Enemies\\Farmer1WalkingRight5");

                    // The left and right walking lists are filled in matching order. Index 3 of
                    // one list is the mirror of index 3 of the other, so the same frame index can
                    // be used for either facing.
                    walkingLeftTextures.Add(farmer1walkleft0);
                    walkingLeftTextures.Add(farmer1walkleft);
                    walkingLeftTextures.Add(farmer1walkleft2);
                    walkingLeftTextures.Add(farmer1walkleft3);
                    walkingLeftTextures.Add(farmer1walkleft4);
                    walkingLeftTextures.Add(farmer1walkleft5);

                    walkingRightTextures.Add(farmer1walkright0);
                    walkingRightTextures.Add(farmer1walkright);
                    walkingRightTextures.Add(farmer1walkright2);
                    walkingRightTextures.Add(farmer1walkright3);
                    walkingRightTextures.Add(farmer1walkright4);
                    walkingRightTextures.Add(farmer1walkright5);

                    shootingLeftTextures.Add(farmer1ShootLeft);
                    shootingRightTextures.Add(farmer1ShootRight);

                    // The dazed animation has three frames per direction, suffixes 0 to 2, added
                    // in order.
                    Texture2D farmDazedLeft = contentManager.Load<Texture2D>("Enemies\\Farmer1DazedLeft0");
                    Texture2D farmDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Farmer1DazedLeft1");
                    Texture2D farmerDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Farmer1DazedLeft2");

                    dazedLeftTextures.Add(farmDazedLeft);
                    dazedLeftTextures.Add(farmDazedLeft2);
                    dazedLeftTextures.Add(farmerDazedLeft3);

                    Texture2D farmDazedRight = contentManager.Load<Texture2D>("Enemies\\Farmer1DazedRight0");
                    Texture2D farmDazedRight2 = contentManager.Load<Texture2D>("Enemies\\Farmer1DazedRight1");
                    Texture2D farmerDazedRight3 = contentManager.Load<Texture2D>("Enemies\\Farmer1DazedRight2");

                    dazedRightTextures.Add(farmDazedRight);
                    dazedRightTextures.Add(farmDazedRight2);
                    dazedRightTextures.Add(farmerDazedRight3);

                    // Frames of the falling down gib.
                    Texture2D falling1Right = contentManager.Load<Texture2D>("Enemies\\Farmer1FallingRight");
                    Texture2D falling1Left = contentManager.Load<Texture2D>("Enemies\\Farmer1FallingLeft");
                    // Farmers have a single falling frame per direction, whereas cows have two.
                    fallingRightTextures.Add(falling1Right);
                    fallingLeftTextures.Add(falling1Left);

                    // dimensions, previousTexture, Width and Height all come from the right-facing
                    // shooting frame. After the switch, dimensions also sets the capture offsets
                    // to one third of this frame's width and height.
                    dimensions = new Vector2(farmer1ShootRight.Width, farmer1ShootRight.Height);
                    previousTexture = farmer1ShootRight;

                    // Current and previous movement state start equal, both Walking.
                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // The patrol distance, speed and death particle are assigned after the texture
                    // loads. Nothing in between reads them, so their position in the case does not
                    // matter. movementSpeed has no Y component for any walking type.
                    patrolDistance = 400.0f;
                    movementSpeed = new Vector2(40.0f, 0.0f);
                    deathParticleType = Particle.ParticleType.PersonKilled;

                    // Projectile.
                    Shot farmer1Shot1 = new Shot(1, contentManager);
                    // Farmer1 gets five Shot objects, all built with the same kind argument 1 and
                    // the same content manager. Farmer2 builds three of this kind and PickupTruck
                    // twenty.
                    Shot farmer1Shot2 = new Shot(1, contentManager);
                    Shot farmer1Shot3 = new Shot(1, contentManager);
                    Shot farmer1Shot4 = new Shot(1, contentManager);
                    Shot farmer1Shot5 = new Shot(1, contentManager);

                    // The five shots are added in creation order, so CurrentShots holds them in
                    // the same order they were built.
                    CurrentShots.Add(farmer1Shot1);
                    CurrentShots.Add(farmer1Shot2);
                    CurrentShots.Add(farmer1Shot3);
                    CurrentShots.Add(farmer1Shot4);
                    CurrentShots.Add(farmer1Shot5);

                    // The Soldier class is shared by every type in this file that adds Shot
                    // objects, except PickupTruck and Tank1 (Vehicle), PoliceHelicopter (Bird) and
                    // Turrent1 (Stationary).
                    currentEnemyClass = EnemyClass.Soldier;

                    // Width and Height copy the same reference frame used for dimensions, so the
                    // int pair and the vector agree for this type.
                    Width = farmer1ShootRight.Width;
                    Height = farmer1ShootRight.Height;
                    break;

                // Cow1 has 60 health worth 100 points and respawns after only 5 seconds. It is
                // slow (5 on X against the farmers' 40), steps frames every 0.35 seconds and
                // weighs 0.5, twice a farmer. It has no shooting frames and no Shot objects.
                case EnemyType.Cow1:
                    Health = 60;
                    initialHealth = Health;
                    points = 100;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 5.0f;
                    dazeAmount = 2.5f;
                    Weight = 0.5f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(5.0f, 0.0f);
                    ExpirationTime = 30.0f;
                    WalkingTimer = 0.35f;

                    // Five walking frames per direction (suffixes 0 to 4) and four dazed frames
                    // per direction (suffixes 0 to 3) are loaded into locals. They are added to
                    // the lists below, each direction in suffix order.
                    Texture2D cowWalkRight = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingRight0");
                    Texture2D cowWalkRight2 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingRight1");
                    Texture2D cowWalkRight3 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingRight2");
                    Texture2D cowWalkRight4 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingRight3");
                    Texture2D cowWalkRight5 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingRight4");
                    Texture2D cowWalkLeft = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingLeft0");
                    Texture2D cowWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingLeft1");
                    Texture2D cowWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingLeft2");
                    Texture2D cowWalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingLeft3");
                    Texture2D cowWalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Cow1WalkingLeft4");

                    Texture2D cowDazedLeft = contentManager.Load<Texture2D>("Enemies\\Cow1DazedLeft0");
                    Texture2D cowDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Cow1DazedLeft1");
                    Texture2D cowDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Cow1DazedLeft2");
                    Texture2D cowDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Cow1DazedLeft3");

                    dazedLeftTextures.Add(cowDazedLeft);
                    dazedLeftTextures.Add(cowDazedLeft2);
                    dazedLeftTextures.Add(cowDazedLeft3);
                    dazedLeftTextures.Add(cowDazedLeft4);

                    Texture2D cowDazedRight = contentManager.Load<Texture2D>("Enemies\\Cow1DazedRight0");
                    Texture2D cowDazedRight2 = contentManager.Load<Texture2D>("Enemies\\Cow1DazedRight1");
                    Texture2D cowDazedRight3 = contentManager.Load<Texture2D>("Enemies\\Cow1DazedRight2");
                    Texture2D cowDazedRight4 = contentManager.Load<Texture2D>("Enemies\\Cow1DazedRight3");

                    dazedRightTextures.Add(cowDazedRight);
                    dazedRightTextures.Add(cowDazedRight2);
                    dazedRightTextures.Add(cowDazedRight3);
                    dazedRightTextures.Add(cowDazedRight4);

                    // Cows have two falling frames per direction, suffixes 0 and 1, added in
                    // order.
                    Texture2D cowFallingRight1 = contentManager.Load<Texture2D>("Enemies\\Cow1FallingRight0");
                    Texture2D cowFallingRight2 = contentManager.Load<Texture2D>("Enemies\\Cow1FallingRight1");
                    fallingRightTextures.Add(cowFallingRight1);
                    fallingRightTextures.Add(cowFallingRight2);

                    Texture2D cowFallingLeft1 = contentManager.Load<Texture2D>("Enemies\\Cow1FallingLeft0");
                    Texture2D cowFallingLeft2 = contentManager.Load<Texture2D>("Enemies\\Cow1FallingLeft1");

                    fallingLeftTextures.Add(cowFallingLeft1);
                    fallingLeftTextures.Add(cowFallingLeft2);

                    // The walking lists are filled after the dazed and falling lists. The order of
                    // Adds between different lists does not matter; only the order within each
                    // list sets the frame index.
                    walkingLeftTextures.Add(cowWalkLeft);
                    walkingLeftTextures.Add(cowWalkLeft2);
                    walkingLeftTextures.Add(cowWalkLeft3);
                    walkingLeftTextures.Add(cowWalkLeft4);
                    walkingLeftTextures.Add(cowWalkLeft5);
                    walkingRightTextures.Add(cowWalkRight);
                    walkingRightTextures.Add(cowWalkRight2);
                    walkingRightTextures.Add(cowWalkRight3);
                    walkingRightTextures.Add(cowWalkRight4);
                    walkingRightTextures.Add(cowWalkRight5);

                    // The size reference is the second right-walking frame (suffix 1), not the
                    // first.
                    dimensions = new Vector2(cowWalkRight2.Width, cowWalkRight2.Height);
                    previousTexture = cowWalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.CowKilled;

                    // Helpless is the class used by cows, the chicken, cheerleaders, town people
                    // and aliens. None of these types adds shots here.
                    currentEnemyClass = EnemyClass.Helpless;

                    Width = cowWalkRight2.Width;
                    Height = cowWalkRight2.Height;
                    break;




                // Cow2 repeats Cow1's numbers exactly: 60 health, 100 points, 5 second respawn,
                // 2.5 daze, 0.5 weight, 200 patrol, speed 5 and a 0.35 walking timer. Only the
                // asset name prefix differs.
                case EnemyType.Cow2:
                    Health = 60;
                    initialHealth = Health;
                    points = 100;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 5.0f;
                    dazeAmount = 2.5f;
                    Weight = 0.5f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(5.0f, 0.0f);
                    ExpirationTime = 30.0f;
                    WalkingTimer = 0.35f;

                    // The same pattern as Cow1 is used with Cow2 assets: five walking frames per
                    // direction, then four dazed frames and two falling frames per direction.
                    Texture2D cow2WalkRight = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingRight0");
                    Texture2D cow2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingRight1");
                    Texture2D cow2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingRight2");
                    Texture2D cow2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingRight3");
                    Texture2D cow2WalkRight5 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingRight4");
                    Texture2D cow2WalkLeft = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingLeft0");
                    Texture2D cow2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingLeft1");
                    Texture2D cow2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingLeft2");
                    Texture2D cow2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingLeft3");
                    Texture2D cow2WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Cow2WalkingLeft4");

                    Texture2D cow2DazedLeft = contentManager.Load<Texture2D>("Enemies\\Cow2DazedLeft0");
                    Texture2D cow2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Cow2DazedLeft1");
                    Texture2D cow2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Cow2DazedLeft2");
                    Texture2D cow2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Cow2DazedLeft3");

                    dazedLeftTextures.Add(cow2DazedLeft);
                    dazedLeftTextures.Add(cow2DazedLeft2);
                    dazedLeftTextures.Add(cow2DazedLeft3);
                    dazedLeftTextures.Add(cow2DazedLeft4);

                    Texture2D cow2DazedRight = contentManager.Load<Texture2D>("Enemies\\Cow2DazedRight0");
                    Texture2D cow2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Cow2DazedRight1");
                    Texture2D cow2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Cow2DazedRight2");
                    Texture2D cow2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\Cow2DazedRight3");

                    dazedRightTextures.Add(cow2DazedRight);
                    dazedRightTextures.Add(cow2DazedRight2);
                    dazedRightTextures.Add(cow2DazedRight3);
                    dazedRightTextures.Add(cow2DazedRight4);

                    Texture2D cow2FallingRight1 = contentManager.Load<Texture2D>("Enemies\\Cow2FallingRight0");
                    Texture2D cow2FallingRight2 = contentManager.Load<Texture2D>("Enemies\\Cow2FallingRight1");
                    fallingRightTextures.Add(cow2FallingRight1);
                    fallingRightTextures.Add(cow2FallingRight2);

                    Texture2D cow2FallingLeft1 = contentManager.Load<Texture2D>("Enemies\\Cow2FallingLeft0");
                    Texture2D cow2FallingLeft2 = contentManager.Load<Texture2D>("Enemies\\Cow2FallingLeft1");
                    fallingLeftTextures.Add(cow2FallingLeft1);
                    fallingLeftTextures.Add(cow2FallingLeft2);

                    walkingLeftTextures.Add(cow2WalkLeft);
                    walkingLeftTextures.Add(cow2WalkLeft2);
                    walkingLeftTextures.Add(cow2WalkLeft3);
                    walkingLeftTextures.Add(cow2WalkLeft4);
                    walkingLeftTextures.Add(cow2WalkLeft5);
                    walkingRightTextures.Add(cow2WalkRight);
                    walkingRightTextures.Add(cow2WalkRight2);
                    walkingRightTextures.Add(cow2WalkRight3);
                    walkingRightTextures.Add(cow2WalkRight4);
                    walkingRightTextures.Add(cow2WalkRight5);

                    // As with Cow1, the second right-walking frame is the size reference.
                    dimensions = new Vector2(cow2WalkRight2.Width, cow2WalkRight2.Height);
                    previousTexture = cow2WalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.CowKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = cow2WalkRight2.Width;
                    Height = cow2WalkRight2.Height;
                    break;

                // Chicken1 is the lightest walker: 15 health, 50 points, weight 0.15 and speed 20.
                // MaxWalkingFrame is 1, and it has two walking frames per direction.
                case EnemyType.Chicken1:
                    Health = 15;
                    initialHealth = Health;
                    points = 50;
                    MaxWalkingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 5.0f;
                    dazeAmount = 2.5f;
                    Weight = 0.15f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(20.0f, 0.0f);
                    ExpirationTime = 30.0f;

                    // The walking asset suffixes are 1 and 2, not 0 and 1, and the local names are
                    // swapped against them: chickenWalkRight2 holds Chicken1Right1. Because
                    // chickenWalkRight2 is added first, list index 0 is suffix 1 and index 1 is
                    // suffix 2 in both directions.
                    Texture2D chickenWalkRight2 = contentManager.Load<Texture2D>("Enemies\\Chicken1Right1");
                    Texture2D chickenWalkRight = contentManager.Load<Texture2D>("Enemies\\Chicken1Right2");
                    Texture2D chickenWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Chicken1Left1");
                    Texture2D chickenWalkLeft = contentManager.Load<Texture2D>("Enemies\\Chicken1Left2");

                    // The chicken has one set of dazed assets with no direction in its name. The
                    // left list gets all four, suffixes 0 to 3.
                    Texture2D chickenDazedLeft = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed0");
                    Texture2D chickenDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed1");
                    Texture2D chickenDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed2");
                    Texture2D chickenDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed3");

                    dazedLeftTextures.Add(chickenDazedLeft);
                    dazedLeftTextures.Add(chickenDazedLeft2);
                    dazedLeftTextures.Add(chickenDazedLeft3);
                    dazedLeftTextures.Add(chickenDazedLeft4);

                    // These are the same asset names as the left set. ContentManager returns its
                    // cached instance for a repeated name, so both dazed lists hold the same four
                    // Texture2D objects.
                    Texture2D chickenDazedRight = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed0");
                    Texture2D chickenDazedRight2 = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed1");
                    Texture2D chickenDazedRight3 = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed2");
                    Texture2D chickenDazedRight4 = contentManager.Load<Texture2D>("Enemies\\Chicken1Dazed3");

                    dazedRightTextures.Add(chickenDazedRight);
                    dazedRightTextures.Add(chickenDazedRight2);
                    dazedRightTextures.Add(chickenDazedRight3);
                    dazedRightTextures.Add(chickenDazedRight4);

                    Texture2D chicken1FallingRight = contentManager.Load<Texture2D>("Enemies\\Chicken1FallingRight");
                    Texture2D chicken1FallingLeft = contentManager.Load<Texture2D>("Enemies\\Chicken1FallingLeft");
                    fallingRightTextures.Add(chicken1FallingRight);
                    fallingLeftTextures.Add(chicken1FallingLeft);

                    walkingLeftTextures.Add(chickenWalkLeft2);
                    walkingLeftTextures.Add(chickenWalkLeft);
                    walkingRightTextures.Add(chickenWalkRight2);
                    walkingRightTextures.Add(chickenWalkRight);

                    // The size reference is the first-added walking frame (asset Chicken1Right1).
                    dimensions = new Vector2(chickenWalkRight2.Width, chickenWalkRight2.Height);
                    previousTexture = chickenWalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // The chicken uses the cow death particle type, not a chicken-specific one.
                    deathParticleType = Particle.ParticleType.CowKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = chickenWalkRight2.Width;
                    Height = chickenWalkRight2.Height;
                    break;

                // Farmer2 has the same health, points, respawn, daze and weight as Farmer1. It
                // patrols for 3.0 seconds, shoots for 0.6 and spaces shots 0.25 apart, against
                // Farmer1's 2.0, 0.5 and 0.5.
                case EnemyType.Farmer2:
                    Health = 40;
                    initialHealth = Health;
                    points = 100;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 15.0f;
                    dazeAmount = 2.0f;
                    shootingTime = initialShootingTime;
                    Weight = 0.25f;
                    ExpirationTime = 30.0f;
                    initialPatrolTime = 3.0f;
                    // initialShootingTime and initialEachShotTime are set after the earlier
                    // assignments in this case. Only these later values remain in the fields when
                    // the switch ends.
                    initialShootingTime = 0.6f;
                    initialEachShotTime = 0.25f;

                    // The frame set matches Farmer1's layout with Farmer2 assets: one shooting
                    // frame per direction, six walking frames (suffixes 0 to 5) and three dazed
                    // frames per direction.
                    Texture2D farmer2ShootRight = contentManager.Load<Texture2D>("Enemies\\Farmer2ShootingRight");
                    Texture2D farmer2ShootLeft = contentManager.Load<Texture2D>("Enemies\\Farmer2ShootingLeft");

                    Texture2D farmer2walkleft0 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingLeft0");
                    Texture2D farmer2walkleft = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingLeft1");
                    Texture2D farmer2walkleft2 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingLeft2");
                    Texture2D farmer2walkleft3 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingLeft3");
                    Texture2D farmer2walkleft4 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingLeft4");
                    Texture2D farmer2walkleft5 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingLeft5");

                    Texture2D farmer2walkright0 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingRight0");
                    Texture2D farmer2walkright = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingRight1");
                    Texture2D farmer2walkright2 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingRight2");
                    Texture2D farmer2walkright3 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingRight3");
                    Texture2D farmer2walkright4 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingRight4");
                    Texture2D farmer2walkright5 = contentManager.Load<Texture2D>("Enemies\\Farmer2WalkingRight5");

                    walkingLeftTextures.Add(farmer2walkleft0);
                    walkingLeftTextures.Add(farmer2walkleft);
                    walkingLeftTextures.Add(farmer2walkleft2);
                    walkingLeftTextures.Add(farmer2walkleft3);
                    walkingLeftTextures.Add(farmer2walkleft4);
                    walkingLeftTextures.Add(farmer2walkleft5);

                    walkingRightTextures.Add(farmer2walkright0);
                    walkingRightTextures.Add(farmer2walkright);
                    walkingRightTextures.Add(farmer2walkright2);
                    walkingRightTextures.Add(farmer2walkright3);
                    walkingRightTextures.Add(farmer2walkright4);
                    walkingRightTextures.Add(farmer2walkright5);

                    shootingLeftTextures.Add(farmer2ShootLeft);
                    shootingRightTextures.Add(farmer2ShootRight);

                    Texture2D farmer2DazedLeft = contentManager.Load<Texture2D>("Enemies\\Farmer2DazedLeft0");
                    Texture2D farmer2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Farmer2DazedLeft1");
                    Texture2D farmer2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Farmer2DazedLeft2");

                    dazedLeftTextures.Add(farmer2DazedLeft);
                    dazedLeftTextures.Add(farmer2DazedLeft2);
                    dazedLeftTextures.Add(farmer2DazedLeft3);

                    Texture2D farmer2DazedRight = contentManager.Load<Texture2D>("Enemies\\Farmer2DazedRight0");
                    Texture2D farmer2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Farmer2DazedRight1");
                    Texture2D farmer2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Farmer2DazedRight2");

                    dazedRightTextures.Add(farmer2DazedRight);
                    dazedRightTextures.Add(farmer2DazedRight2);
                    dazedRightTextures.Add(farmer2DazedRight3);

                    shootingLeftTextures.Add(farmer2ShootLeft);
                    shootingRightTextures.Add(farmer2ShootRight);

                    Texture2D farmer2FallingRight = contentManager.Load<Texture2D>("Enemies\\Farmer2FallingRight");
                    Texture2D farmer2FallingLeft = contentManager.Load<Texture2D>("Enemies\\Farmer2FallingLeft");
                    fallingRightTextures.Add(farmer2FallingRight);
                    fallingLeftTextures.Add(farmer2FallingLeft);

                    // The right-facing shooting frame is the size reference, as for Farmer1.
                    dimensions = new Vector2(farmer2ShootRight.Width, farmer2ShootRight.Height);
                    previousTexture = farmer2ShootRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // Patrol distance 400 and speed 40 are the same values Farmer1 uses.
                    patrolDistance = 400.0f;
                    movementSpeed = new Vector2(40.0f, 0.0f);
                    deathParticleType = Particle.ParticleType.PersonKilled;


                    // Projectile.
                    Shot farmer2Shot1 = new Shot(1, contentManager);
                    // Farmer2 gets three shots of kind 1, two fewer than Farmer1.
                    Shot farmer2Shot2 = new Shot(1, contentManager);
                    Shot farmer2Shot3 = new Shot(1, contentManager);

                    CurrentShots.Add(farmer2Shot1);
                    CurrentShots.Add(farmer2Shot2);
                    CurrentShots.Add(farmer2Shot3);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = farmer2ShootRight.Width;
                    Height = farmer2ShootRight.Height;
                    break;


                // Jock1 has 40 health worth 100 points and respawns after 13 seconds. It has a
                // short patrol (150) at speed 50. It uses EnableTime 30 instead of ExpirationTime,
                // so ExpirationTime stays 0. Its shooting timings are patrol 2.5, shooting 0.8 and
                // 0.4 between shots.
                case EnemyType.Jock1:
                    Health = 40;
                    initialHealth = Health;
                    points = 100;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 13.0f;
                    dazeAmount = 2.0f;
                    Weight = 0.25f;
                    patrolDistance = 150.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    initialEachShotTime = 0.4f;
                    initialShootingTime = 0.8f;
                    initialPatrolTime = 2.5f;

                    // One shooting frame per direction, six walking frames (suffixes 0 to 5) and
                    // four dazed frames per direction (suffixes 0 to 3) are loaded before any list
                    // is filled.
                    Texture2D jockShootRight = contentManager.Load<Texture2D>("Enemies\\Jock1ShootingRight");
                    Texture2D jockShootLeft = contentManager.Load<Texture2D>("Enemies\\Jock1ShootingLeft");

                    Texture2D jockWalkLeft = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingLeft0");
                    Texture2D jockWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingLeft1");
                    Texture2D jockWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingLeft2");
                    Texture2D jockWalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingLeft3");
                    Texture2D jockWalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingLeft4");
                    Texture2D jockWalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingLeft5");

                    Texture2D jockWalkRight = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingRight0");
                    Texture2D jockWalkRight2 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingRight1");
                    Texture2D jockWalkRight3 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingRight2");
                    Texture2D jockWalkRight4 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingRight3");
                    Texture2D jockWalkRight5 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingRight4");
                    Texture2D jockWalkRight6 = contentManager.Load<Texture2D>("Enemies\\Jock1WalkingRight5");
                    
                    Texture2D jockDazedLeft = contentManager.Load<Texture2D>("Enemies\\Jock1DazedLeft0");
                    Texture2D jockDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Jock1DazedLeft1");
                    Texture2D jockDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Jock1DazedLeft2");
                    Texture2D jockDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Jock1DazedLeft3");

                    Texture2D jockDazedRight = contentManager.Load<Texture2D>("Enemies\\Jock1DazedRight0");
                    Texture2D jockDazedRight2 = contentManager.Load<Texture2D>("Enemies\\Jock1DazedRight1");
                    Texture2D jockDazedRight3 = contentManager.Load<Texture2D>("Enemies\\Jock1DazedRight2");
                    Texture2D jockDazedRight4 = contentManager.Load<Texture2D>("Enemies\\Jock1DazedRight3");

                    walkingLeftTextures.Add(jockWalkLeft);
                    walkingLeftTextures.Add(jockWalkLeft2);
                    walkingLeftTextures.Add(jockWalkLeft3);
                    walkingLeftTextures.Add(jockWalkLeft4);
                    walkingLeftTextures.Add(jockWalkLeft5);
                    walkingLeftTextures.Add(jockWalkLeft6);

                    walkingRightTextures.Add(jockWalkRight);
                    walkingRightTextures.Add(jockWalkRight2);
                    walkingRightTextures.Add(jockWalkRight3);
                    walkingRightTextures.Add(jockWalkRight4);
                    walkingRightTextures.Add(jockWalkRight5);
                    walkingRightTextures.Add(jockWalkRight6);

                    shootingLeftTextures.Add(jockShootLeft);
                    shootingRightTextures.Add(jockShootRight);

                    dazedLeftTextures.Add(jockDazedLeft);
                    dazedLeftTextures.Add(jockDazedLeft2);
                    dazedLeftTextures.Add(jockDazedLeft3);
                    dazedLeftTextures.Add(jockDazedLeft4);

                    dazedRightTextures.Add(jockDazedRight);
                    dazedRightTextures.Add(jockDazedRight2);
                    dazedRightTextures.Add(jockDazedRight3);
                    dazedRightTextures.Add(jockDazedRight4);

                    Texture2D jockFallingRight = contentManager.Load<Texture2D>("Enemies\\Jock1FallingRight");
                    Texture2D jockFallingLeft = contentManager.Load<Texture2D>("Enemies\\Jock1FallingLeft");
                    fallingRightTextures.Add(jockFallingRight);
                    fallingLeftTextures.Add(jockFallingLeft);


                    // The size reference is the right-facing shooting frame. Falling frames were
                    // added just above, one per direction.
                    dimensions = new Vector2(jockShootRight.Width, jockShootRight.Height);
                    previousTexture = jockShootRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    // Projectile.
                    Shot jockShot1 = new Shot(7, contentManager);
                    // Jock1 carries five shots built with kind 7, the same kind Jock2 uses.
                    Shot jockShot2 = new Shot(7, contentManager);
                    Shot jockShot3 = new Shot(7, contentManager);
                    Shot jockShot4 = new Shot(7, contentManager);
                    Shot jockShot5 = new Shot(7, contentManager);

                    CurrentShots.Add(jockShot1);
                    CurrentShots.Add(jockShot2);
                    CurrentShots.Add(jockShot3);
                    CurrentShots.Add(jockShot4);
                    CurrentShots.Add(jockShot5);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = jockShootRight.Width;
                    Height = jockShootRight.Height;
                    break;

                // Jock2 is tougher than Jock1: 55 health, 150 points, 15 second respawn, patrol
                // 200 at speed 40. It also fires faster: 0.4 shooting time and 0.25 between shots,
                // with a 3.0 patrol time.
                case EnemyType.Jock2:

                    Health = 55;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 15.0f;
                    dazeAmount = 2.0f;
                    Weight = 0.25f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(40.0f, 0.0f);
                    EnableTime = 30.0f;
                    initialEachShotTime = 0.25f;
                    initialShootingTime = 0.4f;
                    initialPatrolTime = 3.0f;

                    // Jock2 uses the same layout as Jock1 with Jock2 assets: one shooting frame
                    // per direction, six walking frames and four dazed frames per direction.
                    Texture2D jockShootRight2 = contentManager.Load<Texture2D>("Enemies\\Jock2ShootingRight");
                    Texture2D jockShootLeft2 = contentManager.Load<Texture2D>("Enemies\\Jock2ShootingLeft");

                    Texture2D jock2WalkLeft = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingLeft0");
                    Texture2D jock2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingLeft1");
                    Texture2D jock2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingLeft2");
                    Texture2D jock2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingLeft3");
                    Texture2D jock2WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingLeft4");
                    Texture2D jock2WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingLeft5");

                    Texture2D jock2WalkRight = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingRight0");
                    Texture2D jock2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingRight1");
                    Texture2D jock2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingRight2");
                    Texture2D jock2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingRight3");
                    Texture2D jock2WalkRight5 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingRight4");
                    Texture2D jock2WalkRight6 = contentManager.Load<Texture2D>("Enemies\\Jock2WalkingRight5");

                    Texture2D jock2DazedLeft = contentManager.Load<Texture2D>("Enemies\\Jock2DazedLeft0");
                    Texture2D jock2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Jock2DazedLeft1");
                    Texture2D jock2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Jock2DazedLeft2");
                    Texture2D jock2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Jock2DazedLeft3");

                    Texture2D jock2DazedRight = contentManager.Load<Texture2D>("Enemies\\Jock2DazedRight0");
                    Texture2D jock2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Jock2DazedRight1");
                    Texture2D jock2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Jock2DazedRight2");
                    Texture2D jock2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\Jock2DazedRight3");

                    walkingLeftTextures.Add(jock2WalkLeft);
                    walkingLeftTextures.Add(jock2WalkLeft2);
                    walkingLeftTextures.Add(jock2WalkLeft3);
                    walkingLeftTextures.Add(jock2WalkLeft4);
                    walkingLeftTextures.Add(jock2WalkLeft5);
                    walkingLeftTextures.Add(jock2WalkLeft6);

                    walkingRightTextures.Add(jock2WalkRight);
                    walkingRightTextures.Add(jock2WalkRight2);
                    walkingRightTextures.Add(jock2WalkRight3);
                    walkingRightTextures.Add(jock2WalkRight4);
                    walkingRightTextures.Add(jock2WalkRight5);
                    walkingRightTextures.Add(jock2WalkRight6);

                    shootingLeftTextures.Add(jockShootLeft2);
                    shootingRightTextures.Add(jockShootRight2);

                    dazedLeftTextures.Add(jock2DazedLeft);
                    dazedLeftTextures.Add(jock2DazedLeft2);
                    dazedLeftTextures.Add(jock2DazedLeft3);
                    dazedLeftTextures.Add(jock2DazedLeft4);

                    dazedRightTextures.Add(jock2DazedRight);
                    dazedRightTextures.Add(jock2DazedRight2);
                    dazedRightTextures.Add(jock2DazedRight3);
                    dazedRightTextures.Add(jock2DazedRight4);

                    Texture2D jockFallingRight2 = contentManager.Load<Texture2D>("Enemies\\Jock2FallingRight");
                    Texture2D jockFallingLeft2 = contentManager.Load<Texture2D>("Enemies\\Jock2FallingLeft");
                    fallingRightTextures.Add(jockFallingRight2);
                    fallingLeftTextures.Add(jockFallingLeft2);

                    // The size reference is Jock2's right-facing shooting frame.
                    dimensions = new Vector2(jockShootRight2.Width, jockShootRight2.Height);
                    previousTexture = jockShootRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    // Projectile.
                    Shot jock2Shot1 = new Shot(7, contentManager);
                    // Jock2 carries five shots of kind 7.
                    Shot jock2Shot2 = new Shot(7, contentManager);
                    Shot jock2Shot3 = new Shot(7, contentManager);
                    Shot jock2Shot4 = new Shot(7, contentManager);
                    Shot jock2Shot5 = new Shot(7, contentManager);

                    CurrentShots.Add(jock2Shot1);
                    CurrentShots.Add(jock2Shot2);
                    CurrentShots.Add(jock2Shot3);
                    CurrentShots.Add(jock2Shot4);
                    CurrentShots.Add(jock2Shot5);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = jockShootRight2.Width;
                    Height = jockShootRight2.Height;
                    break;

                // BlueBird is a flyer with 10 health worth 25 points, a 2 second respawn, weight 0
                // and MaxFlyingFrame 1. It fills only the flying lists. Its walking, dazed and
                // falling lists stay empty.
                case EnemyType.BlueBird:
                    Health = 10;
                    initialHealth = Health;
                    points = 25;
                    MaxFlyingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 2.0f;
                    dazeAmount = 3.0f;
                    Weight = 0.0f;

                    // Three flying frames per direction, asset suffixes 0 to 2, added in order.
                    Texture2D birdFlyLeft1 = contentManager.Load<Texture2D>("Enemies\\Bird1WingsLeft0");
                    Texture2D birdFlyLeft2 = contentManager.Load<Texture2D>("Enemies\\Bird1WingsLeft1");
                    Texture2D birdFlyLeft3 = contentManager.Load<Texture2D>("Enemies\\Bird1WingsLeft2");

                    flyingLeftTextures.Add(birdFlyLeft1);
                    flyingLeftTextures.Add(birdFlyLeft2);
                    flyingLeftTextures.Add(birdFlyLeft3);

                    Texture2D birdFlyRight1 = contentManager.Load<Texture2D>("Enemies\\Bird1WingsRight0");
                    Texture2D birdFlyRight2 = contentManager.Load<Texture2D>("Enemies\\Bird1WingsRight1");
                    Texture2D birdFlyRight3 = contentManager.Load<Texture2D>("Enemies\\Bird1WingsRight2");

                    flyingRightTextures.Add(birdFlyRight1);
                    flyingRightTextures.Add(birdFlyRight2);
                    flyingRightTextures.Add(birdFlyRight3);

                    // dimensions and Width/Height come from the left-facing first frame, but
                    // previousTexture is the right-facing first frame.
                    dimensions = new Vector2(birdFlyLeft1.Width, birdFlyLeft1.Height);
                    previousTexture = birdFlyRight1;

                    CurrentMovementState = MovementState.Flying;
                    PreviousMovementState = MovementState.Flying;

                    // Flyers set both a patrol distance (2500) and a flightPatrolDistance (200).
                    // movementSpeed here has a Y component (50), unlike every walking type. Speed
                    // copies it; Vector2 is a struct, so later changes to one do not change the
                    // other.
                    patrolDistance = 2500.0f;
                    flightPatrolDistance = 200.0f;
                    movementSpeed = new Vector2(200.0f, 50.0f);
                    Speed = movementSpeed;
                    // CurrentDirection (1, 1) replaces the facing picked from randomNumber
                    // earlier. capturedDirectionLeft keeps the value chosen there.
                    CurrentDirection = new Vector2(1.0f, 1.0f);
                    deathParticleType = Particle.ParticleType.BirdKilled;
                    // Birds use the Bird class. The police helicopter below uses it as well.
                    currentEnemyClass = EnemyClass.Bird;

                    Width = birdFlyLeft1.Width;
                    Height = birdFlyLeft1.Height;
                    break;

                // RedBird matches BlueBird's stats except speed: 250 on X and 75 on Y, against 200
                // and 50.
                case EnemyType.RedBird:
                    Health = 10;
                    initialHealth = Health;
                    points = 25;
                    MaxFlyingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 2.0f;
                    dazeAmount = 3.0f;
                    Weight = 0.0f;

                    // Three flying frames per direction from the Bird2 assets, suffixes 0 to 2.
                    Texture2D redBirdFlyLeft1 = contentManager.Load<Texture2D>("Enemies\\Bird2WingsLeft0");
                    Texture2D redBirdFlyLeft2 = contentManager.Load<Texture2D>("Enemies\\Bird2WingsLeft1");
                    Texture2D redBirdFlyLeft3 = contentManager.Load<Texture2D>("Enemies\\Bird2WingsLeft2");

                    flyingLeftTextures.Add(redBirdFlyLeft1);
                    flyingLeftTextures.Add(redBirdFlyLeft2);
                    flyingLeftTextures.Add(redBirdFlyLeft3);

                    Texture2D redBirdFlyRight1 = contentManager.Load<Texture2D>("Enemies\\Bird2WingsRight0");
                    Texture2D redBirdFlyRight2 = contentManager.Load<Texture2D>("Enemies\\Bird2WingsRight1");
                    Texture2D redBirdFlyRight3 = contentManager.Load<Texture2D>("Enemies\\Bird2WingsRight2");

                    flyingRightTextures.Add(redBirdFlyRight1);
                    flyingRightTextures.Add(redBirdFlyRight2);
                    flyingRightTextures.Add(redBirdFlyRight3);

                    // As with BlueBird, size comes from the first left frame and previousTexture
                    // from the first right frame.
                    dimensions = new Vector2(redBirdFlyLeft1.Width, redBirdFlyLeft1.Height);
                    previousTexture = redBirdFlyRight1;

                    CurrentMovementState = MovementState.Flying;
                    PreviousMovementState = MovementState.Flying;

                    patrolDistance = 2500.0f;
                    flightPatrolDistance = 200.0f;
                    // These are RedBird's faster speeds, which Speed copies just as for BlueBird.
                    movementSpeed = new Vector2(250.0f, 75.0f);
                    Speed = movementSpeed;
                    CurrentDirection = new Vector2(1.0f, 1.0f);
                    deathParticleType = Particle.ParticleType.BirdKilled;
                    currentEnemyClass = EnemyClass.Bird;

                    Width = redBirdFlyLeft1.Width;
                    Height = redBirdFlyLeft1.Height;
                    break;

                // Bat1 shares the birds' health, respawn, daze and weight but is worth 15 points.
                // It sets its own flyingFrameTime of 0.3.
                case EnemyType.Bat1:
                    Health = 10;
                    initialHealth = Health;
                    points = 15;
                    MaxFlyingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 2.0f;
                    dazeAmount = 3.0f;
                    Weight = 0.0f;
                    flyingFrameTime = 0.3f;

                    // The bat has two flying frames per direction, wings up then wings down. The
                    // up frame is index 0 and the down frame is index 1 in both lists.
                    Texture2D batFlyRightUp = contentManager.Load<Texture2D>("Enemies\\Bat1WingsUpRight");
                    Texture2D batFlyRightDown = contentManager.Load<Texture2D>("Enemies\\Bat1WingsDownRight");

                    Texture2D batFlyLeftUp = contentManager.Load<Texture2D>("Enemies\\Bat1WingsUpLeft");
                    Texture2D batFlyLeftDown = contentManager.Load<Texture2D>("Enemies\\Bat1WingsDownLeft");

                    flyingRightTextures.Add(batFlyRightUp);
                    flyingRightTextures.Add(batFlyRightDown);

                    flyingLeftTextures.Add(batFlyLeftUp);
                    flyingLeftTextures.Add(batFlyLeftDown);

                    // Both size and previousTexture come from the right-facing wings-up frame.
                    dimensions = new Vector2(batFlyRightUp.Width, batFlyRightUp.Height);
                    previousTexture = batFlyRightUp;

                    CurrentMovementState = MovementState.Flying;
                    PreviousMovementState = MovementState.Flying;

                    // The patrol distances and speed (200, 50) are the same values BlueBird uses.
                    patrolDistance = 2500.0f;
                    flightPatrolDistance = 200.0f;
                    movementSpeed = new Vector2(200.0f, 50.0f);
                    Speed = movementSpeed;
                    CurrentDirection = new Vector2(1.0f, 1.0f);

                    deathParticleType = Particle.ParticleType.BirdKilled;
                    currentEnemyClass = EnemyClass.Bird;

                    Width = batFlyRightUp.Width;
                    Height = batFlyRightUp.Height;
                    break;




                // Cheerleader1 is a Helpless walker with 35 health worth 150 points. It respawns
                // after 4 seconds, stays dazed 4.0 and has the longest walking patrol in this file
                // (800) at speed 50.
                case EnemyType.Cheerleader1:
                    Health = 35;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 800.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;

                    // Six walking frames per direction (suffixes 0 to 5) and four dazed frames per
                    // direction (suffixes 0 to 3) are loaded.
                    Texture2D cheerleaderWalkRight = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingRight0");
                    Texture2D cheerleaderWalkRight2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingRight1");
                    Texture2D cheerleaderWalkRight3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingRight2");
                    Texture2D cheerleaderWalkRight4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingRight3");
                    Texture2D cheerleaderWalkRight5 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingRight4");
                    Texture2D cheerleaderWalkRight6 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingRight5");

                    Texture2D cheerleaderWalkLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingLeft0");
                    Texture2D cheerleaderWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingLeft1");
                    Texture2D cheerleaderWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingLeft2");
                    Texture2D cheerleaderWalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingLeft3");
                    Texture2D cheerleaderWalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingLeft4");
                    Texture2D cheerleaderWalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1WalkingLeft5");

                    Texture2D cheerleaderDazedLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedLeft0");
                    Texture2D cheerleaderDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedLeft1");
                    Texture2D cheerleaderDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedLeft2");
                    Texture2D cheerleaderDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedLeft3");

                    Texture2D cheerleaderDazedRight = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedRight0");
                    Texture2D cheerleaderDazedRight2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedRight1");
                    Texture2D cheerleaderDazedRight3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedRight2");
                    Texture2D cheerleaderDazedRight4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DazedRight3");

                    // Cheerleaders have a single ducking frame. duckingTextures has no left/right
                    // pair, so this one frame is used for either facing.
                    Texture2D cheerleaderDuckingLeft1 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1DuckLeft");

                    duckingTextures.Add(cheerleaderDuckingLeft1);

                    dazedLeftTextures.Add(cheerleaderDazedLeft);
                    dazedLeftTextures.Add(cheerleaderDazedLeft2);
                    dazedLeftTextures.Add(cheerleaderDazedLeft3);
                    dazedLeftTextures.Add(cheerleaderDazedLeft4);

                    dazedRightTextures.Add(cheerleaderDazedRight);
                    dazedRightTextures.Add(cheerleaderDazedRight2);
                    dazedRightTextures.Add(cheerleaderDazedRight3);
                    dazedRightTextures.Add(cheerleaderDazedRight4);

                    // Falling is one frame per direction, asset suffix 0.
                    Texture2D cheerleaderFallingRight = contentManager.Load<Texture2D>("Enemies\\Cheerleader1FallingRight0");
                    Texture2D cheerleaderFallingLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader1FallingLeft0");

                    fallingRightTextures.Add(cheerleaderFallingRight);
                    fallingLeftTextures.Add(cheerleaderFallingLeft);

                    walkingLeftTextures.Add(cheerleaderWalkLeft);
                    walkingLeftTextures.Add(cheerleaderWalkLeft2);
                    walkingLeftTextures.Add(cheerleaderWalkLeft3);
                    walkingLeftTextures.Add(cheerleaderWalkLeft4);
                    walkingLeftTextures.Add(cheerleaderWalkLeft5);
                    walkingLeftTextures.Add(cheerleaderWalkLeft6);

                    walkingRightTextures.Add(cheerleaderWalkRight);
                    walkingRightTextures.Add(cheerleaderWalkRight2);
                    walkingRightTextures.Add(cheerleaderWalkRight3);
                    walkingRightTextures.Add(cheerleaderWalkRight4);
                    walkingRightTextures.Add(cheerleaderWalkRight5);
                    walkingRightTextures.Add(cheerleaderWalkRight6);

                    // Both in-beam frames are left-facing assets (suffixes 0 and 1), added in
                    // order. This differs from the town people, whose two in-beam entries are a
                    // left and a right asset.
                    Texture2D cheerleaderInBeamLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader1BeamLeft0");
                    Texture2D cheerleaderInBeamLeft2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader1BeamLeft1");

                    inBeamTextures.Add(cheerleaderInBeamLeft);
                    inBeamTextures.Add(cheerleaderInBeamLeft2);

                    // The size reference is the second right-walking frame (suffix 1).
                    dimensions = new Vector2(cheerleaderWalkRight2.Width, cheerleaderWalkRight2.Height);
                    previousTexture = cheerleaderWalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = cheerleaderWalkRight2.Width;
                    Height = cheerleaderWalkRight2.Height;
                    break;





                // Cheerleader2 copies Cheerleader1's numbers exactly: 35 health, 150 points, 4
                // second respawn, 4.0 daze, 800 patrol at speed 50, EnableTime 30.
                case EnemyType.Cheerleader2:
                    Health = 35;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 800.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;

                    // The same layout as Cheerleader1 is used with Cheerleader2 assets. Here the
                    // dazed-right frames are loaded after the ducking frame rather than before it,
                    // which does not affect list order.
                    Texture2D cheerleader2WalkRight = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingRight0");
                    Texture2D cheerleader2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingRight1");
                    Texture2D cheerleader2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingRight2");
                    Texture2D cheerleader2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingRight3");
                    Texture2D cheerleader2WalkRight5 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingRight4");
                    Texture2D cheerleader2WalkRight6 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingRight5");

                    Texture2D cheerleader2WalkLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingLeft0");
                    Texture2D cheerleader2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingLeft1");
                    Texture2D cheerleader2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingLeft2");
                    Texture2D cheerleader2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingLeft3");
                    Texture2D cheerleader2WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingLeft4");
                    Texture2D cheerleader2WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2WalkingLeft5");

                    Texture2D cheerleader2DazedLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedLeft0");
                    Texture2D cheerleader2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedLeft1");
                    Texture2D cheerleader2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedLeft2");
                    Texture2D cheerleader2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedLeft3");


                    Texture2D cheerleader2DuckLeft1 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DuckLeft");

                    duckingTextures.Add(cheerleader2DuckLeft1);

                    dazedLeftTextures.Add(cheerleader2DazedLeft);
                    dazedLeftTextures.Add(cheerleader2DazedLeft2);
                    dazedLeftTextures.Add(cheerleader2DazedLeft3);
                    dazedLeftTextures.Add(cheerleader2DazedLeft4);

                    Texture2D cheerleader2DazedRight = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedRight0");
                    Texture2D cheerleader2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedRight1");
                    Texture2D cheerleader2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedRight2");
                    Texture2D cheerleader2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2DazedRight3");

                    dazedRightTextures.Add(cheerleader2DazedRight);
                    dazedRightTextures.Add(cheerleader2DazedRight2);
                    dazedRightTextures.Add(cheerleader2DazedRight3);
                    dazedRightTextures.Add(cheerleader2DazedRight4);

                    Texture2D cheerleader2FallingRight = contentManager.Load<Texture2D>("Enemies\\Cheerleader2FallingRight0");
                    Texture2D cheerleader2FallingLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader2FallingLeft0");

                    fallingRightTextures.Add(cheerleader2FallingRight);
                    fallingLeftTextures.Add(cheerleader2FallingLeft);

                    walkingLeftTextures.Add(cheerleader2WalkLeft);
                    walkingLeftTextures.Add(cheerleader2WalkLeft2);
                    walkingLeftTextures.Add(cheerleader2WalkLeft3);
                    walkingLeftTextures.Add(cheerleader2WalkLeft4);
                    walkingLeftTextures.Add(cheerleader2WalkLeft5);
                    walkingLeftTextures.Add(cheerleader2WalkLeft6);

                    walkingRightTextures.Add(cheerleader2WalkRight);
                    walkingRightTextures.Add(cheerleader2WalkRight2);
                    walkingRightTextures.Add(cheerleader2WalkRight3);
                    walkingRightTextures.Add(cheerleader2WalkRight4);
                    walkingRightTextures.Add(cheerleader2WalkRight5);
                    walkingRightTextures.Add(cheerleader2WalkRight6);

                    // There are two in-beam frames, both left-facing assets with suffixes 0 and 1.
                    Texture2D cheerleader2InBeamLeft = contentManager.Load<Texture2D>("Enemies\\Cheerleader2BeamLeft0");
                    Texture2D cheerleader2InBeamLeft2 = contentManager.Load<Texture2D>("Enemies\\Cheerleader2BeamLeft1");

                    inBeamTextures.Add(cheerleader2InBeamLeft);
                    inBeamTextures.Add(cheerleader2InBeamLeft2);

                    // The second right-walking frame is the size reference.
                    dimensions = new Vector2(cheerleader2WalkRight2.Width, cheerleader2WalkRight2.Height);
                    previousTexture = cheerleader2WalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = cheerleader2WalkRight2.Width;
                    Height = cheerleader2WalkRight2.Height;
                    break;



                // PickupTruck is a Vehicle with 125 health worth 150 points. It never respawns and
                // has no dazed, falling or in-beam frames. It also sets a shot cooldown of 2.0,
                // copying it into shotCooldown so it starts with a full cooldown.
                case EnemyType.PickupTruck:
                    Health = 125;

                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 800.0f;
                    // movementSpeed (50) and Speed (250) are separate fields with different values
                    // here. Only movementSpeed is copied into initialMovementSpeed after the
                    // switch.
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    Speed = new Vector2(250.0f, 0.0f);
                    WalkingTimer = 1.0f;

                    shotCooldownInitialAmount = 2.0f;
                    shotCooldown = shotCooldownInitialAmount;

                    // initialEachShotTime 1.0 is the slowest shot spacing in this file. The
                    // shooting time and patrol time keep the baseline 2.0 and 3.0.
                    initialEachShotTime = 1.0f;
                    allowRespawn = false;

                    // Three frames per direction, suffixes 0 to 2, go into the walking lists. The
                    // truck has no shooting frames.
                    Texture2D pickupTruckWalkRight = contentManager.Load<Texture2D>("Enemies\\PickupTruckRight0");
                    Texture2D pickupTruckWalkRight2 = contentManager.Load<Texture2D>("Enemies\\PickupTruckRight1");
                    Texture2D pickupTruckWalkRight3 = contentManager.Load<Texture2D>("Enemies\\PickupTruckRight2");

                    Texture2D pickupTruckWalkLeft = contentManager.Load<Texture2D>("Enemies\\PickupTruckLeft0");
                    Texture2D pickupTruckWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\PickupTruckLeft1");
                    Texture2D pickupTruckWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\PickupTruckLeft2");

                    walkingLeftTextures.Add(pickupTruckWalkLeft);
                    walkingLeftTextures.Add(pickupTruckWalkLeft2);
                    walkingLeftTextures.Add(pickupTruckWalkLeft3);

                    walkingRightTextures.Add(pickupTruckWalkRight);
                    walkingRightTextures.Add(pickupTruckWalkRight2);
                    walkingRightTextures.Add(pickupTruckWalkRight3);

                    // The size reference is the middle right-facing frame (suffix 1).
                    dimensions = new Vector2(pickupTruckWalkRight2.Width, pickupTruckWalkRight2.Height);
                    previousTexture = pickupTruckWalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // The truck shares the UFOExplossion particle type with Tank1, Turrent1 and
                    // PoliceHelicopter.
                    deathParticleType = Particle.ParticleType.UFOExplossion;

                    // Projectile.
                    Shot pickupTruckShot1 = new Shot(1, contentManager);
                    // The truck carries twenty shots of kind 1, the same kind the farmers use.
                    Shot pickupTruckShot2 = new Shot(1, contentManager);
                    Shot pickupTruckShot3 = new Shot(1, contentManager);
                    Shot pickupTruckShot4 = new Shot(1, contentManager);
                    Shot pickupTruckShot5 = new Shot(1, contentManager);
                    Shot pickupTruckShot6 = new Shot(1, contentManager);
                    Shot pickupTruckShot7 = new Shot(1, contentManager);
                    Shot pickupTruckShot8 = new Shot(1, contentManager);
                    Shot pickupTruckShot9 = new Shot(1, contentManager);
                    Shot pickupTruckShot10 = new Shot(1, contentManager);
                    Shot pickupTruckShot11 = new Shot(1, contentManager);
                    Shot pickupTruckShot12 = new Shot(1, contentManager);
                    Shot pickupTruckShot13 = new Shot(1, contentManager);
                    Shot pickupTruckShot14 = new Shot(1, contentManager);
                    Shot pickupTruckShot15 = new Shot(1, contentManager);
                    Shot pickupTruckShot16 = new Shot(1, contentManager);
                    Shot pickupTruckShot17 = new Shot(1, contentManager);
                    Shot pickupTruckShot18 = new Shot(1, contentManager);
                    Shot pickupTruckShot19 = new Shot(1, contentManager);
                    Shot pickupTruckShot20 = new Shot(1, contentManager);


                    // All twenty shots are added in creation order.
                    CurrentShots.Add(pickupTruckShot1);
                    CurrentShots.Add(pickupTruckShot2);
                    CurrentShots.Add(pickupTruckShot3);
                    CurrentShots.Add(pickupTruckShot4);
                    CurrentShots.Add(pickupTruckShot5);
                    CurrentShots.Add(pickupTruckShot6);
                    CurrentShots.Add(pickupTruckShot7);
                    CurrentShots.Add(pickupTruckShot8);
                    CurrentShots.Add(pickupTruckShot9);
                    CurrentShots.Add(pickupTruckShot10);
                    CurrentShots.Add(pickupTruckShot11);
                    CurrentShots.Add(pickupTruckShot12);
                    CurrentShots.Add(pickupTruckShot13);
                    CurrentShots.Add(pickupTruckShot14);
                    CurrentShots.Add(pickupTruckShot15);
                    CurrentShots.Add(pickupTruckShot16);
                    CurrentShots.Add(pickupTruckShot17);
                    CurrentShots.Add(pickupTruckShot18);
                    CurrentShots.Add(pickupTruckShot19);
                    CurrentShots.Add(pickupTruckShot20);

                    // The Vehicle class is shared only with Tank1. The truck is not listed in the
                    // gib switch, so its Gibs list stays empty.
                    currentEnemyClass = EnemyClass.Vehicle;

                    Width = pickupTruckWalkRight2.Width;
                    Height = pickupTruckWalkRight2.Height;
                    break;


                // ArmySoldier1 has 60 health worth 200 points and respawns after 14 seconds, the
                // longest respawn among the soldier-class walkers here. Its timings are shooting
                // 0.8, patrol 2.0 and 0.35 between shots.
                case EnemyType.ArmySoldier1:
                    Health = 60;

                    initialHealth = Health;
                    points = 200;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 14.0f;
                    dazeAmount = 2.0f;
                    initialShootingTime = 0.8f;
                    initialPatrolTime = 2.0f;
                    Weight = 0.25f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    initialEachShotTime = 0.35f;

                    // One shooting frame per direction, six walking frames (suffixes 0 to 5) and
                    // four dazed frames per direction are loaded.
                    Texture2D armySoldierShootRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1ShootingRight");
                    Texture2D armySoldierShootLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1ShootingLeft");

                    Texture2D armySoldierWalkLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingLeft0");
                    Texture2D armySoldierWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingLeft1");
                    Texture2D armySoldierWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingLeft2");
                    Texture2D armySoldierWalkLeft4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingLeft3");
                    Texture2D armySoldierWalkLeft5 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingLeft4");
                    Texture2D armySoldierWalkLeft6 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingLeft5");

                    Texture2D armySoldierWalkRight0 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingRight0");
                    Texture2D armySoldierWalkRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingRight1");
                    Texture2D armySoldierWalkRight2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingRight2");
                    Texture2D armySoldierWalkRight3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingRight3");
                    Texture2D armySoldierWalkRight4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingRight4");
                    Texture2D armySoldierWalkRight5 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1WalkingRight5");

                    Texture2D armySoldierDazedLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedLeft0");
                    Texture2D armySoldierDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedLeft1");
                    Texture2D armySoldierDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedLeft2");
                    Texture2D armySoldierDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedLeft3");

                    dazedLeftTextures.Add(armySoldierDazedLeft);
                    dazedLeftTextures.Add(armySoldierDazedLeft2);
                    dazedLeftTextures.Add(armySoldierDazedLeft3);
                    dazedLeftTextures.Add(armySoldierDazedLeft4);

                    Texture2D armySoldierDazedRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedRight0");
                    Texture2D armySoldierDazedRight2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedRight1");
                    Texture2D armySoldierDazedRight3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedRight2");
                    Texture2D armySoldierDazedRight4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1DazedRight3");

                    dazedRightTextures.Add(armySoldierDazedRight);
                    dazedRightTextures.Add(armySoldierDazedRight2);
                    dazedRightTextures.Add(armySoldierDazedRight3);
                    dazedRightTextures.Add(armySoldierDazedRight4);

                    Texture2D armySoldierFallingRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1FallingRight");
                    Texture2D armySoldierFallingLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier1FallingLeft");
                    fallingRightTextures.Add(armySoldierFallingRight);
                    fallingLeftTextures.Add(armySoldierFallingLeft);

                    walkingLeftTextures.Add(armySoldierWalkLeft);
                    walkingLeftTextures.Add(armySoldierWalkLeft2);
                    walkingLeftTextures.Add(armySoldierWalkLeft3);
                    walkingLeftTextures.Add(armySoldierWalkLeft4);
                    walkingLeftTextures.Add(armySoldierWalkLeft5);
                    walkingLeftTextures.Add(armySoldierWalkLeft6);

                    walkingRightTextures.Add(armySoldierWalkRight0);
                    walkingRightTextures.Add(armySoldierWalkRight);
                    walkingRightTextures.Add(armySoldierWalkRight2);
                    walkingRightTextures.Add(armySoldierWalkRight3);
                    walkingRightTextures.Add(armySoldierWalkRight4);
                    walkingRightTextures.Add(armySoldierWalkRight5);

                    shootingLeftTextures.Add(armySoldierShootLeft);
                    shootingRightTextures.Add(armySoldierShootRight);

                    // The size reference is the right-facing shooting frame.
                    dimensions = new Vector2(armySoldierShootRight.Width, armySoldierShootRight.Height);
                    previousTexture = armySoldierShootRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;


                    // Projectile.
                    Shot army1Shot1 = new Shot(9, contentManager);
                    // ArmySoldier1 carries ten shots built with kind 9, shared with ArmySoldier2.
                    Shot army1Shot2 = new Shot(9, contentManager);
                    Shot army1Shot3 = new Shot(9, contentManager);
                    Shot army1Shot4 = new Shot(9, contentManager);
                    Shot army1Shot5 = new Shot(9, contentManager);
                    Shot army1Shot6 = new Shot(9, contentManager);
                    Shot army1Shot7 = new Shot(9, contentManager);
                    Shot army1Shot8 = new Shot(9, contentManager);
                    Shot army1Shot9 = new Shot(9, contentManager);
                    Shot army1Shot10 = new Shot(9, contentManager);

                    CurrentShots.Add(army1Shot1);
                    CurrentShots.Add(army1Shot2);
                    CurrentShots.Add(army1Shot3);
                    CurrentShots.Add(army1Shot4);
                    CurrentShots.Add(army1Shot5);
                    CurrentShots.Add(army1Shot6);
                    CurrentShots.Add(army1Shot7);
                    CurrentShots.Add(army1Shot8);
                    CurrentShots.Add(army1Shot9);
                    CurrentShots.Add(army1Shot10);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = armySoldierShootRight.Width;
                    Height = armySoldierShootRight.Height;
                    break;

                // Policeman1 has 60 health worth 150 points and a 12 second respawn. Its timings
                // are shooting 0.75, patrol 2.0 and 0.35 between shots.
                case EnemyType.Policeman1:
                    Health = 60;

                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 12.0f;
                    dazeAmount = 2.0f;
                    initialShootingTime = 0.75f;
                    initialPatrolTime = 2.0f;
                    Weight = 0.25f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    initialEachShotTime = 0.35f;

                    // The frame layout matches the army soldiers: one shooting frame, six walking
                    // frames and four dazed frames per direction, then one falling frame each.
                    Texture2D policeMan1ShootRight = contentManager.Load<Texture2D>("Enemies\\Policeman1ShootingRight");
                    Texture2D policeMan1ShootLeft = contentManager.Load<Texture2D>("Enemies\\Policeman1ShootingLeft");

                    Texture2D policeMan1WalkLeft = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingLeft0");
                    Texture2D policeMan1WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingLeft1");
                    Texture2D policeMan1WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingLeft2");
                    Texture2D policeMan1WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingLeft3");
                    Texture2D policeMan1WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingLeft4");
                    Texture2D policeMan1WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingLeft5");

                    Texture2D policeMan1WalkRight0 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingRight0");
                    Texture2D policeMan1WalkRight = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingRight1");
                    Texture2D policeMan1WalkRight2 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingRight2");
                    Texture2D policeMan1WalkRight3 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingRight3");
                    Texture2D policeMan1WalkRight4 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingRight4");
                    Texture2D policeMan1WalkRight5 = contentManager.Load<Texture2D>("Enemies\\Policeman1WalkingRight5");

                    Texture2D policeMan1DazedLeft0 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedLeft0");
                    Texture2D policeMan1DazedLeft1 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedLeft1");
                    Texture2D policeMan1DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedLeft2");
                    Texture2D policeMan1DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedLeft3");

                    dazedLeftTextures.Add(policeMan1DazedLeft0);
                    dazedLeftTextures.Add(policeMan1DazedLeft1);
                    dazedLeftTextures.Add(policeMan1DazedLeft2);
                    dazedLeftTextures.Add(policeMan1DazedLeft3);

                    Texture2D policeMan1DazedRight0 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedRight0");
                    Texture2D policeMan1DazedRight1 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedRight1");
                    Texture2D policeMan1DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedRight2");
                    Texture2D policeMan1DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Policeman1DazedRight3");

                    dazedRightTextures.Add(policeMan1DazedRight0);
                    dazedRightTextures.Add(policeMan1DazedRight1);
                    dazedRightTextures.Add(policeMan1DazedRight2);
                    dazedRightTextures.Add(policeMan1DazedRight3);

                    walkingLeftTextures.Add(policeMan1WalkLeft);
                    walkingLeftTextures.Add(policeMan1WalkLeft2);
                    walkingLeftTextures.Add(policeMan1WalkLeft3);
                    walkingLeftTextures.Add(policeMan1WalkLeft4);
                    walkingLeftTextures.Add(policeMan1WalkLeft5);
                    walkingLeftTextures.Add(policeMan1WalkLeft6);

                    walkingRightTextures.Add(policeMan1WalkRight0);
                    walkingRightTextures.Add(policeMan1WalkRight);
                    walkingRightTextures.Add(policeMan1WalkRight2);
                    walkingRightTextures.Add(policeMan1WalkRight3);
                    walkingRightTextures.Add(policeMan1WalkRight4);
                    walkingRightTextures.Add(policeMan1WalkRight5);

                    shootingLeftTextures.Add(policeMan1ShootLeft);
                    shootingRightTextures.Add(policeMan1ShootRight);

                    Texture2D policeMan1FallingRight = contentManager.Load<Texture2D>("Enemies\\Policeman1FallingRight");
                    Texture2D policeMan1FallingLeft = contentManager.Load<Texture2D>("Enemies\\Policeman1FallingLeft");
                    fallingRightTextures.Add(policeMan1FallingRight);
                    fallingLeftTextures.Add(policeMan1FallingLeft);

                    // The size reference is the right-facing shooting frame.
                    dimensions = new Vector2(policeMan1ShootRight.Width, policeMan1ShootRight.Height);
                    previousTexture = policeMan1ShootRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;


                    // Projectile.
                    Shot policeMan1Shot1 = new Shot(8, contentManager);
                    // Policeman1 carries ten shots built with kind 8. Policeman2 uses the same
                    // kind but carries twenty.
                    Shot policeMan1Shot2 = new Shot(8, contentManager);
                    Shot policeMan1Shot3 = new Shot(8, contentManager);
                    Shot policeMan1Shot4 = new Shot(8, contentManager);
                    Shot policeMan1Shot5 = new Shot(8, contentManager);
                    Shot policeMan1Shot6 = new Shot(8, contentManager);
                    Shot policeMan1Shot7 = new Shot(8, contentManager);
                    Shot policeMan1Shot8 = new Shot(8, contentManager);
                    Shot policeMan1Shot9 = new Shot(8, contentManager);
                    Shot policeMan1Shot10 = new Shot(8, contentManager);

                    CurrentShots.Add(policeMan1Shot1);
                    CurrentShots.Add(policeMan1Shot2);
                    CurrentShots.Add(policeMan1Shot3);
                    CurrentShots.Add(policeMan1Shot4);
                    CurrentShots.Add(policeMan1Shot5);
                    CurrentShots.Add(policeMan1Shot6);
                    CurrentShots.Add(policeMan1Shot7);
                    CurrentShots.Add(policeMan1Shot8);
                    CurrentShots.Add(policeMan1Shot9);
                    CurrentShots.Add(policeMan1Shot10);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = policeMan1ShootRight.Width;
                    Height = policeMan1ShootRight.Height;
                    break;



                // Policeman2 has 65 health worth 200 points, a 13 second respawn and a short 0.45
                // shooting time. This case sets neither EnableTime nor initialEachShotTime, so
                // they keep the baseline 0 and 0.95.
                case EnemyType.Policeman2:
                    Health = 65;

                    initialHealth = Health;
                    points = 200;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 13.0f;
                    dazeAmount = 2.0f;
                    initialShootingTime = 0.45f;
                    initialPatrolTime = 2.0f;
                    Weight = 0.25f;
                    patrolDistance = 200.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);

                    // Policeman2 uses the same layout as Policeman1 with Policeman2 assets.
                    Texture2D policeMan2ShootRight = contentManager.Load<Texture2D>("Enemies\\Policeman2ShootingRight");
                    Texture2D policeMan2ShootLeft = contentManager.Load<Texture2D>("Enemies\\Policeman2ShootingLeft");

                    Texture2D policeMan2WalkLeft = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingLeft0");
                    Texture2D policeMan2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingLeft1");
                    Texture2D policeMan2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingLeft2");
                    Texture2D policeMan2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingLeft3");
                    Texture2D policeMan2WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingLeft4");
                    Texture2D policeMan2WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingLeft5");

                    Texture2D policeMan2WalkRight0 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingRight0");
                    Texture2D policeMan2WalkRight = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingRight1");
                    Texture2D policeMan2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingRight2");
                    Texture2D policeMan2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingRight3");
                    Texture2D policeMan2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingRight4");
                    Texture2D policeMan2WalkRight5 = contentManager.Load<Texture2D>("Enemies\\Policeman2WalkingRight5");

                    Texture2D policeMan2DazedLeft0 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedLeft0");
                    Texture2D policeMan2DazedLeft1 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedLeft1");
                    Texture2D policeMan2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedLeft2");
                    Texture2D policeMan2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedLeft3");

                    dazedLeftTextures.Add(policeMan2DazedLeft0);
                    dazedLeftTextures.Add(policeMan2DazedLeft1);
                    dazedLeftTextures.Add(policeMan2DazedLeft2);
                    dazedLeftTextures.Add(policeMan2DazedLeft3);

                    Texture2D policeMan2DazedRight0 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedRight0");
                    Texture2D policeMan2DazedRight1 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedRight1");
                    Texture2D policeMan2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedRight2");
                    Texture2D policeMan2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Policeman2DazedRight3");

                    dazedRightTextures.Add(policeMan2DazedRight0);
                    dazedRightTextures.Add(policeMan2DazedRight1);
                    dazedRightTextures.Add(policeMan2DazedRight2);
                    dazedRightTextures.Add(policeMan2DazedRight3);

                    walkingLeftTextures.Add(policeMan2WalkLeft);
                    walkingLeftTextures.Add(policeMan2WalkLeft2);
                    walkingLeftTextures.Add(policeMan2WalkLeft3);
                    walkingLeftTextures.Add(policeMan2WalkLeft4);
                    walkingLeftTextures.Add(policeMan2WalkLeft5);
                    walkingLeftTextures.Add(policeMan2WalkLeft6);

                    walkingRightTextures.Add(policeMan2WalkRight0);
                    walkingRightTextures.Add(policeMan2WalkRight);
                    walkingRightTextures.Add(policeMan2WalkRight2);
                    walkingRightTextures.Add(policeMan2WalkRight3);
                    walkingRightTextures.Add(policeMan2WalkRight4);
                    walkingRightTextures.Add(policeMan2WalkRight5);

                    shootingLeftTextures.Add(policeMan2ShootLeft);
                    shootingRightTextures.Add(policeMan2ShootRight);

                    Texture2D policeMan2FallingRight = contentManager.Load<Texture2D>("Enemies\\Policeman2FallingRight");
                    Texture2D policeMan2FallingLeft = contentManager.Load<Texture2D>("Enemies\\Policeman2FallingLeft");
                    fallingRightTextures.Add(policeMan2FallingRight);
                    fallingLeftTextures.Add(policeMan2FallingLeft);

                    // The right-facing shooting frame is the size reference.
                    dimensions = new Vector2(policeMan2ShootRight.Width, policeMan2ShootRight.Height);
                    previousTexture = policeMan2ShootRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    // Projectile.
                    Shot policeMan2Shot1 = new Shot(8, contentManager);
                    // Twenty shots of kind 8 are created in two groups of ten and added in the
                    // same order.
                    Shot policeMan2Shot2 = new Shot(8, contentManager);
                    Shot policeMan2Shot3 = new Shot(8, contentManager);
                    Shot policeMan2Shot4 = new Shot(8, contentManager);
                    Shot policeMan2Shot5 = new Shot(8, contentManager);
                    Shot policeMan2Shot6 = new Shot(8, contentManager);
                    Shot policeMan2Shot7 = new Shot(8, contentManager);
                    Shot policeMan2Shot8 = new Shot(8, contentManager);
                    Shot policeMan2Shot9 = new Shot(8, contentManager);
                    Shot policeMan2Shot10 = new Shot(8, contentManager);

                    Shot policeMan2Shot11 = new Shot(8, contentManager);
                    Shot policeMan2Shot12 = new Shot(8, contentManager);
                    Shot policeMan2Shot13 = new Shot(8, contentManager);
                    Shot policeMan2Shot14 = new Shot(8, contentManager);
                    Shot policeMan2Shot15 = new Shot(8, contentManager);
                    Shot policeMan2Shot16 = new Shot(8, contentManager);
                    Shot policeMan2Shot17 = new Shot(8, contentManager);
                    Shot policeMan2Shot18 = new Shot(8, contentManager);
                    Shot policeMan2Shot19 = new Shot(8, contentManager);
                    Shot policeMan2Shot20 = new Shot(8, contentManager);

                    CurrentShots.Add(policeMan2Shot1);
                    CurrentShots.Add(policeMan2Shot2);
                    CurrentShots.Add(policeMan2Shot3);
                    CurrentShots.Add(policeMan2Shot4);
                    CurrentShots.Add(policeMan2Shot5);
                    CurrentShots.Add(policeMan2Shot6);
                    CurrentShots.Add(policeMan2Shot7);
                    CurrentShots.Add(policeMan2Shot8);
                    CurrentShots.Add(policeMan2Shot9);
                    CurrentShots.Add(policeMan2Shot10);

                    CurrentShots.Add(policeMan2Shot11);
                    CurrentShots.Add(policeMan2Shot12);
                    CurrentShots.Add(policeMan2Shot13);
                    CurrentShots.Add(policeMan2Shot14);
                    CurrentShots.Add(policeMan2Shot15);
                    CurrentShots.Add(policeMan2Shot16);
                    CurrentShots.Add(policeMan2Shot17);
                    CurrentShots.Add(policeMan2Shot18);
                    CurrentShots.Add(policeMan2Shot19);
                    CurrentShots.Add(policeMan2Shot20);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = policeMan2ShootRight.Width;
                    Height = policeMan2ShootRight.Height;
                    break;

                // ArmySoldier2 is the strongest soldier walker: 70 health, 300 points, 13 second
                // respawn. It has a short patrol of 125 and fires with 0.65 shooting time and 0.25
                // between shots.
                case EnemyType.ArmySoldier2:
                    Health = 70;

                    initialHealth = Health;
                    points = 300;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 13.0f;
                    dazeAmount = 2.0f;
                    initialShootingTime = 0.65f;
                    initialPatrolTime = 2.0f;
                    Weight = 0.25f;
                    patrolDistance = 125.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    initialEachShotTime = 0.25f;


                    // Here the shooting frames are added to their lists straight after loading.
                    // The other soldiers add them later, which does not change the lists'
                    // contents.
                    Texture2D armySoldierShootRight2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2ShootingRight");
                    Texture2D armySoldierShootLeft2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2ShootingLeft");

                    shootingLeftTextures.Add(armySoldierShootLeft2);
                    shootingRightTextures.Add(armySoldierShootRight2);

                    // Six walking frames per direction (suffixes 0 to 5) and four dazed frames per
                    // direction are loaded.
                    Texture2D armySoldier2WalkLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingLeft0");
                    Texture2D armySoldier2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingLeft1");
                    Texture2D armySoldier2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingLeft2");
                    Texture2D armySoldier2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingLeft3");
                    Texture2D armySoldier2WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingLeft4");
                    Texture2D armySoldier2WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingLeft5");

                    Texture2D armySoldier2WalkRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingRight0");
                    Texture2D armySoldier2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingRight1");
                    Texture2D armySoldier2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingRight2");
                    Texture2D armySoldier2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingRight3");
                    Texture2D armySoldier2WalkRight5 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingRight4");
                    Texture2D armySoldier2WalkRight6 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2WalkingRight5");

                    Texture2D armySoldier2DazedLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedLeft0");
                    Texture2D armySoldier2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedLeft1");
                    Texture2D armySoldier2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedLeft2");
                    Texture2D armySoldier2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedLeft3");

                    dazedLeftTextures.Add(armySoldier2DazedLeft);
                    dazedLeftTextures.Add(armySoldier2DazedLeft2);
                    dazedLeftTextures.Add(armySoldier2DazedLeft3);
                    dazedLeftTextures.Add(armySoldier2DazedLeft4);

                    Texture2D armySoldier2DazedRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedRight0");
                    Texture2D armySoldier2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedRight1");
                    Texture2D armySoldier2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedRight2");
                    Texture2D armySoldier2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2DazedRight3");

                    dazedRightTextures.Add(armySoldier2DazedRight);
                    dazedRightTextures.Add(armySoldier2DazedRight2);
                    dazedRightTextures.Add(armySoldier2DazedRight3);
                    dazedRightTextures.Add(armySoldier2DazedRight4);

                    Texture2D armySoldier2FallingRight = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2FallingRight");
                    Texture2D armySoldier2FallingLeft = contentManager.Load<Texture2D>("Enemies\\ArmySoldier2FallingLeft");
                    fallingRightTextures.Add(armySoldier2FallingRight);
                    fallingLeftTextures.Add(armySoldier2FallingLeft);

                    walkingLeftTextures.Add(armySoldier2WalkLeft);
                    walkingLeftTextures.Add(armySoldier2WalkLeft2);
                    walkingLeftTextures.Add(armySoldier2WalkLeft3);
                    walkingLeftTextures.Add(armySoldier2WalkLeft4);
                    walkingLeftTextures.Add(armySoldier2WalkLeft5);
                    walkingLeftTextures.Add(armySoldier2WalkLeft6);

                    walkingRightTextures.Add(armySoldier2WalkRight);
                    walkingRightTextures.Add(armySoldier2WalkRight2);
                    walkingRightTextures.Add(armySoldier2WalkRight3);
                    walkingRightTextures.Add(armySoldier2WalkRight4);
                    walkingRightTextures.Add(armySoldier2WalkRight5);
                    walkingRightTextures.Add(armySoldier2WalkRight6);

                    // The right-facing shooting frame is the size reference.
                    dimensions = new Vector2(armySoldierShootRight2.Width, armySoldierShootRight2.Height);
                    previousTexture = armySoldierShootRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;


                    // Projectile.
                    Shot armySoldier2Shot1 = new Shot(9, contentManager);
                    // ArmySoldier2 carries ten shots of kind 9.
                    Shot armySoldier2Shot2 = new Shot(9, contentManager);
                    Shot armySoldier2Shot3 = new Shot(9, contentManager);
                    Shot armySoldier2Shot4 = new Shot(9, contentManager);
                    Shot armySoldier2Shot5 = new Shot(9, contentManager);
                    Shot armySoldier2Shot6 = new Shot(9, contentManager);
                    Shot armySoldier2Shot7 = new Shot(9, contentManager);
                    Shot armySoldier2Shot8 = new Shot(9, contentManager);
                    Shot armySoldier2Shot9 = new Shot(9, contentManager);
                    Shot armySoldier2Shot10 = new Shot(9, contentManager);

                    CurrentShots.Add(armySoldier2Shot1);
                    CurrentShots.Add(armySoldier2Shot2);
                    CurrentShots.Add(armySoldier2Shot3);
                    CurrentShots.Add(armySoldier2Shot4);
                    CurrentShots.Add(armySoldier2Shot5);
                    CurrentShots.Add(armySoldier2Shot6);
                    CurrentShots.Add(armySoldier2Shot7);
                    CurrentShots.Add(armySoldier2Shot8);
                    CurrentShots.Add(armySoldier2Shot9);
                    CurrentShots.Add(armySoldier2Shot10);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = armySoldierShootRight2.Width;
                    Height = armySoldierShootRight2.Height;
                    break;

                // Mascot1 is a Soldier-class enemy with 125 health worth 500 points and a short
                // 50-unit patrol. It never respawns. Its timings are walking 0.25, shooting 0.9,
                // patrol 2.25 and 0.3 between shots.
                case EnemyType.Mascot1:
                    Health = 125;

                    initialHealth = Health;
                    points = 500;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 7.0f;
                    dazeAmount = 3.0f;
                    Weight = 0.25f;
                    patrolDistance = 50.0f;
                      
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    WalkingTimer = 0.25f;

                    allowRespawn = false;
                    

                    initialShootingTime = 0.9f;
                    initialPatrolTime = 2.25f;
                    initialEachShotTime = 0.3f;

                    // Both shooting locals load the same asset name, so ContentManager returns one
                    // cached texture for both directions. The protecting and falling pairs below
                    // work the same way.
                    Texture2D mascotShootRight = contentManager.Load<Texture2D>("Enemies\\Mascot1Shooting");
                    Texture2D mascotShootLeft = contentManager.Load<Texture2D>("Enemies\\Mascot1Shooting");

                    // Six walking frames per direction are loaded. The right-facing locals are
                    // declared together and assigned one by one, which gives the same result as
                    // the single-line form used elsewhere.
                    Texture2D mascotWalkLeft = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingLeft0");
                    Texture2D mascotWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingLeft1");
                    Texture2D mascotWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingLeft2");
                    Texture2D mascotWalkLeft4 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingLeft3");
                    Texture2D mascotWalkLeft5 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingLeft4");
                    Texture2D mascotWalkLeft6 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingLeft5");

                    Texture2D mascotWalkRight, mascotWalkRight2, mascotWalkRight3, mascotWalkRight4, mascotWalkRight5, mascotWalkRight6;
                    mascotWalkRight = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingRight0");
                    mascotWalkRight2 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingRight1");
                    mascotWalkRight3 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingRight2");
                    mascotWalkRight4 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingRight3");
                    mascotWalkRight5 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingRight4");
                    mascotWalkRight6 = contentManager.Load<Texture2D>("Enemies\\Mascot1WalkingRight5");

                    // The mascot has five dazed frames per direction (suffixes 0 to 4), one more
                    // than most types. It is added in suffix order below.
                    Texture2D mascotDazedLeft = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedLeft0");
                    Texture2D mascotDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedLeft1");
                    Texture2D mascotDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedLeft2");
                    Texture2D mascotDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedLeft3");
                    Texture2D mascotDazedLeft5 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedLeft4");

                    Texture2D mascotDazedRight = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedRight0");
                    Texture2D mascotDazedRight2 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedRight1");
                    Texture2D mascotDazedRight3 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedRight2");
                    Texture2D mascotDazedRight4 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedRight3");
                    Texture2D mascotDazedRight5 = contentManager.Load<Texture2D>("Enemies\\Mascot1DazedRight4");

                    // Mascot1 is one of only two types that fill the protecting lists. Bunker is
                    // the other, and there those lists hold its smashed frame.
                    Texture2D mascotProtectingLeft = contentManager.Load<Texture2D>("Enemies\\Mascot1Protecting");
                    Texture2D mascotProtectingRight = contentManager.Load<Texture2D>("Enemies\\Mascot1Protecting");


                    Texture2D mascotFallingRight = contentManager.Load<Texture2D>("Enemies\\Mascot1Falling");
                    Texture2D mascotFallingLeft = contentManager.Load<Texture2D>("Enemies\\Mascot1Falling");
                    fallingRightTextures.Add(mascotFallingRight);
                    fallingLeftTextures.Add(mascotFallingLeft);

                    walkingLeftTextures.Add(mascotWalkLeft);
                    walkingLeftTextures.Add(mascotWalkLeft2);
                    walkingLeftTextures.Add(mascotWalkLeft3);
                    walkingLeftTextures.Add(mascotWalkLeft4);
                    walkingLeftTextures.Add(mascotWalkLeft5);
                    walkingLeftTextures.Add(mascotWalkLeft6);

                    walkingRightTextures.Add(mascotWalkRight);
                    walkingRightTextures.Add(mascotWalkRight2);
                    walkingRightTextures.Add(mascotWalkRight3);
                    walkingRightTextures.Add(mascotWalkRight4);
                    walkingRightTextures.Add(mascotWalkRight5);
                    walkingRightTextures.Add(mascotWalkRight6);

                    shootingLeftTextures.Add(mascotShootLeft);
                    shootingRightTextures.Add(mascotShootRight);

                    dazedLeftTextures.Add(mascotDazedLeft);
                    dazedLeftTextures.Add(mascotDazedLeft2);
                    dazedLeftTextures.Add(mascotDazedLeft3);
                    dazedLeftTextures.Add(mascotDazedLeft4);
                    dazedLeftTextures.Add(mascotDazedLeft5);

                    dazedRightTextures.Add(mascotDazedRight);
                    dazedRightTextures.Add(mascotDazedRight2);
                    dazedRightTextures.Add(mascotDazedRight3);
                    dazedRightTextures.Add(mascotDazedRight4);
                    dazedRightTextures.Add(mascotDazedRight5);

                    protectingLeftTextures.Add(mascotProtectingLeft);
                    protectingRightTextures.Add(mascotProtectingRight);

                    // The size reference is the shared shooting frame.
                    dimensions = new Vector2(mascotShootRight.Width, mascotShootRight.Height);
                    previousTexture = mascotShootRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // The mascot has its own Mascot particle type.
                    deathParticleType = Particle.ParticleType.Mascot;


                    // Projectile.
                    Shot mascotShot1 = new Shot(2, contentManager);
                    // The mascot carries ten shots built with kind 2, a kind no other type in this
                    // file uses.
                    Shot mascotShot2 = new Shot(2, contentManager);
                    Shot mascotShot3 = new Shot(2, contentManager);
                    Shot mascotShot4 = new Shot(2, contentManager);
                    Shot mascotShot5 = new Shot(2, contentManager);
                    Shot mascotShot6 = new Shot(2, contentManager);
                    Shot mascotShot7 = new Shot(2, contentManager);
                    Shot mascotShot8 = new Shot(2, contentManager);
                    Shot mascotShot9 = new Shot(2, contentManager);
                    Shot mascotShot10 = new Shot(2, contentManager);

                    CurrentShots.Add(mascotShot1);
                    CurrentShots.Add(mascotShot2);
                    CurrentShots.Add(mascotShot3);
                    CurrentShots.Add(mascotShot4);
                    CurrentShots.Add(mascotShot5);
                    CurrentShots.Add(mascotShot6);
                    CurrentShots.Add(mascotShot7);
                    CurrentShots.Add(mascotShot8);
                    CurrentShots.Add(mascotShot9);
                    CurrentShots.Add(mascotShot10);

                    currentEnemyClass = EnemyClass.Soldier;

                    Width = mascotShootRight.Width;
                    Height = mascotShootRight.Height;
                    break;


                // TownLady1 is a Helpless walker with the cheerleaders' stats: 35 health, 150
                // points, 4 second respawn, 4.0 daze, 800 patrol at speed 50.
                case EnemyType.TownLady1:
                    Health = 35;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 800.0f;
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;

                    // Town ladies have four walking frames per direction, with asset suffixes 1 to
                    // 4 rather than starting at 0. List index 0 therefore holds suffix 1.
                    Texture2D townLadyWalkRight, townLadyWalkRight2, townLadyWalkRight3, townLadyWalkRight4;
                    townLadyWalkRight = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingRight1");
                    townLadyWalkRight2 = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingRight2");
                    townLadyWalkRight3 = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingRight3");
                    townLadyWalkRight4 = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingRight4");

                    Texture2D townLadyWalkLeft, townLadyWalkLeft2, townLadyWalkLeft3, townLadyWalkLeft4;
                    townLadyWalkLeft = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingLeft1");
                    townLadyWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingLeft2");
                    townLadyWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingLeft3");
                    townLadyWalkLeft4 = contentManager.Load<Texture2D>("Enemies\\TownLady1WalkingLeft4");

                    // There is one ducking frame, added on its own.
                    Texture2D townLadyDuckLeft = contentManager.Load<Texture2D>("Enemies\\TownLady1DuckLeft1");

                    duckingTextures.Add(townLadyDuckLeft);

                    // Four dazed frames per direction, suffixes 0 to 3.
                    Texture2D townLadyDazedLeft = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedLeft0");
                    Texture2D townLadyDazedLeft2 = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedLeft1");
                    Texture2D townLadyDazedLeft3 = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedLeft2");
                    Texture2D townLadyDazedLeft4 = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedLeft3");

                    dazedLeftTextures.Add(townLadyDazedLeft);
                    dazedLeftTextures.Add(townLadyDazedLeft2);
                    dazedLeftTextures.Add(townLadyDazedLeft3);
                    dazedLeftTextures.Add(townLadyDazedLeft4);

                    Texture2D townLadyDazedRight = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedRight0");
                    Texture2D townLadyDazedRight2 = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedRight1");
                    Texture2D townLadyDazedRight3 = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedRight2");
                    Texture2D townLadyDazedRight4 = contentManager.Load<Texture2D>("Enemies\\TownLady1DazedRight3");

                    dazedRightTextures.Add(townLadyDazedRight);
                    dazedRightTextures.Add(townLadyDazedRight2);
                    dazedRightTextures.Add(townLadyDazedRight3);
                    dazedRightTextures.Add(townLadyDazedRight4);

                    Texture2D townLadyFallingRight = contentManager.Load<Texture2D>("Enemies\\TownLady1FallingRight0");
                    Texture2D townLadyFallingLeft = contentManager.Load<Texture2D>("Enemies\\TownLady1FallingLeft0");

                    fallingRightTextures.Add(townLadyFallingRight);
                    fallingLeftTextures.Add(townLadyFallingLeft);

                    walkingLeftTextures.Add(townLadyWalkLeft);
                    walkingLeftTextures.Add(townLadyWalkLeft2);
                    walkingLeftTextures.Add(townLadyWalkLeft3);
                    walkingLeftTextures.Add(townLadyWalkLeft4);

                    walkingRightTextures.Add(townLadyWalkRight);
                    walkingRightTextures.Add(townLadyWalkRight2);
                    walkingRightTextures.Add(townLadyWalkRight3);
                    walkingRightTextures.Add(townLadyWalkRight4);

                    // The in-beam list holds a left asset at index 0 and a right asset at index 1.
                    // The cheerleaders' in-beam list holds two left-facing frames instead.
                    Texture2D townLadyInBeamLeft = contentManager.Load<Texture2D>("Enemies\\TownLady1BeamLeft");
                    Texture2D townLadyInBeamRight = contentManager.Load<Texture2D>("Enemies\\TownLady1BeamRight");

                    inBeamTextures.Add(townLadyInBeamLeft);
                    inBeamTextures.Add(townLadyInBeamRight);

                    // The size reference is the first right-walking frame (suffix 1). Most walkers
                    // use their second walking frame.
                    dimensions = new Vector2(townLadyWalkRight.Width, townLadyWalkRight.Height);
                    previousTexture = townLadyWalkRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = townLadyWalkRight.Width;
                    Height = townLadyWalkRight.Height;
                    break;




                // TownLady2 differs from TownLady1 only in a shorter patrol (750) and a faster
                // speed (55).
                case EnemyType.TownLady2:
                    Health = 35;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 750.0f;
                    movementSpeed = new Vector2(55.0f, 0.0f);
                    EnableTime = 30.0f;


                    // Four walking frames per direction, suffixes 1 to 4, then four dazed frames
                    // per direction, suffixes 0 to 3.
                    Texture2D townLady2WalkRight, townLady2WalkRight2, townLady2WalkRight3, townLady2WalkRight4;
                    townLady2WalkRight = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingRight1");
                    townLady2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingRight2");
                    townLady2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingRight3");
                    townLady2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingRight4");

                    Texture2D townLady2WalkLeft, townLady2WalkLeft2, townLady2WalkLeft3, townLady2WalkLeft4;
                    townLady2WalkLeft = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingLeft1");
                    townLady2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingLeft2");
                    townLady2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingLeft3");
                    townLady2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\TownLady2WalkingLeft4");

                    Texture2D townLady2DazedLeft = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedLeft0");
                    Texture2D townLady2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedLeft1");
                    Texture2D townLady2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedLeft2");
                    Texture2D townLady2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedLeft3");

                    dazedLeftTextures.Add(townLady2DazedLeft);
                    dazedLeftTextures.Add(townLady2DazedLeft2);
                    dazedLeftTextures.Add(townLady2DazedLeft3);
                    dazedLeftTextures.Add(townLady2DazedLeft4);

                    Texture2D townLady2DazedRight = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedRight0");
                    Texture2D townLady2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedRight1");
                    Texture2D townLady2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedRight2");
                    Texture2D townLady2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\TownLady2DazedRight3");

                    dazedRightTextures.Add(townLady2DazedRight);
                    dazedRightTextures.Add(townLady2DazedRight2);
                    dazedRightTextures.Add(townLady2DazedRight3);
                    dazedRightTextures.Add(townLady2DazedRight4);


                    // TownLady2 has a single ducking frame.
                    Texture2D townLady2DuckLeft = contentManager.Load<Texture2D>("Enemies\\TownLady2DuckLeft1");
                    duckingTextures.Add(townLady2DuckLeft);

                    Texture2D townLady2FallingRight = contentManager.Load<Texture2D>("Enemies\\TownLady2FallingRight0");
                    Texture2D townLady2FallingLeft = contentManager.Load<Texture2D>("Enemies\\TownLady2FallingLeft0");
                    fallingRightTextures.Add(townLady2FallingRight);
                    fallingLeftTextures.Add(townLady2FallingLeft);

                    walkingLeftTextures.Add(townLady2WalkLeft);
                    walkingLeftTextures.Add(townLady2WalkLeft2);
                    walkingLeftTextures.Add(townLady2WalkLeft3);
                    walkingLeftTextures.Add(townLady2WalkLeft4);

                    walkingRightTextures.Add(townLady2WalkRight);
                    walkingRightTextures.Add(townLady2WalkRight2);
                    walkingRightTextures.Add(townLady2WalkRight3);
                    walkingRightTextures.Add(townLady2WalkRight4);

                    // Both locals load the same asset name, so the in-beam list holds the same
                    // cached texture at index 0 and index 1.
                    Texture2D townLady2InBeamLeft = contentManager.Load<Texture2D>("Enemies\\TownLady2BeamLeft");
                    Texture2D townLady2InBeamRight = contentManager.Load<Texture2D>("Enemies\\TownLady2BeamLeft");

                    inBeamTextures.Add(townLady2InBeamLeft);
                    inBeamTextures.Add(townLady2InBeamRight);

                    // The first right-walking frame is the size reference, as for TownLady1.
                    dimensions = new Vector2(townLady2WalkRight.Width, townLady2WalkRight.Height);
                    previousTexture = townLady2WalkRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = townLady2WalkRight.Width;
                    Height = townLady2WalkRight.Height;
                    break;

                // PoliceHelicopter has 200 health worth 1000 points and weighs 50, far above any
                // other type. It animates every 0.1 seconds, never respawns and has a 1.0 shot
                // cooldown amount. It is classed as Bird, so it flies like the birds.
                case EnemyType.PoliceHelicopter:
                    Health = 200;

                    initialHealth = Health;
                    points = 1000;
                    MaxFlyingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 2.0f;
                    dazeAmount = 3.0f;
                    Weight = 50.0f;
                    flyingFrameTime = 0.1f;
                    allowRespawn = false;
                    shotCooldownInitialAmount = 1.0f;

                    // Two frames per direction go into the flying lists.
                    Texture2D helicopterFlyRight = contentManager.Load<Texture2D>("Enemies\\PoliceHelicopterRight1");
                    Texture2D helicopterFlyRight2 = contentManager.Load<Texture2D>("Enemies\\PoliceHelicopterRight2");
                    Texture2D helicopterFlyLeft = contentManager.Load<Texture2D>("Enemies\\PoliceHelicopterLeft1");
                    Texture2D helicopterFlyLeft2 = contentManager.Load<Texture2D>("Enemies\\PoliceHelicopterLeft2");

                    // The six aimed shooting textures go into dedicated fields, not lists. Only
                    // the helicopter and Tank1 assign these fields, each from its own assets.
                    rightShootingUp = contentManager.Load<Texture2D>("Enemies\\PHRightShootingUp");
                    rightShootingDown = contentManager.Load<Texture2D>("Enemies\\PHRightShootingDown");
                    rightShootingStraight = contentManager.Load<Texture2D>("Enemies\\PHRightShootingStraight");
                    leftShootingUp = contentManager.Load<Texture2D>("Enemies\\PHLeftShootingUp");
                    leftShootingDown = contentManager.Load<Texture2D>("Enemies\\PHLeftShootingDown");
                    leftShootingStraight = contentManager.Load<Texture2D>("Enemies\\PHLeftShootingStraight");



                    flyingRightTextures.Add(helicopterFlyRight);
                    flyingRightTextures.Add(helicopterFlyRight2);
                    flyingLeftTextures.Add(helicopterFlyLeft);
                    flyingLeftTextures.Add(helicopterFlyLeft2);

                    // The first right-facing frame is the size reference.
                    dimensions = new Vector2(helicopterFlyRight.Width, helicopterFlyRight.Height);
                    previousTexture = helicopterFlyRight;

                    CurrentMovementState = MovementState.Flying;
                    PreviousMovementState = MovementState.Flying;

                    // The helicopter uses the birds' patrol distances but moves faster vertically
                    // than any bird: 250 on X and 200 on Y. CurrentDirection again becomes (1, 1),
                    // replacing the randomNumber choice.
                    patrolDistance = 2500.0f;
                    flightPatrolDistance = 200.0f;
                    movementSpeed = new Vector2(250.0f, 200.0f);
                    Speed = movementSpeed;
                    CurrentDirection = new Vector2(1.0f, 1.0f);
                    deathParticleType = Particle.ParticleType.UFOExplossion;
                    currentEnemyClass = EnemyClass.Bird;


                    // Width and Height are set before the shots are built here. Nothing in between
                    // reads them, so the order does not matter.
                    Width = helicopterFlyRight.Width;
                    Height = helicopterFlyRight.Height;

                    // Projectile.
                    Shot heliShot1 = new Shot(4, contentManager);
                    // The helicopter carries twenty shots built with kind 4.
                    Shot heliShot2 = new Shot(4, contentManager);
                    Shot heliShot3 = new Shot(4, contentManager);
                    Shot heliShot4 = new Shot(4, contentManager);
                    Shot heliShot5 = new Shot(4, contentManager);
                    Shot heliShot6 = new Shot(4, contentManager);
                    Shot heliShot7 = new Shot(4, contentManager);
                    Shot heliShot8 = new Shot(4, contentManager);
                    Shot heliShot9 = new Shot(4, contentManager);
                    Shot heliShot10 = new Shot(4, contentManager);

                    Shot heliShot11 = new Shot(4, contentManager);
                    Shot heliShot12 = new Shot(4, contentManager);
                    Shot heliShot13 = new Shot(4, contentManager);
                    Shot heliShot14 = new Shot(4, contentManager);
                    Shot heliShot15 = new Shot(4, contentManager);
                    Shot heliShot16 = new Shot(4, contentManager);
                    Shot heliShot17 = new Shot(4, contentManager);
                    Shot heliShot18 = new Shot(4, contentManager);
                    Shot heliShot19 = new Shot(4, contentManager);
                    Shot heliShot20 = new Shot(4, contentManager);

                    CurrentShots.Add(heliShot1);
                    CurrentShots.Add(heliShot2);
                    CurrentShots.Add(heliShot3);
                    CurrentShots.Add(heliShot4);
                    CurrentShots.Add(heliShot5);
                    CurrentShots.Add(heliShot6);
                    CurrentShots.Add(heliShot7);
                    CurrentShots.Add(heliShot8);
                    CurrentShots.Add(heliShot9);
                    CurrentShots.Add(heliShot10);
                    CurrentShots.Add(heliShot11);
                    CurrentShots.Add(heliShot12);
                    CurrentShots.Add(heliShot13);
                    CurrentShots.Add(heliShot14);
                    CurrentShots.Add(heliShot15);
                    CurrentShots.Add(heliShot16);
                    CurrentShots.Add(heliShot17);
                    CurrentShots.Add(heliShot18);
                    CurrentShots.Add(heliShot19);
                    CurrentShots.Add(heliShot20);


                    // This per-enemy SoundEffectInstance plays at half volume (XNA volume runs
                    // from 0.0 to 1.0) and does not loop. Only the helicopter and Tank1 create one
                    // in this constructor.
                    SoundEffect helicopterMoving = contentManager.Load<SoundEffect>("Audio\\Helicopter1");
                    soundEffectInstance = helicopterMoving.CreateInstance();
                    soundEffectInstance.Volume = 0.5f;
                    soundEffectInstance.IsLooped = false;

                    break;

                // TownMan1 is a Helpless walker with 40 health worth 150 points, a 650 patrol at
                // speed 55 and a 4 second respawn. It replaces inBeamFrameTime with the farmer
                // walking frame time, which the post-switch copy then puts into inBeamFrameTimer.
                case EnemyType.TownMan1:
                    Health = 40;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 650.0f;
                    movementSpeed = new Vector2(55.0f, 0.0f);
                    EnableTime = 30.0f;
                    inBeamFrameTime = FARMER_WALKING_FRAME_TIME;

                    // Six walking frames per direction, suffixes 0 to 5.
                    Texture2D townMan1WalkRight, townMan1WalkRight2, townMan1WalkRight3, townMan1WalkRight4, townMan1WalkRight5, townMan1WalkRight6;
                    townMan1WalkRight = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingRight0");
                    townMan1WalkRight2 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingRight1");
                    townMan1WalkRight3 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingRight2");
                    townMan1WalkRight4 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingRight3");
                    townMan1WalkRight5 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingRight4");
                    townMan1WalkRight6 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingRight5");

                    Texture2D townMan1WalkLeft, townMan1WalkLeft2, townMan1WalkLeft3, townMan1WalkLeft4, townMan1WalkLeft5, townMan1WalkLeft6;
                    townMan1WalkLeft = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingLeft0");
                    townMan1WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingLeft1");
                    townMan1WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingLeft2");
                    townMan1WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingLeft3");
                    townMan1WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingLeft4");
                    townMan1WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\TownMan1WalkingLeft5");

                    // Four dazed frames per direction, suffixes 0 to 3.
                    Texture2D townMan1DazedLeft = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedLeft0");
                    Texture2D townMan1DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedLeft1");
                    Texture2D townMan1DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedLeft2");
                    Texture2D townMan1DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedLeft3");

                    dazedLeftTextures.Add(townMan1DazedLeft);
                    dazedLeftTextures.Add(townMan1DazedLeft2);
                    dazedLeftTextures.Add(townMan1DazedLeft3);
                    dazedLeftTextures.Add(townMan1DazedLeft4);

                    Texture2D townMan1DazedRight = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedRight0");
                    Texture2D townMan1DazedRight2 = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedRight1");
                    Texture2D townMan1DazedRight3 = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedRight2");
                    Texture2D townMan1DazedRight4 = contentManager.Load<Texture2D>("Enemies\\TownMan1DazedRight3");

                    dazedRightTextures.Add(townMan1DazedRight);
                    dazedRightTextures.Add(townMan1DazedRight2);
                    dazedRightTextures.Add(townMan1DazedRight3);
                    dazedRightTextures.Add(townMan1DazedRight4);

                    // One ducking frame, then one falling frame per direction.
                    Texture2D townMan1DuckLeft0 = contentManager.Load<Texture2D>("Enemies\\TownMan1DuckLeft");
                    duckingTextures.Add(townMan1DuckLeft0);

                    Texture2D townMan1FallingRight = contentManager.Load<Texture2D>("Enemies\\TownMan1FallingRight");
                    Texture2D townMan1FallingLeft = contentManager.Load<Texture2D>("Enemies\\TownMan1FallingLeft");
                    fallingRightTextures.Add(townMan1FallingRight);
                    fallingLeftTextures.Add(townMan1FallingLeft);

                    walkingLeftTextures.Add(townMan1WalkLeft);
                    walkingLeftTextures.Add(townMan1WalkLeft2);
                    walkingLeftTextures.Add(townMan1WalkLeft3);
                    walkingLeftTextures.Add(townMan1WalkLeft4);
                    walkingLeftTextures.Add(townMan1WalkLeft5);
                    walkingLeftTextures.Add(townMan1WalkLeft6);

                    walkingRightTextures.Add(townMan1WalkRight);
                    walkingRightTextures.Add(townMan1WalkRight2);
                    walkingRightTextures.Add(townMan1WalkRight3);
                    walkingRightTextures.Add(townMan1WalkRight4);
                    walkingRightTextures.Add(townMan1WalkRight5);
                    walkingRightTextures.Add(townMan1WalkRight6);

                    // In-beam holds a left asset at index 0 and a right asset at index 1.
                    Texture2D townMan1InBeamLeft = contentManager.Load<Texture2D>("Enemies\\TownMan1BeamLeft0");
                    Texture2D townMan1InBeamRight = contentManager.Load<Texture2D>("Enemies\\TownMan1BeamRight0");

                    inBeamTextures.Add(townMan1InBeamLeft);
                    inBeamTextures.Add(townMan1InBeamRight);

                    // The size reference is the second right-walking frame (suffix 1).
                    dimensions = new Vector2(townMan1WalkRight2.Width, townMan1WalkRight2.Height);
                    previousTexture = townMan1WalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = townMan1WalkRight2.Width;
                    Height = townMan1WalkRight2.Height;
                    break;




                // TownMan2 differs from TownMan1 only in its patrol distance of 675.
                case EnemyType.TownMan2:
                    Health = 40;
                    initialHealth = Health;
                    points = 150;
                    MaxWalkingFrame = 3;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 675.0f;
                    movementSpeed = new Vector2(55.0f, 0.0f);
                    EnableTime = 30.0f;
                    inBeamFrameTime = FARMER_WALKING_FRAME_TIME;

                    // TownMan2 uses the same layout as TownMan1 with TownMan2 assets: six walking
                    // frames, four dazed frames, one duck frame, one falling frame per direction
                    // and left/right in-beam frames.
                    Texture2D townMan2WalkRight, townMan2WalkRight2, townMan2WalkRight3, townMan2WalkRight4, townMan2WalkRight5, townMan2WalkRight6;
                    townMan2WalkRight = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingRight0");
                    townMan2WalkRight2 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingRight1");
                    townMan2WalkRight3 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingRight2");
                    townMan2WalkRight4 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingRight3");
                    townMan2WalkRight5 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingRight4");
                    townMan2WalkRight6 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingRight5");

                    Texture2D townMan2WalkLeft, townMan2WalkLeft2, townMan2WalkLeft3, townMan2WalkLeft4, townMan2WalkLeft5, townMan2WalkLeft6;
                    townMan2WalkLeft = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingLeft0");
                    townMan2WalkLeft2 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingLeft1");
                    townMan2WalkLeft3 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingLeft2");
                    townMan2WalkLeft4 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingLeft3");
                    townMan2WalkLeft5 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingLeft4");
                    townMan2WalkLeft6 = contentManager.Load<Texture2D>("Enemies\\TownMan2WalkingLeft5");

                    Texture2D townMan2DazedLeft = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedLeft0");
                    Texture2D townMan2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedLeft1");
                    Texture2D townMan2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedLeft2");
                    Texture2D townMan2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedLeft3");

                    dazedLeftTextures.Add(townMan2DazedLeft);
                    dazedLeftTextures.Add(townMan2DazedLeft2);
                    dazedLeftTextures.Add(townMan2DazedLeft3);
                    dazedLeftTextures.Add(townMan2DazedLeft4);

                    Texture2D townMan2DazedRight = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedRight0");
                    Texture2D townMan2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedRight1");
                    Texture2D townMan2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedRight2");
                    Texture2D townMan2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\TownMan2DazedRight3");

                    dazedRightTextures.Add(townMan2DazedRight);
                    dazedRightTextures.Add(townMan2DazedRight2);
                    dazedRightTextures.Add(townMan2DazedRight3);
                    dazedRightTextures.Add(townMan2DazedRight4);

                    Texture2D townMan2DuckLeft0 = contentManager.Load<Texture2D>("Enemies\\TownMan2DuckLeft");
                    duckingTextures.Add(townMan2DuckLeft0);

                    Texture2D townMan2FallingRight = contentManager.Load<Texture2D>("Enemies\\TownMan2FallingRight");
                    Texture2D townMan2FallingLeft = contentManager.Load<Texture2D>("Enemies\\TownMan2FallingLeft");
                    fallingRightTextures.Add(townMan2FallingRight);
                    fallingLeftTextures.Add(townMan2FallingLeft);

                    walkingLeftTextures.Add(townMan2WalkLeft);
                    walkingLeftTextures.Add(townMan2WalkLeft2);
                    walkingLeftTextures.Add(townMan2WalkLeft3);
                    walkingLeftTextures.Add(townMan2WalkLeft4);
                    walkingLeftTextures.Add(townMan2WalkLeft5);
                    walkingLeftTextures.Add(townMan2WalkLeft6);

                    walkingRightTextures.Add(townMan2WalkRight);
                    walkingRightTextures.Add(townMan2WalkRight2);
                    walkingRightTextures.Add(townMan2WalkRight3);
                    walkingRightTextures.Add(townMan2WalkRight4);
                    walkingRightTextures.Add(townMan2WalkRight5);
                    walkingRightTextures.Add(townMan2WalkRight6);

                    Texture2D townMan2InBeamLeft = contentManager.Load<Texture2D>("Enemies\\TownMan2BeamLeft0");
                    Texture2D townMan2InBeamRight = contentManager.Load<Texture2D>("Enemies\\TownMan2BeamRight0");

                    inBeamTextures.Add(townMan2InBeamLeft);
                    inBeamTextures.Add(townMan2InBeamRight);

                    // The second right-walking frame is the size reference.
                    dimensions = new Vector2(townMan2WalkRight2.Width, townMan2WalkRight2.Height);
                    previousTexture = townMan2WalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.PersonKilled;
                    currentEnemyClass = EnemyClass.Helpless;

                    Width = townMan2WalkRight2.Width;
                    Height = townMan2WalkRight2.Height;
                    break;




                // Alien1 is the fastest walker: speed 100 with a 0.10 walking timer and a 550
                // patrol. It is fragile (20 health) but worth 250 points, with MaxWalkingFrame 5.
                // Its extra console lines separate a failure in its own loads from the rest of the
                // switch.
                case EnemyType.Alien1:
                    System.Console.WriteLine("5. Start of Alien1.");
                    Health = 20;
                    initialHealth = Health;
                    points = 250;
                    MaxWalkingFrame = 5;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 550.0f;
                    movementSpeed = new Vector2(100.0f, 0.0f);
                    EnableTime = 30.0f;
                    inBeamFrameTime = FARMER_WALKING_FRAME_TIME;
                    WalkingTimer = 0.10f;

                    System.Console.WriteLine("5. Start of Alien1 texture loading.");
                    // Six walking frames per direction, suffixes 0 to 5.
                    Texture2D alien1WalkingRight, alien1WalkingRight2, alien1WalkingRight3, alien1WalkingRight4, alien1WalkingRight5, alien1WalkingRight6;
                    alien1WalkingRight = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingRight0");
                    alien1WalkingRight2 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingRight1");
                    alien1WalkingRight3 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingRight2");
                    alien1WalkingRight4 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingRight3");
                    alien1WalkingRight5 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingRight4");
                    alien1WalkingRight6 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingRight5");

                    Texture2D alien1WalkingLeft, alien1WalkingLeft2, alien1WalkingLeft3, alien1WalkingLeft4, alien1WalkingLeft5, alien1WalkingLeft6;
                    alien1WalkingLeft = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingLeft0");
                    alien1WalkingLeft2 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingLeft1");
                    alien1WalkingLeft3 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingLeft2");
                    alien1WalkingLeft4 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingLeft3");
                    alien1WalkingLeft5 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingLeft4");
                    alien1WalkingLeft6 = contentManager.Load<Texture2D>("Enemies\\Alien1WalkingLeft5");

                    // The alien's dazed assets (suffixes 1 to 4) have no direction in their names.
                    // The right list below loads the same names, so both dazed lists hold the same
                    // four cached textures.
                    Texture2D alien1DazedLeft = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed1");
                    Texture2D alien1DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed2");
                    Texture2D alien1DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed3");
                    Texture2D alien1DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed4");

                    dazedLeftTextures.Add(alien1DazedLeft);
                    dazedLeftTextures.Add(alien1DazedLeft2);
                    dazedLeftTextures.Add(alien1DazedLeft3);
                    dazedLeftTextures.Add(alien1DazedLeft4);

                    Texture2D alien1DazedRight = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed1");
                    Texture2D alien1DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed2");
                    Texture2D alien1DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed3");
                    Texture2D alien1DazedRight4 = contentManager.Load<Texture2D>("Enemies\\Alien1Dazed4");

                    dazedRightTextures.Add(alien1DazedRight);
                    dazedRightTextures.Add(alien1DazedRight2);
                    dazedRightTextures.Add(alien1DazedRight3);
                    dazedRightTextures.Add(alien1DazedRight4);

                    // One ducking frame, then one falling frame per direction.
                    Texture2D alien1Ducking = contentManager.Load<Texture2D>("Enemies\\Alien1Ducking");
                    duckingTextures.Add(alien1Ducking);

                    Texture2D alien1FallingRight = contentManager.Load<Texture2D>("Enemies\\Alien1FallingRight");
                    Texture2D alien1FallingLeft = contentManager.Load<Texture2D>("Enemies\\Alien1FallingLeft");

                    fallingRightTextures.Add(alien1FallingRight);
                    fallingLeftTextures.Add(alien1FallingLeft);

                    walkingLeftTextures.Add(alien1WalkingLeft);
                    walkingLeftTextures.Add(alien1WalkingLeft2);
                    walkingLeftTextures.Add(alien1WalkingLeft3);
                    walkingLeftTextures.Add(alien1WalkingLeft4);
                    walkingLeftTextures.Add(alien1WalkingLeft5);
                    walkingLeftTextures.Add(alien1WalkingLeft6);

                    walkingRightTextures.Add(alien1WalkingRight);
                    walkingRightTextures.Add(alien1WalkingRight2);
                    walkingRightTextures.Add(alien1WalkingRight3);
                    walkingRightTextures.Add(alien1WalkingRight4);
                    walkingRightTextures.Add(alien1WalkingRight5);
                    walkingRightTextures.Add(alien1WalkingRight6);

                    // Alien1 has four in-beam frames (suffixes 1 to 4), all added in order. The
                    // town people and town ladies have two.
                    Texture2D alien1InBeamLeft = contentManager.Load<Texture2D>("Enemies\\Alien1InBeam1");
                    Texture2D alien1InBeamLeft2 = contentManager.Load<Texture2D>("Enemies\\Alien1InBeam2");
                    Texture2D alien1InBeamLeft3 = contentManager.Load<Texture2D>("Enemies\\Alien1InBeam3");
                    Texture2D alien1InBeamLeft4 = contentManager.Load<Texture2D>("Enemies\\Alien1InBeam4");

                    inBeamTextures.Add(alien1InBeamLeft);
                    inBeamTextures.Add(alien1InBeamLeft2);
                    inBeamTextures.Add(alien1InBeamLeft3);
                    inBeamTextures.Add(alien1InBeamLeft4);

                    // The second right-walking frame is the size reference.
                    dimensions = new Vector2(alien1WalkingRight2.Width, alien1WalkingRight2.Height);
                    previousTexture = alien1WalkingRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // The AlienKilled particle type is used by both aliens.
                    deathParticleType = Particle.ParticleType.AlienKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = alien1WalkingRight2.Width;
                    Height = alien1WalkingRight2.Height;
                    System.Console.WriteLine("5. End of Alien1.");
                    break;







                // Alien2 matches Alien1's movement and timings but has 60 health and is worth 500
                // points.
                case EnemyType.Alien2:
                    Health = 60;
                    initialHealth = Health;
                    points = 500;
                    MaxWalkingFrame = 5;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 550.0f;
                    movementSpeed = new Vector2(100.0f, 0.0f);
                    EnableTime = 30.0f;
                    inBeamFrameTime = FARMER_WALKING_FRAME_TIME;
                    WalkingTimer = 0.10f;

                    // Alien2 uses the same layout as Alien1 with Alien2 assets. Its dazed and
                    // in-beam frames again use suffixes 1 to 4, and both dazed lists get the same
                    // cached set.
                    Texture2D alien2WalkingRight, alien2WalkingRight2, alien2WalkingRight3, alien2WalkingRight4, alien2WalkingRight5, alien2WalkingRight6;
                    alien2WalkingRight = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingRight0");
                    alien2WalkingRight2 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingRight1");
                    alien2WalkingRight3 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingRight2");
                    alien2WalkingRight4 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingRight3");
                    alien2WalkingRight5 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingRight4");
                    alien2WalkingRight6 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingRight5");

                    Texture2D alien2WalkingLeft, alien2WalkingLeft2, alien2WalkingLeft3, alien2WalkingLeft4, alien2WalkingLeft5, alien2WalkingLeft6;
                    alien2WalkingLeft = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingLeft0");
                    alien2WalkingLeft2 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingLeft1");
                    alien2WalkingLeft3 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingLeft2");
                    alien2WalkingLeft4 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingLeft3");
                    alien2WalkingLeft5 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingLeft4");
                    alien2WalkingLeft6 = contentManager.Load<Texture2D>("Enemies\\Alien2WalkingLeft5");

                    Texture2D alien2DazedLeft = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed1");
                    Texture2D alien2DazedLeft2 = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed2");
                    Texture2D alien2DazedLeft3 = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed3");
                    Texture2D alien2DazedLeft4 = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed4");

                    dazedLeftTextures.Add(alien2DazedLeft);
                    dazedLeftTextures.Add(alien2DazedLeft2);
                    dazedLeftTextures.Add(alien2DazedLeft3);
                    dazedLeftTextures.Add(alien2DazedLeft4);

                    Texture2D alien2DazedRight = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed1");
                    Texture2D alien2DazedRight2 = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed2");
                    Texture2D alien2DazedRight3 = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed3");
                    Texture2D alien2DazedRight4 = contentManager.Load<Texture2D>("Enemies\\Alien2Dazed4");

                    dazedRightTextures.Add(alien2DazedRight);
                    dazedRightTextures.Add(alien2DazedRight2);
                    dazedRightTextures.Add(alien2DazedRight3);
                    dazedRightTextures.Add(alien2DazedRight4);

                    Texture2D alien2Ducking = contentManager.Load<Texture2D>("Enemies\\Alien2Ducking");
                    duckingTextures.Add(alien2Ducking);

                    Texture2D alien2FallingRight = contentManager.Load<Texture2D>("Enemies\\Alien2FallingRight");
                    Texture2D alien2FallingLeft = contentManager.Load<Texture2D>("Enemies\\Alien2FallingLeft");

                    fallingRightTextures.Add(alien2FallingRight);
                    fallingLeftTextures.Add(alien2FallingLeft);

                    walkingLeftTextures.Add(alien2WalkingLeft);
                    walkingLeftTextures.Add(alien2WalkingLeft2);
                    walkingLeftTextures.Add(alien2WalkingLeft3);
                    walkingLeftTextures.Add(alien2WalkingLeft4);
                    walkingLeftTextures.Add(alien2WalkingLeft5);
                    walkingLeftTextures.Add(alien2WalkingLeft6);

                    walkingRightTextures.Add(alien2WalkingRight);
                    walkingRightTextures.Add(alien2WalkingRight2);
                    walkingRightTextures.Add(alien2WalkingRight3);
                    walkingRightTextures.Add(alien2WalkingRight4);
                    walkingRightTextures.Add(alien2WalkingRight5);
                    walkingRightTextures.Add(alien2WalkingRight6);

                    Texture2D alien2InBeamLeft = contentManager.Load<Texture2D>("Enemies\\Alien2InBeam1");
                    Texture2D alien2InBeamLeft2 = contentManager.Load<Texture2D>("Enemies\\Alien2InBeam2");
                    Texture2D alien2InBeamLeft3 = contentManager.Load<Texture2D>("Enemies\\Alien2InBeam3");
                    Texture2D alien2InBeamLeft4 = contentManager.Load<Texture2D>("Enemies\\Alien2InBeam4");

                    inBeamTextures.Add(alien2InBeamLeft);
                    inBeamTextures.Add(alien2InBeamLeft2);
                    inBeamTextures.Add(alien2InBeamLeft3);
                    inBeamTextures.Add(alien2InBeamLeft4);

                    // The second right-walking frame is the size reference.
                    dimensions = new Vector2(alien2WalkingRight2.Width, alien2WalkingRight2.Height);
                    previousTexture = alien2WalkingRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.AlienKilled;

                    currentEnemyClass = EnemyClass.Helpless;

                    Width = alien2WalkingRight2.Width;
                    Height = alien2WalkingRight2.Height;
                    break;


                // Turrent1 is a Stationary shooter with 150 health worth 250 points. Its patrol,
                // speed and MaxWalkingFrame are all zero, it never respawns, and its shot cooldown
                // amount is 0.5.
                case EnemyType.Turrent1:
                    Health = 150;
                    initialHealth = Health;
                    points = 250;
                    MaxWalkingFrame = 0;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 0.0f;
                    movementSpeed = new Vector2(0.0f, 0.0f);
                    EnableTime = 30.0f;
                    allowRespawn = false;
                    shotCooldownInitialAmount = 0.5f;

                    // The turret has one texture per list. Each walking list holds the frame whose
                    // asset name ends in 15, and each shooting list holds the one ending in 45.
                    Texture2D turret1Right15 = contentManager.Load<Texture2D>("Enemies\\Turrent1Right15");
                    Texture2D turret1Right45 = contentManager.Load<Texture2D>("Enemies\\Turrent1Right45");
                    Texture2D turret1Left15 = contentManager.Load<Texture2D>("Enemies\\Turrent1Left15");
                    Texture2D turret1Left45 = contentManager.Load<Texture2D>("Enemies\\Turrent1Left45");

                    walkingLeftTextures.Add(turret1Left15);
                    walkingRightTextures.Add(turret1Right15);
                    shootingLeftTextures.Add(turret1Left45);
                    shootingRightTextures.Add(turret1Right45);

                    // The right-facing "15" frame is the size reference.
                    dimensions = new Vector2(turret1Right15.Width, turret1Right15.Height);
                    previousTexture = turret1Right15;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.UFOExplossion;

                    currentEnemyClass = EnemyClass.Stationary;

                    // Width and Height are set before the shots are built.
                    Width = turret1Right15.Width;
                    Height = turret1Right15.Height;

                    // Projectile.
                    Shot turretShot1 = new Shot(3, contentManager);
                    // The turret carries twenty shots built with kind 3.
                    Shot turretShot2 = new Shot(3, contentManager);
                    Shot turretShot3 = new Shot(3, contentManager);
                    Shot turretShot4 = new Shot(3, contentManager);
                    Shot turretShot5 = new Shot(3, contentManager);
                    Shot turretShot6 = new Shot(3, contentManager);
                    Shot turretShot7 = new Shot(3, contentManager);
                    Shot turretShot8 = new Shot(3, contentManager);
                    Shot turretShot9 = new Shot(3, contentManager);
                    Shot turretShot10 = new Shot(3, contentManager);
                    Shot turretShot11 = new Shot(3, contentManager);
                    Shot turretShot12 = new Shot(3, contentManager);
                    Shot turretShot13 = new Shot(3, contentManager);
                    Shot turretShot14 = new Shot(3, contentManager);
                    Shot turretShot15 = new Shot(3, contentManager);
                    Shot turretShot16 = new Shot(3, contentManager);
                    Shot turretShot17 = new Shot(3, contentManager);
                    Shot turretShot18 = new Shot(3, contentManager);
                    Shot turretShot19 = new Shot(3, contentManager);
                    Shot turretShot20 = new Shot(3, contentManager);



                    // All twenty are added in creation order.
                    CurrentShots.Add(turretShot1);
                    CurrentShots.Add(turretShot2);
                    CurrentShots.Add(turretShot3);
                    CurrentShots.Add(turretShot4);
                    CurrentShots.Add(turretShot5);
                    CurrentShots.Add(turretShot6);
                    CurrentShots.Add(turretShot7);
                    CurrentShots.Add(turretShot8);
                    CurrentShots.Add(turretShot9);
                    CurrentShots.Add(turretShot10);
                    CurrentShots.Add(turretShot11);
                    CurrentShots.Add(turretShot12);
                    CurrentShots.Add(turretShot13);
                    CurrentShots.Add(turretShot14);
                    CurrentShots.Add(turretShot15);
                    CurrentShots.Add(turretShot16);
                    CurrentShots.Add(turretShot17);
                    CurrentShots.Add(turretShot18);
                    CurrentShots.Add(turretShot19);
                    CurrentShots.Add(turretShot20);

                    break;

                // Bunker is a Stationary enemy with 300 health worth 500 points. It cannot be
                // damaged at first, since it is the only type that clears AllowDamage. It never
                // respawns, has a shot cooldown amount of 0.5 and adds no Shot objects.
                case EnemyType.Bunker:
                    Health = 300;
                    initialHealth = Health;
                    points = 500;
                    MaxWalkingFrame = 0;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 0.25f;
                    patrolDistance = 0.0f;
                    movementSpeed = new Vector2(0.0f, 0.0f);
                    EnableTime = 30.0f;
                    allowRespawn = false;
                    shotCooldownInitialAmount = 0.5f;

                    AllowDamage = false;

                    // Each state has a single asset name loaded twice, so the left and right
                    // locals of a pair are the same cached texture. The normal frame goes into the
                    // walking lists, the open frame into the shooting lists and the smashed frame
                    // into the protecting lists.
                    Texture2D bunkerNormalRight = contentManager.Load<Texture2D>("Enemies\\Bunker");
                    Texture2D bunkerNormalLeft = contentManager.Load<Texture2D>("Enemies\\Bunker");
                    Texture2D bunkerOpenLeft = contentManager.Load<Texture2D>("Enemies\\BunkerOpen");
                    Texture2D bunkerOpenRight = contentManager.Load<Texture2D>("Enemies\\BunkerOpen");
                    Texture2D bunkerSmashedLeft = contentManager.Load<Texture2D>("Enemies\\BunkerSmashed");
                    Texture2D bunkerSmashedRight = contentManager.Load<Texture2D>("Enemies\\BunkerSmashed");

                    walkingLeftTextures.Add(bunkerNormalLeft);
                    walkingRightTextures.Add(bunkerNormalRight);
                    shootingLeftTextures.Add(bunkerOpenLeft);
                    shootingRightTextures.Add(bunkerOpenRight);
                    protectingLeftTextures.Add(bunkerSmashedLeft);
                    protectingRightTextures.Add(bunkerSmashedRight);

                    // The normal bunker frame is the size reference.
                    dimensions = new Vector2(bunkerNormalRight.Width, bunkerNormalRight.Height);
                    previousTexture = bunkerNormalRight;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    // Bunker is the only type using the Bunker particle type.
                    deathParticleType = Particle.ParticleType.Bunker;

                    currentEnemyClass = EnemyClass.Stationary;

                    Width = bunkerNormalRight.Width;
                    Height = bunkerNormalRight.Height;
                    break;

                // Tank1 is a Vehicle with 300 health worth 1000 points, weight 5 and a short 50
                // patrol. It never respawns. It has a 1.0 shot cooldown, copied into shotCooldown,
                // and timings of shooting 0.5, patrol 2.5 and 0.5 between shots.
                case EnemyType.Tank1:
                    Health = 300;

                    initialHealth = Health;
                    points = 1000;
                    MaxWalkingFrame = 1;
                    respawnTimer = 0.0f;
                    respawnTimerInitialAmount = 4.0f;
                    dazeAmount = 4.0f;
                    Weight = 5.0f;
                    patrolDistance = 50.0f;
                      
                    movementSpeed = new Vector2(50.0f, 0.0f);
                    EnableTime = 30.0f;
                    // As with the truck, Speed (100) is kept apart from movementSpeed (50), which
                    // is the value copied into initialMovementSpeed.
                    Speed = new Vector2(100.0f, 0.0f);
                    WalkingTimer = 0.2f;
                    shotCooldownInitialAmount = 1.0f;
                    shotCooldown = shotCooldownInitialAmount;

                    allowRespawn = false;
                    initialShootingTime = 0.5f;
                    initialPatrolTime = 2.5f;
                    initialEachShotTime = 0.5f;

                    // Three frames per direction, suffixes 0 to 2, go into the walking lists.
                    Texture2D tankWalkRight = contentManager.Load<Texture2D>("Enemies\\Tank1Right0");
                    Texture2D tankWalkRight2 = contentManager.Load<Texture2D>("Enemies\\Tank1Right1");
                    Texture2D tankWalkRight3 = contentManager.Load<Texture2D>("Enemies\\Tank1Right2");

                    Texture2D tankWalkLeft = contentManager.Load<Texture2D>("Enemies\\Tank1Left0");
                    Texture2D tankWalkLeft2 = contentManager.Load<Texture2D>("Enemies\\Tank1Left1");
                    Texture2D tankWalkLeft3 = contentManager.Load<Texture2D>("Enemies\\Tank1Left2");

                    // The shooting locals load Tank1Right1 and Tank1Left1, the same names as the
                    // middle walking frames. ContentManager returns the cached instances, so each
                    // shooting list holds walking frame index 1.
                    Texture2D tankShootingRight = contentManager.Load<Texture2D>("Enemies\\Tank1Right1");
                    Texture2D tankShootingLeft = contentManager.Load<Texture2D>("Enemies\\Tank1Left1");

                    // The high, low and medium aimed textures go into the same six fields the
                    // helicopter uses.
                    rightShootingUp = contentManager.Load<Texture2D>("Enemies\\Tank1ShootingRightHigh");
                    rightShootingDown = contentManager.Load<Texture2D>("Enemies\\Tank1ShootingRightLow");
                    rightShootingStraight = contentManager.Load<Texture2D>("Enemies\\Tank1ShootingRightMedium");
                    leftShootingUp = contentManager.Load<Texture2D>("Enemies\\Tank1ShootingLeftHigh");
                    leftShootingDown = contentManager.Load<Texture2D>("Enemies\\Tank1ShootingLeftLow");
                    leftShootingStraight = contentManager.Load<Texture2D>("Enemies\\Tank1ShootingLeftMedium");



                    walkingLeftTextures.Add(tankWalkLeft);
                    walkingLeftTextures.Add(tankWalkLeft2);
                    walkingLeftTextures.Add(tankWalkLeft3);

                    walkingRightTextures.Add(tankWalkRight);
                    walkingRightTextures.Add(tankWalkRight2);
                    walkingRightTextures.Add(tankWalkRight3);

                    shootingLeftTextures.Add(tankShootingLeft);
                    shootingRightTextures.Add(tankShootingRight);

                    // The size reference is the middle right-walking frame.
                    dimensions = new Vector2(tankWalkRight2.Width, tankWalkRight2.Height);
                    previousTexture = tankWalkRight2;

                    CurrentMovementState = MovementState.Walking;
                    PreviousMovementState = MovementState.Walking;

                    deathParticleType = Particle.ParticleType.UFOExplossion;

                    // Projectile.
                    Shot tankShot1 = new Shot(6, contentManager);
                    // The tank carries nine shots built with kind 6.
                    Shot tankShot2 = new Shot(6, contentManager);
                    Shot tankShot3 = new Shot(6, contentManager);
                    Shot tankShot4 = new Shot(6, contentManager);
                    Shot tankShot5 = new Shot(6, contentManager);
                    Shot tankShot6 = new Shot(6, contentManager);
                    Shot tankShot7 = new Shot(6, contentManager);
                    Shot tankShot8 = new Shot(6, contentManager);
                    Shot tankShot9 = new Shot(6, contentManager);

                    CurrentShots.Add(tankShot1);
                    CurrentShots.Add(tankShot2);
                    CurrentShots.Add(tankShot3);
                    CurrentShots.Add(tankShot4);
                    CurrentShots.Add(tankShot5);
                    CurrentShots.Add(tankShot6);
                    CurrentShots.Add(tankShot7);
                    CurrentShots.Add(tankShot8);
                    CurrentShots.Add(tankShot9);

                    currentEnemyClass = EnemyClass.Vehicle;


                    Width = tankWalkRight2.Width;
                    Height = tankWalkRight2.Height;
                    // Tank1 loops nothing either: the sound instance is at half volume with
                    // looping off, as for the helicopter.
                    SoundEffect tankMoving = contentManager.Load<SoundEffect>("Audio\\TankMoving");
                    soundEffectInstance = tankMoving.CreateInstance();
                    soundEffectInstance.Volume = 0.5f;
                    soundEffectInstance.IsLooped = false;

                    break;


                // Enemy types with no case load nothing here. Their frame lists stay empty and
                // every per-type field keeps the baseline value or whatever it held before.
                // dimensions is not assigned for them, so the capture offsets below use its
                // existing value.
                default:
                    break;

            }
            #endregion

            // Gib pieces are built in a second switch after all frames are loaded. Types not
            // listed here (the chicken, birds, bat, truck, helicopter, turret, bunker and tank)
            // end with an empty Gibs list.
            switch (currentEnemyType)
            {
                // Fourteen human types share one gib set: three Small pieces whose vectors are (1,
                // -1), (-1, -1) and (0, -1.2). These mirror each other in X and share a negative
                // Y.
                case EnemyType.Farmer1:
                case EnemyType.Farmer2:
                case EnemyType.Cheerleader1:
                case EnemyType.Jock1:
                case EnemyType.Cheerleader2:
                case EnemyType.ArmySoldier1:
                case EnemyType.Policeman1:
                case EnemyType.Policeman2:
                case EnemyType.ArmySoldier2:
                case EnemyType.Jock2:
                case EnemyType.TownLady1:
                case EnemyType.TownLady2:
                case EnemyType.TownMan1:
                case EnemyType.TownMan2:

                    Gib farmer1arm = new Gib(GibType.Small, contentManager, new Vector2(1.0f, -1.0f));
                    Gib farmer1arm2 = new Gib(GibType.Small, contentManager, new Vector2(-1.0f, -1.0f));
                    Gib farmer1body = new Gib(GibType.Small, contentManager, new Vector2(0.0f, -1.2f));

                    Gibs.Add(farmer1arm);
                    Gibs.Add(farmer1arm2);
                    Gibs.Add(farmer1body);
                    break;

                // Both cows get four Small pieces, with X values 1.2, -1.2, -0.4 and 0.7, and Y
                // values -1.0 or -1.2.
                case EnemyType.Cow1:
                case EnemyType.Cow2:
                    // Cow guts...
                    Gib cowGib1 = new Gib(GibType.Small, contentManager, new Vector2(1.2f, -1.0f));
                    Gib cowGib2 = new Gib(GibType.Small, contentManager, new Vector2(-1.2f, -1.0f));
                    Gib cowGib3 = new Gib(GibType.Small, contentManager, new Vector2(-0.4f, -1.2f));
                    Gib cowGib4 = new Gib(GibType.Small, contentManager, new Vector2(0.7f, -1.2f));

                    Gibs.Add(cowGib1);
                    Gibs.Add(cowGib2);
                    Gibs.Add(cowGib3);
                    Gibs.Add(cowGib4);
                    break;

                // The mascot gets five Small pieces, the most of any type, spread over X values
                // from -1.2 to 1.2.
                case EnemyType.Mascot1:
                    // Mascot...
                    Gib mascotGib1 = new Gib(GibType.Small, contentManager, new Vector2(0.7f, -1.0f));
                    Gib mascotGib2 = new Gib(GibType.Small, contentManager, new Vector2(-0.7f, -1.0f));
                    Gib mascotGib3 = new Gib(GibType.Small, contentManager, new Vector2(1.2f, -1.2f));
                    Gib mascotGib4 = new Gib(GibType.Small, contentManager, new Vector2(-1.2f, -1.2f));
                    Gib mascotGib5 = new Gib(GibType.Small, contentManager, new Vector2(0.2f, -1.2f));

                    Gibs.Add(mascotGib1);
                    Gibs.Add(mascotGib2);
                    Gibs.Add(mascotGib3);
                    Gibs.Add(mascotGib4);
                    Gibs.Add(mascotGib5);
                    break;

                // Alien1 uses the same three vectors as the human set but with the Alien gib type.
                case EnemyType.Alien1:

                    // Alien guts...
                    Gib alien1Gib1 = new Gib(GibType.Alien, contentManager, new Vector2(1.0f, -1.0f));
                    Gib alien1Gib2 = new Gib(GibType.Alien, contentManager, new Vector2(-1.0f, -1.0f));
                    Gib alien1Gib3 = new Gib(GibType.Alien, contentManager, new Vector2(0.0f, -1.2f));

                    Gibs.Add(alien1Gib1);
                    Gibs.Add(alien1Gib2);
                    Gibs.Add(alien1Gib3);
                    break;

                // Alien2 repeats those vectors with its own Alien2 gib type.
                case EnemyType.Alien2:
                    // Alien 2 guts...
                    Gib alien2Gib1 = new Gib(GibType.Alien2, contentManager, new Vector2(1.0f, -1.0f));
                    Gib alien2Gib2 = new Gib(GibType.Alien2, contentManager, new Vector2(-1.0f, -1.0f));
                    Gib alien2Gib3 = new Gib(GibType.Alien2, contentManager, new Vector2(0.0f, -1.2f));

                    Gibs.Add(alien2Gib1);
                    Gibs.Add(alien2Gib2);
                    Gibs.Add(alien2Gib3);
                    break;
            }
            // FixTextureAlpha is called only after both switches. By then every frame list, the
            // aimed shooting fields and the gibs for this type are in place.
            FixTextureAlpha();

            // This copy is taken after the switch, so it holds the type's speed rather than a
            // default. For example, it is (40, 0) for Farmer1, (200, 50) for BlueBird and (0, 0)
            // for Turrent1 and Bunker.
            initialMovementSpeed = movementSpeed;
            // This re-copy picks up the per-type override. TownMan1 and the aliens end with
            // FARMER_WALKING_FRAME_TIME here, while other types keep INITIAL_IN_BEAM_FRAME_TIME.
            inBeamFrameTimer = inBeamFrameTime;
            // patrolTime starts at the per-type value when a case set one, such as 2.0 for Farmer1
            // or 2.25 for Mascot1. Otherwise it is the baseline 3.0, as for cows and cheerleaders.
            patrolTime = initialPatrolTime;
            // The capture offsets are one third of the reference frame's size. For example, a 60
            // by 90 pixel frame gives offsets of 20 and 30. These are assigned here rather than in
            // the cases because each depends on the dimensions a case chose.
            CAPTURE_X_OFFSET = dimensions.X / 3.0f;
            CAPTURE_Y_OFFSET = dimensions.Y / 3.0f;
            // The debug texture is loaded last, for every type, after the enemy is otherwise fully
            // set up.
            red = contentManager.Load<Texture2D>("Debug\\red");
        }
    }
}
