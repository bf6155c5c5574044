/*
 * Models one level object that the UFO's tractor beam can lift, carry, drop and smash, and that
 * can come back after being destroyed. The constructor reads the numeric block id and sets the
 * texture, weight, damage, landing speed limit, particle kind and hit-box insets. Each frame,
 * Update decides whether the block is in the beam, carried, falling or resting, and breaks it when
 * it lands too fast. Breaking goes through Destroy, which plays a sound, starts particles,
 * releases held items and starts the countdown that Respawn uses. A falling block also damages the
 * enemies it lands on, and Update reads and changes counters and weight on the shared UFO and the
 * other level blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
    /// <summary>
    /// Blocks compare only by Position.X, so sorting a list of them orders it left to right, and
    /// two blocks at the same X compare as equal.
    /// </summary>
    public class Block : IComparable
    {
        public enum BlockStatus { Normal = 1, Destroyed = 2 };
        /// <summary>
        /// Only the liftable kinds set ItemContainer, and Respawn may refill those with a random
        /// item.
        /// </summary>
        public enum BlockType { Normal = 1, ItemContainer = 2 }; //Timers 
        /// <summary>
        /// SweetTimer is set to this many seconds after the "Sweet" cue plays, and the cue is only
        /// tried again while SweetTimer is zero or below.
        /// </summary>
        const float INITIAL_SWEET_TIMER = 2f;
        /// <summary>
        /// Default size for ids that don't override Width and Height; tile ids such as 1, 2 and 6
        /// keep 32x32.
        /// </summary>
        const int BLOCKWIDTH = 32;
        const int BLOCKHEIGHT = 32;
        /// <summary>
        /// Respawn moves the block back here and measures the UFO's distance from this point.
        /// </summary>
        private Vector2 initialPosition;
        /// <summary>
        /// Seconds left before a destroyed block may come back; Destroy sets it and Respawn counts
        /// it down.
        /// </summary>
        private float respawnTimer;
        private float respawnTimerInitialAmount;
        /// <summary>
        /// IsCaptured as it was at the end of the last Update; UpdateFalling uses it to spot the
        /// first frame after the beam lets go.
        /// </summary>
        private bool previousIsCaptured;
        /// <summary>
        /// Used to skip this block when scanning levelBlocks, so two blocks sharing a key would
        /// ignore each other in every overlap test.
        /// </summary>
        public int BlockKeyID { get; set; } //Collission 
        /// <summary>
        /// Cleared at the start of each Update; it drives LiftTimer and the shake in Draw.
        /// </summary>
        private bool inBeam;
        /// <summary>
        /// Only isOnGround sets this and capture clears it; Draw uses it, with inBeam, to shake a
        /// block the beam is still trying to lift.
        /// </summary>
        private bool onGround;
        public BlockType CurrentBlockType { get; set; }
        public BlockStatus CurrentStatus { get; set; }
        public Texture2D Texture { get; set; }
        private Texture2D black;
        public int SmashCount { get; set; }
        /// <summary>
        /// These four item objects are made once, and Respawn re-adds the same instances to
        /// BlockItems.
        /// </summary>
        private Item healthItem;
        private Item smallHealthItem;
        private Item flashBombItem;
        private Item shieldItem;
        /// <summary>
        /// Top-left corner in world coordinates. It is a public field rather than a property so
        /// that Position.Y can be assigned directly.
        /// </summary>
        public Vector2 Position;
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Downward speed above which landing breaks the block. It stays 0 for plain tiles and is
        /// 9999 for the rock kinds.
        /// </summary>
        public float DestroySpeed { get; set; }
        /// <summary>
        /// Used three ways: the seconds the block must spend in the beam before it lifts, its share
        /// of the UFO's MaxWeight, and the multiplier for the damage it does to enemies.
        /// </summary>
        public float Weight { get; set; }
        public Vector2 Speed;
        public float SweetTimer { get; set; }
        public bool AllowRespawn { get; set; }
        public int Damage { get; set; }
        /// <summary>
        /// Seconds the block has spent in the beam without a break; Update resets it to 0 on any
        /// frame outside the beam.
        /// </summary>
        public float LiftTimer { get; set; }
        public bool IsCaptured { get; set; }
        /// <summary>
        /// Makes the UFO's PickupCounter go up only once per lift; Respawn clears it.
        /// </summary>
        public bool PickedUp { get; set; }
        public bool CausesCollission { get; set; }
        public int BlockID { get; set; }
        public Items BlockItems { get; set; }
        /// <summary>
        /// Used for the "Sweet" cue chance and the draw shake.
        /// </summary>
        private Random thisRandom; //Explossion Stuff. 
        private int particleCount;
        private Particle.ParticleType particleType;
        private float groundPosition;
        private Rectangle tranctorBeamRectangle;
        private float weight;
        /// <summary>
        /// Insets for BlockRectangle. X is trimmed on both sides and Y only at the top, so with a
        /// 64x64 texture, offsets 10 and 20 at (100,200) give Rectangle(110,220,44,44).
        /// </summary>
        private int xOffset;
        private int yOffset;
        /// <summary>
        /// The collision box for landing and overlap tests. It is sized from the texture and not
        /// from Width and Height, so ids that force 64x64 still collide at their texture size.
        /// </summary>
        public Rectangle BlockRectangle
        {
            get
            {
                return new Rectangle(Convert.ToInt32(Position.X + xOffset), Convert.ToInt32(Position.Y + yOffset), (Texture.Width - (xOffset * 2)), (Texture.Height - yOffset));
            }
        }
        /// <summary>
        /// The area tested against the tractor beam. Id 7 uses the texture less 2 pixels at each
        /// side, and every other id shrinks it by 20 on each side, so a 64x64 texture gives a 24x24
        /// box at the centre.
        /// </summary>
        public Rectangle AbductionRectangle
        {
            get
            {
                switch (BlockID)
                {
                    case 7:
                        return new Rectangle(Convert.ToInt32(Position.X + 2), Convert.ToInt32(Position.Y), Texture.Width - 4, Texture.Height);
                    default:
                        return new Rectangle(Convert.ToInt32(Position.X + 20), Convert.ToInt32(Position.Y + 20), Texture.Width - 40, Texture.Height - 40);
                }
                ;
            }
        }
        /// <summary>
        /// Textures load through the given ContentManager. An id outside 1 to 23 matches no case
        /// and leaves Texture unset. Ids without their own case keep Weight 1, DestroySpeed 0 and
        /// BlockType.Normal.
        /// </summary>
        public Block(int initialBlockID, Vector2 startPosition, ContentManager contentManager, bool intialCausesCollission, int initialBlockKeyID)
        {
            thisRandom = new Random();
            SmashCount = 0;
            Position = startPosition;
            // Vector2 is a struct, so this keeps its own copy of the start point even when
            // Position changes.
            initialPosition = Position;
            Width = BLOCKWIDTH;
            Height = BLOCKHEIGHT;
            CausesCollission = intialCausesCollission;
            CurrentBlockType = BlockType.Normal;
            CurrentStatus = BlockStatus.Normal;
            DestroySpeed = 0;
            BlockID = initialBlockID;
            BlockItems = new Items();
            IsCaptured = false;
            respawnTimer = 0f;
            // A destroyed block waits 10 seconds before it may respawn.
            respawnTimerInitialAmount = 10f;
            previousIsCaptured = false;
            LiftTimer = 0;
            Weight = 1.0f;
            PickedUp = false;
            AllowRespawn = true;
            black = contentManager.Load<Texture2D>("UI\\black");
            BlockKeyID = initialBlockKeyID;
            // Explosion defaults; the liftable ids replace the particle type, and hay also raises
            // the count to 150.
            particleCount = 100;
            particleType = Particle.ParticleType.Item;
            healthItem = new Item(contentManager, Item.ItemTypeID.Health);
            smallHealthItem = new Item(contentManager, Item.ItemTypeID.SmallHealth);
            flashBombItem = new Item(contentManager, Item.ItemTypeID.FlashBomb);
            shieldItem = new Item(contentManager, Item.ItemTypeID.Shield);
            xOffset = 0;
            yOffset = 0;
            switch (BlockID)
            {
                case 1:
                    Texture = contentManager.Load<Texture2D>("Blocks\\Ground");
                    break;
                case 2:
                    Texture = contentManager.Load<Texture2D>("Blocks\\Grass");
                    break;
                case 3:
                    Weight = 0.55f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\Hay");
                    Width = 64;
                    Height = 64;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 400f;
                    Damage = 75;
                    particleType = Particle.ParticleType.Hay;
                    particleCount = 150;
                    xOffset = 10;
                    yOffset = 10;
                    break;
                case 4:
                    Texture = contentManager.Load<Texture2D>("Blocks\\GrassLeftCorner");
                    break;
                case 5:
                    Weight = 1.0f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\Rock");
                    Width = 64;
                    Height = 64;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 9999f;
                    Damage = 150;
                    particleType = Particle.ParticleType.Rock;
                    xOffset = 10;
                    yOffset = 20;
                    break;
                case 6:
                    Texture = contentManager.Load<Texture2D>("Blocks\\Sand");
                    break;
                case 7:
                    Weight = 0.2f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\Keg");
                    // The keg takes its size from the texture. With AllowRespawn false, once
                    // destroyed it stays gone for the level.
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 400f;
                    Damage = 50;
                    particleType = Particle.ParticleType.Keg;
                    AllowRespawn = false;
                    break;
                case 8:
                    Texture = contentManager.Load<Texture2D>("Blocks\\Road");
                    break;
                case 9:
                    Weight = 0.5f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\Crate");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 600f;
                    Damage = 200;
                    particleType = Particle.ParticleType.Crate;
                    break;
                case 10:
                    Weight = 0.5f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\RockSmall1");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 9999f;
                    Damage = 75;
                    particleType = Particle.ParticleType.RockSmall;
                    xOffset = 5;
                    yOffset = 10;
                    break;
                case 11:
                    Weight = 0.5f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\RockSmall2");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 9999f;
                    Damage = 75;
                    particleType = Particle.ParticleType.RockSmall;
                    xOffset = 5;
                    yOffset = 10;
                    break;
                case 12:
                    Texture = contentManager.Load<Texture2D>("Blocks\\GroundLarge");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    break;
                case 13:
                    Texture = contentManager.Load<Texture2D>("Blocks\\GroundWithRoadLarge");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    break;
                case 14:
                    Texture = contentManager.Load<Texture2D>("Blocks\\SandLarge");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    break;
                case 15:
                    Texture = contentManager.Load<Texture2D>("Blocks\\DesertRoad");
                    break;
                case 16:
                    Texture = contentManager.Load<Texture2D>("Blocks\\DesertRoadEdge");
                    break;
                case 17:
                    Texture = contentManager.Load<Texture2D>("Blocks\\ForestGroundLarge");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    break;
                case 18:
                    Texture = contentManager.Load<Texture2D>("Blocks\\MoonGround");
                    break;
                case 19:
                    Texture = contentManager.Load<Texture2D>("Blocks\\MoonGroundLarge");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    break;
                case 20:
                    Weight = 1.0f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\MoonRock");
                    Width = 64;
                    Height = 64;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 9999f;
                    Damage = 150;
                    particleType = Particle.ParticleType.MoonRock;
                    xOffset = 10;
                    yOffset = 20;
                    break;
                case 21:
                    Weight = 0.5f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\MoonRockSmall1");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 9999f;
                    Damage = 75;
                    particleType = Particle.ParticleType.MoonRockSmall;
                    xOffset = 5;
                    yOffset = 10;
                    break;
                case 22:
                    Weight = 0.5f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\MoonRockSmall2");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 9999f;
                    Damage = 75;
                    particleType = Particle.ParticleType.MoonRockSmall;
                    xOffset = 5;
                    yOffset = 10;
                    break;
                case 23:
                    Weight = 0.5f;
                    Texture = contentManager.Load<Texture2D>("Blocks\\Crate2");
                    Width = Texture.Width;
                    Height = Texture.Height;
                    CurrentBlockType = BlockType.ItemContainer;
                    DestroySpeed = 600f;
                    Damage = 200;
                    particleType = Particle.ParticleType.Crate;
                    break;
            }
            // This runs after the switch so it acts on whichever texture the id chose.
            GameObject.FixSpriteZeroAlphaColors(Texture);
            groundPosition = 1120 - Height;
        }
        /// <summary>
        /// Bursts particles from the centre of the drawn size through the shared particle manager.
        /// </summary>
        public void StartExplossion()
        {
            Vector2 particlePosition = new Vector2(Position.X + Width / 2f, Position.Y + Height / 2f);
            Program.CurrentParticleManager.StartParticles(particlePosition, particleCount, particleType);
        }
        /// <summary>
        /// Plays the impact cue for this id. Ids not listed, including 10 and 11, get "SmallRock".
        /// Callers use this when the block hits an enemy but survives.
        /// </summary>
        private void PlayCollissionSound(SoundBank soundBank)
        {
            switch (BlockID)
            {
                case 3:
                    soundBank.PlayCue("Whoosh");
                    break;
                case 5:
                    soundBank.PlayCue("BigRock");
                    break;
                case 7:
                    soundBank.PlayCue("KegExplode");
                    break;
                case 9:
                    soundBank.PlayCue("CrateExplode");
                    break;
                case 10:
                case 11:
                    soundBank.PlayCue("SmallRock");
                    break;
                default:
                    soundBank.PlayCue("SmallRock");
                    break;
            }
        }
        /// <summary>
        /// Breaks the block. It plays the id's cue, marks the block Destroyed, bursts particles and
        /// restarts the respawn countdown. Any Inactive items are moved to the centre and made
        /// Active, so a 64x64 block at (100,200) puts a 16x16 item at (124,224).
        /// </summary>
        public void Destroy(SoundBank soundBank, UFO currentUFO)
        {
            switch (BlockID)
            {
                case 3:
                    soundBank.PlayCue("Whoosh");
                    break;
                case 5:
                    soundBank.PlayCue("BigRock");
                    break;
                case 7:
                    soundBank.PlayCue("KegExplode");
                    break;
                case 9:
                    soundBank.PlayCue("CrateExplode");
                    break;
                case 10:
                case 11:
                    soundBank.PlayCue("SmallRock");
                    break;
                default:
                    soundBank.PlayCue("SmallRock");
                    break;
            }
            CurrentStatus = BlockStatus.Destroyed;
            StartExplossion();
            respawnTimer = respawnTimerInitialAmount;
            // Rumble happens only when the UFO has a player index.
            if (currentUFO.CurrentPlayerIndex != null)
            {
                currentUFO.RumbleObject.Rumble_BlockHitsGround(currentUFO.CurrentPlayerIndex);
            }
            // Only Inactive items come out; items already Active or Destroyed keep their state and
            // position.
            foreach (Item iInBlock in BlockItems)
            {
                if (iInBlock.CurrentItemState == Item.ItemState.Inactive)
                {
                    iInBlock.CurrentItemState = Item.ItemState.Active;
                    iInBlock.Position = new Vector2(Position.X + (Width / 2) - (iInBlock.Width / 2), Position.Y + (Height / 2) - (iInBlock.Height / 2));
                }
            }
        }
        /// <summary>
        /// The steps run in order: the beam test, then the carry, fall or rest logic, then the item
        /// update, the respawn attempt and the LiftTimer update. previousIsCaptured is saved last,
        /// so next frame's UpdateFalling sees this frame's capture.
        /// </summary>
        public void Update(GameTime gameTime, UFO currentUFO, List<Rectangle> collissionRectangles, SoundBank soundBank, Enemies currentEnemies, Blocks levelBlocks, bool EnableEarthlingVoices, Awardments currentAwardments)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            inBeam = false;
            Rectangle enemyTractorBeam = currentUFO.TractorBeamEnemyRectange();
            // The block counts as in the beam only when the UFO is active, the block isn't
            // destroyed and the beam has some height.
            if (currentUFO.CurrentStatus == UFO.Status.Active && CurrentStatus != BlockStatus.Destroyed && currentUFO.TractorBeamHeight > 0)
            {
                if (AbductionRectangle.Intersects(enemyTractorBeam))
                {
                    inBeam = true;
                }
            }
            if (inBeam)
            {
                // blockTotalWeight is the UFO's current load. The block lifts once LiftTimer
                // passes its Weight, or at once while it is moving down, and only if it is already
                // captured or fits under MaxWeight. For example, hay (0.55) lifts after just over
                // 0.55 s in the beam, and a captured block stays held even if the load later
                // exceeds the limit.
                float blockTotalWeight = currentUFO.GetWeight(currentEnemies, levelBlocks);
                //If the lift timer exceeds the weight and the UFO can carry the block, load it.
                if ((LiftTimer > Weight || Speed.Y > 0) && (IsCaptured || blockTotalWeight + Weight <= currentUFO.MaxWeight))
                {
                    // While held, the block moves only upward at the beam speed and has no
                    // horizontal speed.
                    onGround = false;
                    IsCaptured = true;
                    Speed = new Vector2(0, currentUFO.TractorBeamSpeed);
                    // A block held across many frames adds to PickupCounter only once.
                    if (PickedUp == false)
                    {
                        currentUFO.PickupCounter++;
                        PickedUp = true;
                    }
                }
                else
                {
                    IsCaptured = false;
                    // The overweight warning comes only after the lift time has passed, not on the
                    // first frame the beam touches a heavy block.
                    if (LiftTimer > Weight && blockTotalWeight + Weight > currentUFO.MaxWeight)
                    {
                        currentUFO.WeightExceeded(soundBank);
                    }
                    // A block the beam can't lift still falls unless it rests on a collision
                    // rectangle or a stopped block.
                    if (isOnGround(collissionRectangles, levelBlocks, soundBank, currentUFO) == false)
                    {
                        UpdateFalling(currentUFO);
                    }
                }

                // This step uses the game time's elapsed seconds, while UpdateFalling uses
                // Program.ElapsedTime.
                Position = Position + (Speed * elapsed);
                // A block that rises past 85 below the UFO's Y snaps to 75 below it and hangs
                // there. With the UFO at Y 300, a block at 380 moves to 375. The other branch
                // keeps the block's bottom edge at or above Y 1120.
                if (Position.Y < currentUFO.Position.Y + 85)
                {
                    Position.Y = currentUFO.Position.Y + 75;
                }
                else if (Position.Y > 1120 - Height)
                {
                    Position.Y = 1120 - Height;
                }
            }
            else if (CurrentStatus == BlockStatus.Normal)
            {
                // Outside the beam and not destroyed: the block either rests or falls.
                IsCaptured = false;
                bool allowFall = false;
                // The exact compare works because every floor clamp assigns exactly 1120 - Height.
                if (Position.Y == 1120 - Height)
                {
                    allowFall = true;
                    Speed.X = 0;
                }
                else
                {
                    // The block rests if another normal block lies lower down and their collision
                    // boxes overlap.
                    foreach (Block currentBlock in levelBlocks)
                    {
                        if (BlockKeyID != currentBlock.BlockKeyID)
                        {
                            if (currentBlock.CurrentStatus == BlockStatus.Normal)
                            {
                                if (Position.Y < currentBlock.Position.Y)
                                {
                                    if (currentBlock.BlockRectangle.Intersects(this.BlockRectangle))
                                    {
                                        allowFall = true;
                                        Speed.X = 0;
                                    }
                                }
                            }
                        }
                    }
                }
                // This is a landing. Too fast breaks the block, otherwise it stops; for hay (400),
                // landing at 450 breaks it and 300 does not. HayDestroyedCounter goes up for every
                // kind of block.
                if (allowFall)
                {
                    if (Speed.Y > DestroySpeed)
                    {
                        Speed = Vector2.Zero;
                        Destroy(soundBank, currentUFO);
                        currentUFO.HayDestroyedCounter++;
                    }
                    else if (Speed != Vector2.Zero)
                    {
                        Speed = Vector2.Zero;
                    }
                }
                else
                {
                    // In the air, gravity applies first, then any enemies under the block take
                    // damage.
                    UpdateFalling(currentUFO);
                    DestroyOnEnemyCollission(soundBank, currentEnemies, currentUFO, EnableEarthlingVoices, currentAwardments);
                    //Hit ground. 
                    if (Position.Y > 1120 - Height && Speed.Y > DestroySpeed)
                    {
                        Destroy(soundBank, currentUFO);
                        currentUFO.HayDestroyedCounter++;
                        Position.Y = 1120 - Height;
                    }
                }
            }
            else
            {
                // A destroyed block can't be held.
                IsCaptured = false;
            }
            // Items update even while the block is destroyed, so released items keep moving and
            // can be collected.
            BlockItems.Update(gameTime, currentUFO, soundBank);
            // Respawn is only tried while destroyed, and it is tried again every frame until its
            // conditions hold.
            if (CurrentStatus == BlockStatus.Destroyed)
            {
                Respawn(currentUFO, currentEnemies, levelBlocks);
            }
            // LiftTimer only counts time in the beam without a break, so brief touches never add
            // up to a lift.
            if (inBeam == true)
            {
                LiftTimer += elapsed;
            }
            else
            {
                LiftTimer = 0;
            }
            previousIsCaptured = IsCaptured;
        }
        /// <summary>
        /// Only a block moving down can hurt enemies, and the test uses the full Width by Height
        /// box with no insets. Damage is (Speed.Y / 10) * Weight rounded by Convert.ToInt32, so hay
        /// at 500 gives 27.5, which rounds to 28.
        /// </summary>
        private void DestroyOnEnemyCollission(SoundBank soundBank, Enemies currentEnemies, UFO currentUFO, bool EnableEarthlingVoices, Awardments currentAwardments)
        {
            if (Speed.Y > 0)
            {
                Rectangle thisRect = new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y), Width, Height);
                // Each active enemy is checked. Once Destroy runs, the status check below makes
                // the block skip the rest of the enemies that frame.
                foreach (Enemy currentEnemy in currentEnemies)
                {
                    if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                    {
                        if (CurrentStatus == BlockStatus.Normal)
                        {
                            if (currentEnemy.EnemyRectangle.Intersects(thisRect))
                            {
                                switch (currentEnemy.CurrentEnemyClass)
                                {
                                    case Enemy.EnemyClass.Soldier:
                                    case Enemy.EnemyClass.Helpless:
                                    case Enemy.EnemyClass.Stationary:
                                        // SmashCount counts enemies hit during one fall;
                                        // isOnGround (on solid ground) and Respawn reset it.
                                        SmashCount++;
                                        // A dazed Mascot1 takes damage and gets back up, and the
                                        // block breaks if its health runs out. An alert one
                                        // guards, and the block always breaks.
                                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Mascot1)
                                        {
                                            if (currentEnemy.DazeTimer > 0)
                                            {
                                                currentEnemy.Health = currentEnemy.Health - Convert.ToInt32((Speed.Y / 10) * Weight);
                                                currentEnemy.DazeTimer = 0f;
                                                currentEnemy.CurrentMovementState = Enemy.MovementState.Walking;
                                                currentEnemy.Hit(soundBank, EnableEarthlingVoices);
                                                if (currentEnemy.Health <= 0 || (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker && currentEnemy.CurrentMovementState != Enemy.MovementState.Protecting))
                                                {
                                                    Destroy(soundBank, currentUFO);
                                                }
                                            }
                                            else
                                            {
                                                currentEnemy.Protect();
                                                Destroy(soundBank, currentUFO);
                                            }
                                        }
                                        else
                                        {
                                            // Stationary enemies take damage only when AllowDamage
                                            // is set. If the enemy is now at zero health, the
                                            // block survives and falls on; otherwise the block
                                            // breaks.
                                            if (currentEnemy.CurrentEnemyClass == Enemy.EnemyClass.Stationary)
                                            {
                                                if (currentEnemy.AllowDamage == true)
                                                {
                                                    currentEnemy.Health = currentEnemy.Health - Convert.ToInt32((Speed.Y / 10) * Weight);
                                                    currentEnemy.Hit(soundBank, false);
                                                }
                                                if (currentEnemy.Health <= 0)
                                                {
                                                    PlayCollissionSound(soundBank);
                                                    currentEnemy.Hit(soundBank, EnableEarthlingVoices);
                                                }
                                                else
                                                {
                                                    Destroy(soundBank, currentUFO);
                                                    if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                                                    {
                                                        currentEnemy.Hit(soundBank, EnableEarthlingVoices);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Soldier and Helpless enemies die outright, and the
                                                // block keeps falling.
                                                currentEnemy.Health = 0;
                                                PlayCollissionSound(soundBank);
                                                if (SweetTimer <= 0f)
                                                {
                                                    // Three of the 100 values hit, so the cue has a 3%
                                                    // chance. SweetTimer then blocks a repeat.
                                                    int chosenSound = thisRandom.Next(100);
                                                    switch (chosenSound)
                                                    {
                                                        case 34:
                                                        case 56:
                                                        case 82:
                                                            soundBank.PlayCue("Sweet");
                                                            SweetTimer = INITIAL_SWEET_TIMER;
                                                            break;
                                                    }
                                                }
                                                // A soldier kill also counts as a drop, and as a
                                                // high drop when falling faster than 750.
                                                if (currentEnemy.CurrentEnemyClass == Enemy.EnemyClass.Soldier)
                                                {
                                                    currentUFO.SoldierKillCounter++;
                                                    currentUFO.DropCounter++;
                                                    if (Speed.Y > 750)
                                                    {
                                                        currentUFO.HighDropCounter++;
                                                    }
                                                }
                                            }

                                        }
                                        break;
                                    // A vehicle that survives breaks the block. A vehicle that is
                                    // killed lets the block fall on and plays the explosion cue
                                    // instead.
                                    case Enemy.EnemyClass.Vehicle:
                                        currentEnemy.Health = currentEnemy.Health - Convert.ToInt32((Speed.Y / 10) * Weight);
                                        PlayCollissionSound(soundBank);
                                        if (currentEnemy.Health > 0)
                                        {
                                            currentEnemy.Hit(soundBank, EnableEarthlingVoices);
                                            Destroy(soundBank, currentUFO);
                                        }
                                        else
                                        {
                                            soundBank.PlayCue("UFOExplode");
                                        }
                                        break;
                                    // Among birds only the police helicopter reacts. Its damage
                                    // leaves out Weight, and other birds let the block pass
                                    // through.
                                    case Enemy.EnemyClass.Bird:
                                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                                        {
                                            currentEnemy.Health = currentEnemy.Health - Convert.ToInt32(Speed.Y / 10);
                                            currentEnemy.Hit(soundBank, EnableEarthlingVoices);
                                            Destroy(soundBank, currentUFO);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// On the first fall frame after release, the block takes half the UFO's horizontal speed
        /// and a small downward speed, so it drifts along the UFO's path. After that, gravity adds
        /// to Speed.Y each frame, and the floor clamp stops the bottom edge at Y 1120.
        /// </summary>
        private void UpdateFalling(UFO currentUFO)
        {
            if (previousIsCaptured == true)
            {
                Speed = new Vector2(currentUFO.Speed.X / 2, 1f);
            }
            else
            {
                Speed = new Vector2(Speed.X, Speed.Y + (GameObject.Gravity * Program.ElapsedTime));
            }
            Position = Position + (Speed * Program.ElapsedTime);
            if (Position.Y > 1120 - Height)
            {
                Position.Y = 1120 - Height;
            }
        }
        /// <summary>
        /// Blocks that allow it count down, then wait until the UFO is more than 1280 from the
        /// start point. The block then moves back to that point, but comes back only if no active
        /// enemy or normal block overlaps it; otherwise it stays Destroyed and tries again next
        /// frame.
        /// </summary>
        private void Respawn(UFO currentUFO, Enemies currentEnemies, Blocks levelBlocks)
        {
            if (AllowRespawn == true)
            {
                if (respawnTimer > 0)
                {
                    respawnTimer -= Program.ElapsedTime;
                }
                Vector2 myDistance = currentUFO.Position - initialPosition;
                float distanceDone = myDistance.Length();
                if (distanceDone > 1280 && respawnTimer <= 0)
                {
                    // The move comes before the area checks because enemyInArea and blockInArea
                    // test BlockRectangle at the current Position.
                    Position = initialPosition;
                    if (!enemyInArea(currentEnemies) && !blockInArea(levelBlocks))
                    {
                        CurrentStatus = BlockStatus.Normal;
                        Speed = Vector2.Zero;
                        PickedUp = false;
                        SmashCount = 0;
                        // Old items are marked Destroyed so Destroy, which releases only Inactive
                        // items, won't drop them again.
                        foreach (Item currentItem in BlockItems)
                        {
                            currentItem.CurrentItemState = Item.ItemState.Destroyed;
                        }

                        //Respawn item.
                        if (CurrentBlockType == BlockType.ItemContainer)
                        {
                            // The draw is 0 to 124 and the ranges don't overlap, so at most one
                            // item is added. Health takes 1–9 (9 values), flash bomb 21–34 (14),
                            // small health 51–69 (19) and shield 76–79 (4). That is 46 of 125
                            // draws with an item.
                            Random myrand = new Random();
                            int randomnumber = myrand.Next(125);
                            if (randomnumber > 0 && randomnumber < 10)
                            {
                                healthItem.CurrentItemState = Item.ItemState.Inactive;
                                BlockItems.Add(healthItem);
                            }
                            if (randomnumber > 20 && randomnumber < 35)
                            {
                                flashBombItem.CurrentItemState = Item.ItemState.Inactive;
                                BlockItems.Add(flashBombItem);
                            }
                            if (randomnumber > 50 && randomnumber < 70)
                            {
                                smallHealthItem.CurrentItemState = Item.ItemState.Inactive;
                                BlockItems.Add(smallHealthItem);
                            }
                            if (randomnumber > 75 && randomnumber < 80)
                            {
                                shieldItem.CurrentItemState = Item.ItemState.Inactive;
                                BlockItems.Add(shieldItem);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// True if any active enemy overlaps this block's collision box.
        /// </summary>
        private bool enemyInArea(Enemies currentEnemies)
        {
            foreach (Enemy currentEnemy in currentEnemies)
            {
                if (currentEnemy.CurrentStatus == Enemy.Status.Active)
                {
                    if (currentEnemy.EnemyRectangle.Intersects(BlockRectangle))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True if any other normal block overlaps this block's collision box.
        /// </summary>
        private bool blockInArea(Blocks currentBlocks)
        {
            foreach (Block currentBlock in currentBlocks)
            {
                if (currentBlock.CurrentStatus == Block.BlockStatus.Normal)
                {
                    if (currentBlock.BlockKeyID != this.BlockKeyID)
                    {
                        if (currentBlock.BlockRectangle.Intersects(BlockRectangle))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// First tests a 1-pixel strip just under the block against the static collision
        /// rectangles; a match also resets SmashCount. Then it looks for another normal, stopped
        /// block that overlaps and is not at the same position, and zeroes Speed on a match. Either
        /// match sets onGround.
        /// </summary>
        private bool isOnGround(List<Rectangle> collissionRectangles, Blocks levelBlocks, SoundBank soundBank, UFO currentUFO)
        {
            Rectangle justBelow = new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + Height + 1), Width, 1);
            foreach (Rectangle currentRect in collissionRectangles)
            {
                if (currentRect.Intersects(justBelow))
                {
                    onGround = true;
                    SmashCount = 0;
                    return true;
                }
            }

            foreach (Block currentBlock in levelBlocks)
            {
                if (currentBlock.CurrentStatus == BlockStatus.Normal)
                {
                    if (currentBlock.BlockKeyID != this.BlockKeyID)
                    {
                        if (currentBlock.BlockRectangle.Intersects(this.BlockRectangle) && this.Position != currentBlock.Position && currentBlock.Speed.Y == 0)
                        {
                            Speed = Vector2.Zero;
                            onGround = true;
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// A destroyed block isn't drawn, but its items still are. The texture is stretched to
        /// Width and Height. The shake offset is -2 to 1 and is added to both X and Y, so it moves
        /// along a diagonal.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (CurrentStatus != BlockStatus.Destroyed)
            {
                Vector2 drawPosition = currentCamera.GetDrawPosition(Position);
                int shakeDistance = 0;
                if (inBeam && onGround)
                {
                    shakeDistance = thisRandom.Next(-2, 2);
                }
                spriteBatch.Draw(Texture, new Rectangle(Convert.ToInt32(drawPosition.X + shakeDistance), Convert.ToInt32(drawPosition.Y + shakeDistance), Width, Height), Color.White);
            }
            BlockItems.Draw(spriteBatch, currentCamera);
        }
        /// <summary>
        /// Casting a non-Block throws InvalidCastException, and passing null throws
        /// NullReferenceException when Position is read.
        /// </summary>
        int IComparable.CompareTo(object obj)
        { //Helper method. 
            Block otherBlock = (Block)obj;
            return Position.X.CompareTo(otherBlock.Position.X);
        }
    }
}
