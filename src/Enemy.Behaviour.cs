/*
 * Holds the per-frame behaviour of a single enemy: movement helpers, shooting, fall damage, death,
 * respawn, animation timers, voice lines and looping vehicle sounds. Many helpers count a timer
 * down by Program.ElapsedTime and restart it when it runs out, so they keep their pacing only if
 * they are called once per frame. A shot begins when UpdateStationary's cooldown expires; FireShot
 * then picks a muzzle offset for the enemy type and aims at the UFO's middle. Damage reaches Hit,
 * which plays a voice and sets HitCooldown. Leaving the level sideways while falling leads to
 * Killed, and RespawnEnemy later restores the initial position, health and speed once the UFO is
 * far enough away.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Abduction
{
    public partial class Enemy
    {
        /// <summary>
        /// Values start at 1, so the default (zero) value of EnemyType is not one of the named
        /// types.
        /// </summary>
        public enum EnemyType
        {
            Farmer1 = 1,
            Cow1,
            Farmer2,
            BlueBird,
            RedBird,
            Cheerleader1,
            Jock1,
            Cheerleader2,
            Cow2,
            PickupTruck,
            ArmySoldier1,
            Policeman1,
            Policeman2,
            ArmySoldier2,
            Mascot1,
            Jock2,
            TownLady1,
            TownLady2,
            PoliceHelicopter,
            TownMan1,
            TownMan2,
            Alien1,
            Turrent1,
            Bunker,
            Bat1,
            Tank1,
            Chicken1,
            Alien2
        }

        /// <summary>
        /// Killed sets Dead, or Disabled for the vehicle, turret and mascot types, and RespawnEnemy
        /// returns an enemy to Active.
        /// </summary>
        public enum Status
        {
            Active = 0,
            Dead,
            Disabled,
            Expired
        }

        public enum MovementState
        {
            Falling = 0,
            Shooting,
            Walking,
            Captured,
            Flying,
            Protecting,
            Ducking,
            KnockedOut,
            Stopped
        }

        /// <summary>
        /// Values start at 1. Soldier enemies add to the UFO's SoldierKillCounter when they die
        /// from a fall or leave the level, and Bird enemies respawn Flying.
        /// </summary>
        public enum EnemyClass
        {
            Soldier = 1,
            Helpless,
            Bird,
            Vehicle,
            Stationary
        }

        /// <summary>
        /// Per-frame logic for enemies that stay in place, with special handling for the Bunker.
        /// The enemy is marked as on the ground and turned toward the UFO. It then takes a shooting
        /// or walking pose from the UFO's height, and fires when the cooldown has run out and the
        /// UFO is in range.
        /// </summary>
        private void UpdateStationary(UFO currentUFO, SoundBank soundBank)
        {
            bool FireShotNow = false;

            onGround = true;

            // The cooldown restarts as soon as it runs out, whether or not a shot is actually
            // fired below. A UFO that comes into range just after an expiry can therefore wait up
            // to a full cooldown before being shot at.
            if (shotCooldown > 0)
            {
                shotCooldown -= Program.ElapsedTime;
            }
            else
            {
                shotCooldown = shotCooldownInitialAmount;
                FireShotNow = true;
            }

            // Facing compares left edges (Position.X), not the centres that SetEnemyDirection
            // uses. An equal X faces left.
            if (currentUFO.Position.X > Position.X)
            {
                CurrentDirection = new Vector2 ( 1f, 0f);
            }
            else
            {
                CurrentDirection = new Vector2( -1f, 0f);
            }

            // The Y component set here is 0 when the UFO's Y is under 700 and 1 otherwise.
            // Together with the X sign, this yields the four directions that FireShot's Turrent1
            // case matches to pick its muzzle pair. A Bunker keeps whatever state and direction Y
            // it already had.
            if (currentUFO.Position.Y < 700f && currentEnemyType != EnemyType.Bunker)
            {
                CurrentMovementState = MovementState.Shooting;
                CurrentDirection = new Vector2 (CurrentDirection.X, 0);
            }
            else if (currentEnemyType != EnemyType.Bunker)
            {
                CurrentMovementState = MovementState.Walking;
                CurrentDirection = new Vector2(CurrentDirection.X, 1);
            }

            // A Bunker with no health left is shown in the Protecting state.
            if (currentEnemyType == EnemyType.Bunker && Health <= 0)
            {
                CurrentMovementState = MovementState.Protecting;
            }

            // Range check: the UFO's Y must be under 950 and its X within 800 units of Position.X
            // on either side. For example, an enemy at X 2000 can fire at a UFO between X 1200 and
            // 2800. A Bunker never passes this check, so it never shoots from here.
            bool CheckUFODistance = false;
            if (currentEnemyType != EnemyType.Bunker)
            {
                if (currentUFO.Position.Y < 950 &&
                    currentUFO.Position.X > Position.X - 800 && 
                    currentUFO.Position.X < Position.X + 800)
                    { 
                    CheckUFODistance = true;
                }
            }

            if (FireShotNow)
            {
                if (CheckUFODistance)
                {
                    // No shot is fired at a UFO whose status is GameOver.
                    if (currentUFO.CurrentStatus != UFO.Status.GameOver)
                    { FireShot(currentUFO, soundBank); }
                }
            }
        }

       
        /// <summary>
        /// Runs when the helicopter touches the UFO. Damage and knockback apply only when the UFO's
        /// HitCooldown has run out, so contact during that cooldown leaves the UFO untouched. The
        /// helicopter's direction-change timer is reset on every call either way.
        /// </summary>
        private void UpdateHelicopterCollission(UFO currentUFO, SoundBank soundBank)
        {
            if (currentUFO.HitCooldown <= 0)
            {
                currentUFO.Health -= 50;
                soundBank.PlayCue("MetalHit");
                currentUFO.Hit();

                float xForce = 1000;
                float yForce = 1000;

                // The direction components are rounded to whole numbers, so the UFO is pushed
                // along the helicopter's heading. For example, a heading of (-1, 0) gives a force
                // direction of (-1, 0) with speed (1000, 1000).
                int Xdir = Convert.ToInt32(CurrentDirection.X);
                int ydir = Convert.ToInt32(CurrentDirection.Y);

                currentUFO.ExternalForceDirection = new Vector2(Xdir, ydir);
                currentUFO.ExternalForceSpeed = new Vector2(xForce, yForce);
            }
            changeDirectionTimer = INITIAL_CHANGE_DIRECTION_TIME;
        }


        private void FireShot(UFO currentUFO, SoundBank soundBank)
        {
            eachShotTime = initialEachShotTime;
            Vector2 ShotMovementDirection;
            Vector2 shotFirePosition = new Vector2(0, 0);
            Vector2 shotFirePosition2 = new Vector2(0, 0);

            switch (currentEnemyType)
            { 
                // Mascot shots start at offset (54, 35) from Position.
                case EnemyType.Mascot1:
                    if (CurrentDirection == new Vector2(1f, 0f)) 
                    {
                        shotFirePosition = new Vector2(Position.X + 54, Position.Y + 35);
                    }
                    else
                    {
                        shotFirePosition = new Vector2(Position.X + 54, Position.Y + 35);
                    }
                    break;
                // Turrent1 has two barrels. Each of the four directions UpdateStationary can
                // produce gives a pair of muzzle points 10 or 11 units apart, and both are fired
                // below.
                case EnemyType.Turrent1:
                    if (CurrentDirection == new Vector2(1f, 0f)) 
                    {
                        shotFirePosition = new Vector2(Position.X + 34, Position.Y + 7);
                        shotFirePosition2 = new Vector2(Position.X + 45, Position.Y + 7);
                    }
                    else if (CurrentDirection == new Vector2( 1f, 1f)) 
                    {
                        shotFirePosition = new Vector2(Position.X + 43, Position.Y + 15);
                        shotFirePosition2 = new Vector2(Position.X + 54, Position.Y + 15);
                    }
                    else if (CurrentDirection == new Vector2(-1f, 0f)) 
                    {
                        shotFirePosition = new Vector2(Position.X + 17, Position.Y + 7);
                        shotFirePosition2 = new Vector2(Position.X + 28, Position.Y + 7);
                    }
                    else if (CurrentDirection == new Vector2(-1f, 1f)) 
                    {
                        shotFirePosition = new Vector2(Position.X + 9, Position.Y + 15);
                        shotFirePosition2 = new Vector2(Position.X + 19, Position.Y + 15);
                    }
                    break;
                // The helicopter picks one of three muzzles from the UFO's Y relative to its own:
                // more than Position.Y + 100, within 100 of Position.Y, or lower. The X offset
                // mirrors with facing. Example: a helicopter at Y 300 facing right, with the UFO
                // at Y 450, fires from offset (216, 59).
                case EnemyType.PoliceHelicopter:
                    if (CurrentDirection.X > 0)
                    {
                        if (currentUFO.Position.Y > Position.Y + 100)
                        {
                            shotFirePosition = new Vector2(Position.X + 216, Position.Y + 59);
                        }
                        else if (currentUFO.Position.Y <= Position.Y + 100 && currentUFO.Position.Y > Position.Y - 100)
                        {
                            shotFirePosition = new Vector2(Position.X + 222, Position.Y + 47);
                        }
                        else
                        {
                            shotFirePosition = new Vector2(Position.X + 216, Position.Y + 34);
                        }
                    }
                    else
                    {
                        if (currentUFO.Position.Y > Position.Y + 100)
                        {
                            shotFirePosition = new Vector2(Position.X + 96, Position.Y + 59);
                        }
                        else if (currentUFO.Position.Y <= Position.Y + 100 && currentUFO.Position.Y > Position.Y - 100)
                        {
                            shotFirePosition = new Vector2(Position.X + 90, Position.Y + 47);
                        }
                        else
                        {
                            shotFirePosition = new Vector2(Position.X + 96, Position.Y + 34);
                        }
                    }
                    break;
                // The tank compares the UFO's absolute Y against 800 and 600, so its three barrel
                // positions depend only on the UFO's height in the level, not on the tank's own Y.
                // Example: facing left with the UFO at Y 700 gives offset (12, 21).
                case EnemyType.Tank1:
                     if (CurrentDirection.X > 0)
                     {
                         if (currentUFO.Position.Y > 800)
                         {
                             shotFirePosition = new Vector2(Position.X + 192, Position.Y + 50);
                         }
                         else if (currentUFO.Position.Y > 600)
                         {
                             shotFirePosition = new Vector2(Position.X + 178, Position.Y + 20);
                         }
                         else
                         {
                             shotFirePosition = new Vector2(Position.X + 160, Position.Y + 0);
                         }
                     }
                     else
                     {
                         if (currentUFO.Position.Y > 800)
                         {
                             shotFirePosition = new Vector2(Position.X + 0, Position.Y + 48);
                         }
                         else if (currentUFO.Position.Y > 600)
                         {
                             shotFirePosition = new Vector2(Position.X + 12, Position.Y + 21);
                         }
                         else
                         {
                             shotFirePosition = new Vector2(Position.X + 29, Position.Y + 0);
                         }
                     }
                     break;

                // Every other enemy fires from offset (20, 3) when its direction is exactly (1,
                // 0), and from (3, 3) for any other direction, including directions with a nonzero
                // Y.
                default:
                    if (CurrentDirection == new Vector2(1f, 0f))
                    {
                        shotFirePosition = new Vector2(Position.X + 20, Position.Y + 3);
                    }
                    else
                    {
                        shotFirePosition = new Vector2(Position.X + 3, Position.Y + 3);
                    }

                break;
            }

            // Normalizing the muzzle-to-target vector gives a direction of length 1, whatever the
            // distance to the UFO.
            ShotMovementDirection = Vector2.Normalize(currentUFO.MiddlePosition - shotFirePosition);

            CurrentShots.FireShot(shotFirePosition, ShotMovementDirection, soundBank);
            // The second Turrent1 barrel reuses the first barrel's aim direction, so the two shots
            // travel in parallel.
            if (currentEnemyType == EnemyType.Turrent1)
            {
                CurrentShots.FireShot(shotFirePosition2, ShotMovementDirection, soundBank);
            }
        }

        /// <summary>
        /// Runs the dazed state. DazeTimer counts down on every call, without a lower bound.
        /// dazedCounter steps dazedIndex through 0 to dazedIndexMax inclusive, one step each time
        /// the counter runs out and restarts at dazedCounterMax.
        /// </summary>
        private void UpdateDazed()
        {
            DazeTimer -= Program.ElapsedTime;
            if (dazedCounter > 0f)
            {
                dazedCounter -= Program.ElapsedTime;
            }
            else
            {
                dazedCounter = dazedCounterMax;
                dazedIndex += 1;
                if (dazedIndex > dazedIndexMax)
                {
                    dazedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Once animationTimer drops below zero, the frame advances and the timer restarts at
        /// WalkingTimer. Frames wrap from MaxWalkingFrame back to 0, so MaxWalkingFrame itself is
        /// shown. The countdown and the advance happen on separate calls, so each frame lasts
        /// WalkingTimer plus up to one more frame's ElapsedTime.
        /// </summary>
        private void UpdateWalkingAnimationTimer()
        {
            if (animationTimer < 0)
            {
                animationTimer = WalkingTimer;
                currentFrame += 1;
                if (currentFrame > MaxWalkingFrame)
                {
                    currentFrame = 0;
                }
            }
            else
            {
                animationTimer -= Program.ElapsedTime;
            }
        }

        /// <summary>
        /// Uses the same scheme as the walking timer, with flyingFrameTime and MaxFlyingFrame.
        /// </summary>
        private void UpdateFlyingAnimationTimer()
        {
            if (animationTimer < 0)
            {
                animationTimer = flyingFrameTime;
                currentFrame += 1;
                if (currentFrame > MaxFlyingFrame)
                {
                    currentFrame = 0;
                }
            }
            else
            {
                animationTimer -= Program.ElapsedTime;
            }
        }

        /// <summary>
        /// Turns the enemy around at the level edges, but only while its direction is exactly (1,
        /// 0) or (-1, 0); a direction with a Y component is left alone. The right limit is
        /// LEVEL_WIDTH - Width, which keeps the whole sprite inside, and the left limit is X 0.
        /// </summary>
        private void KeepWithinLevel()
        {
            if (CurrentDirection == new Vector2 (1f, 0f) && Position.X > LEVEL_WIDTH - Width)
            {
                CurrentDirection = CurrentDirection * -1;
            }
            else if (CurrentDirection == new Vector2(-1f, 0f) && Position.X < 0)
            {
                CurrentDirection = CurrentDirection * -1;
            }
        }

        /// <summary>
        /// While the enemy is captured, capturedDirectionLeft flips each time capturedCounter runs
        /// out, and the counter then restarts at CAPTURE_ANIMATION_TIME.
        /// </summary>
        private void UpdateCapture()
        {
            CurrentMovementState = MovementState.Captured;

            if (capturedCounter > 0f)
            {
                capturedCounter -= Program.ElapsedTime;
            }
            else
            {
                capturedCounter = CAPTURE_ANIMATION_TIME;
                capturedDirectionLeft = !capturedDirectionLeft;
            }
        }

        /// <summary>
        /// Faces the UFO by comparing centres. Example: a UFO at X 100 with width 200 has its
        /// middle at 200, and an enemy at X 150 with a 40-wide rectangle has its middle at 170, so
        /// the enemy faces right. Equal centres face left.
        /// </summary>
        private void SetEnemyDirection(UFO currentUFO)
        {
            float ufoMiddle = currentUFO.Position.X + (currentUFO.Width / 2);
            float enemyMiddle = Position.X + (EnemyRectangle.Width / 2);

            if (ufoMiddle > enemyMiddle)
            {
                CurrentDirection = new Vector2 ( 1f, 0f);
            }
            else
            {
                CurrentDirection = new Vector2( -1f, 0f);
            }
        }

        private void UpdateFalling(UFO currentUFO, Level currentLevel)
        {
            // A captured enemy moves at half the UFO's horizontal speed with no vertical speed.
            // Otherwise, gravity times ElapsedTime is added to the vertical speed before the
            // position step.
            if (CurrentMovementState == MovementState.Captured)
            {
                Speed = new Vector2(currentUFO.Speed.X / 2, 0);
            }
            else
            {
                Speed = new Vector2 (Speed.X, Speed.Y + (GameObject.Gravity * Program.ElapsedTime));
            }

            Position += Speed * Program.ElapsedTime;

            // The mascot is clamped back inside the level here and again below, so leaving the
            // level never kills it.
            if (currentEnemyType == EnemyType.Mascot1)
            {
                if (Position.X > LEVEL_WIDTH - Width)
                {
                    Position = new Vector2(LEVEL_WIDTH - Width, Position.Y);
                }
                else if (Position.X < 0)
                {
                    Position = new Vector2(0, Position.Y);
                }
            }

            // On return the state is always Falling, even when it came in as Captured.
            CurrentMovementState = MovementState.Falling;

            // Any other enemy that is fully past the left edge (X below -Width) or beyond
            // LevelSize.X is killed. Soldier enemies also add to SoldierKillCounter, which Killed
            // itself does not touch.
            if (Position.X < -Width || Position.X > currentLevel.LevelSize.X)
            {
                if (currentEnemyType == EnemyType.Mascot1)
                {
                    if (Position.X < 0)
                    {
                       Position = new Vector2(0, Position.Y);
                    }

                    if (Position.X > currentLevel.LevelSize.X)
                    {
                        Position = new Vector2(currentLevel.LevelSize.X - Width, Position.Y);
                    }
                }
                else
                {
                    if (currentEnemyClass == EnemyClass.Soldier)
                    {
                        currentUFO.SoldierKillCounter += 1;
                    }
                    Killed(currentUFO);
                }
            }
        }

        /// <summary>
        /// Once the horizontal distance from patrolStartPosition exceeds patrolDistance, the enemy
        /// turns and the start point moves to the current position, so each leg is measured afresh.
        /// Example: start X 500, patrolDistance 200 and current X 710 give 210 &gt; 200, so it
        /// turns. A tank turns to face the UFO instead of simply reversing, so a tank already
        /// heading toward the UFO keeps going.
        /// </summary>
        private void CheckPatrolDistance(UFO currentUFO)
        {
            float tempPatrol = patrolStartPosition.X - Position.X;
            if (tempPatrol < 0)
            {
                tempPatrol = tempPatrol * -1;
            }

            if (tempPatrol > patrolDistance)
            {
                if (currentEnemyType == EnemyType.Tank1)
                {
                    if (Position.X > currentUFO.Position.X)
                    {
                        CurrentDirection = new Vector2(-1f, 0f);
                    }
                    else
                    {
                        CurrentDirection = new Vector2(1f, 0f);
                    }
                }
                else
                {
                    CurrentDirection = -1 * CurrentDirection;
                }

                patrolStartPosition = Position;
            }
        }

        /// <summary>
        /// After every flightPatrolDistance of horizontal travel from flightStartPosition, the
        /// vertical speed flips sign and the start point resets. The path zigzags up and down while
        /// the horizontal speed is unchanged.
        /// </summary>
        private void CheckFlightDistance()
        {
            float tempPatrol = flightStartPosition.X - Position.X;
            if (tempPatrol < 0)
            {
                tempPatrol = tempPatrol * -1;
            }

            if (tempPatrol > flightPatrolDistance)
            {
                Speed = new Vector2(Speed.X, Speed.Y * -1);
                flightStartPosition = Position;
            }
        }
        
        /// <summary>
        /// respawnTimer counts down on each call. Respawn also needs allowRespawn and a UFO more
        /// than 1280 units from initialPosition in straight-line distance. For example, a UFO
        /// offset by (1000, 900) is about 1345 away and qualifies, while one at (900, 900) is about
        /// 1273 away and does not.
        /// </summary>
        private void RespawnEnemy(UFO currentUFO, Blocks levelBlocks, List<Rectangle> collissionRectangles)
        {
            if (respawnTimer > 0)
            {
                respawnTimer -= Program.ElapsedTime;
            }

            Vector2 distanceVector = currentUFO.Position - initialPosition;
            float distance = distanceVector.Length();
          
            if (allowRespawn == true && distance > 1280f && respawnTimer <= 0)
            {
                // Restores status, pose, position, health, pickup and daze state, and speed. Bird
                // enemies come back Flying and all other classes Walking.
                CurrentStatus = Status.Active;
                if (currentEnemyClass == EnemyClass.Bird)
                {
                    CurrentMovementState = MovementState.Flying;
                }
                else
                {
                    CurrentMovementState = MovementState.Walking;
                }
                Position = initialPosition;
                Health = initialHealth;
                PickedUp = false;
                DazeTimer = 0;
                Speed = initialMovementSpeed;
            }
        }
        
        /// <summary>
        /// If the vertical speed s exceeds MIN_DAMAGE_SPEED, health drops by about 0.075 * s,
        /// because ((800 - s) / 800) - 1 equals -s / 800, which is then scaled by 60. Example: s =
        /// 1000 gives a factor of -1.25, so health drops by 75. Convert.ToInt32 rounds to the
        /// nearest integer, with ties going to the even number.
        /// </summary>
        private void ApplyFallDamage(SoundBank soundBank, UFO currentUFO, bool EnableEarthlingVoices)
        {
           if (Speed.Y > MIN_DAMAGE_SPEED)
           {
               float damageFactor = (800f - Speed.Y) / 800f;
               damageFactor = damageFactor - 1;
               // The mascot loses no health from falls but is still dazed and still takes the hit.
               if (currentEnemyType != EnemyType.Mascot1)
               {
                   Health = Health + (Convert.ToInt32(damageFactor * 60));
               }

               DazeTimer = dazeAmount;
               // A fatal fall only plays the splat and the rumble and counts soldiers. Status is
               // not changed here.
               if (Health <= 0)
               {
                   soundBank.PlayCue("Splat");
                   currentUFO.RumbleObject.Rumble_EnemyKilled(currentUFO.CurrentPlayerIndex);
                   if (currentEnemyClass == EnemyClass.Soldier)
                   {
                       currentUFO.SoldierKillCounter += 1;
                   }
               }
               else 
               {
                   if (currentUFO.CurrentPlayerIndex != null)
                   {
                       currentUFO.RumbleObject.Rumble_EnemyDazed(currentUFO.CurrentPlayerIndex);
                   }
                   Hit(soundBank, EnableEarthlingVoices);
               }
           }
           // Speed is reset to the initial movement speed after every call, whether or not the
           // fall did damage.
           Speed = initialMovementSpeed;
        }

        /// <summary>
        /// Marks the enemy dead, spawns death effects and awards the UFO its points. The bunker's
        /// particles start at the fixed offset (150, 5). Other enemies' particles start at the
        /// centre of previousTexture. Every gib is launched from the centre of Width by Height with
        /// a random value from -0.5 to 0.4, since Next(-5, 5) returns -5 to 4.
        /// </summary>
        private void Killed(UFO currentUFO)
        {
            CurrentStatus = Status.Dead;
            if (CurrentEnemyType == EnemyType.Bunker)
            {
                Vector2 deathLocationBunker = new Vector2(Position.X + 150, Position.Y + 5);
                Program.CurrentParticleManager.StartParticles(deathLocationBunker, deathParticleCount, deathParticleType);
            }
            else
            {
                Vector2 deathLocation = new Vector2(Position.X + previousTexture.Width / 2, Position.Y + previousTexture.Height / 2);
                Program.CurrentParticleManager.StartParticles(deathLocation, deathParticleCount, deathParticleType);

                Vector2 gibPosition = new Vector2(Position.X + Width / 2, Position.Y + Height / 2); 
                foreach(Gib thisGib in Gibs)
                {
                    float randomNumber = (newRandom.Next(-5, 5) * .1f);
                    thisGib.Position = gibPosition;
                    thisGib.LaunchGib(randomNumber);
                }
            }
                
            // Starts the countdown that RespawnEnemy waits on, and clears daze, pickup and hit
            // cooldown.
            respawnTimer = respawnTimerInitialAmount;
            DazeTimer = 0;
            PickedUp = false;
            HitCooldown = 0;

            currentUFO.Points += points;
            currentUFO.KilledCounter += 1;
            // These types end up Disabled instead of Dead, after their points and counters have
            // already been awarded.
            if (currentEnemyType == EnemyType.Mascot1 || currentEnemyType == EnemyType.PickupTruck 
                || currentEnemyType == EnemyType.PoliceHelicopter || currentEnemyType == EnemyType.Tank1 
                || currentEnemyType == EnemyType.Turrent1)
            {
                CurrentStatus = Status.Disabled;
            }
        }

        /// <summary>
        /// When GroundRectangle touches any collision rectangle, the enemy is marked as on the
        /// ground and snapped so that its bottom edge sits at Y 1120, whichever rectangle it
        /// touched.
        /// </summary>
        private bool isOnGround(Blocks levelBlocks, List<Rectangle> collissionRectangles)
        {
            if (CheckLevelCollission(levelBlocks, GroundRectangle, collissionRectangles))
            {
                onGround = true;
                Position = new Vector2(Position.X, 1120 - Height);
                return true;
            }
            else
            {
                onGround = false;
                return false;
            }
        }
        
        /// <summary>
        /// Returns at the first intersecting rectangle in list order and records that rectangle's
        /// top-left corner in lastGroundCollission. An empty list returns false and leaves
        /// lastGroundCollission unchanged.
        /// </summary>
        private bool CheckLevelCollission(Blocks levelBlocks, Rectangle thisEnemyRectangle, List<Rectangle> collissionRectangles)
        {
           foreach (Rectangle collissionRectangle in collissionRectangles)
           {
                if (thisEnemyRectangle.Intersects(collissionRectangle))
                {
                    lastGroundCollission = new Vector2(collissionRectangle.X, collissionRectangle.Y);
                    return true;
                }
           }
           return false;
        }

        /// <summary>
        /// Every call shows the health bar and sets HitCooldown, and a voice for the enemy type
        /// plays only when voices are enabled. The vehicle and turret types play the explosion only
        /// when Health is already zero or below, so health has to be reduced before this is called.
        /// Types without a case, such as the birds, Bat1 and the Bunker, stay silent.
        /// </summary>
        public void Hit(SoundBank soundBank, bool EnableEarthlingVoices)
        {
            ShowHealthCooldown = INITIAL_HEALTHBAR_TIMER;

            if (EnableEarthlingVoices == true)
            {
                switch (currentEnemyType)
                {
                    case EnemyType.Cow1:
                    case EnemyType.Cow2:
                        soundBank.PlayCue("Moo");
                        break;
                    case EnemyType.Farmer1:
                    case EnemyType.Farmer2:
                        soundBank.PlayCue("FarmerOuch");
                        break;
                    case EnemyType.Mascot1:
                        soundBank.PlayCue("MascotHurt");
                        break;
                    case EnemyType.Chicken1:
                        soundBank.PlayCue("Chicken");
                        break;
                    case EnemyType.Cheerleader1:
                    case EnemyType.Cheerleader2:
                        soundBank.PlayCue("CheerleaderScream");
                        break;
                    case EnemyType.Jock1:
                    case EnemyType.Jock2:
                        soundBank.PlayCue("JockOuch");
                        break;
                    case EnemyType.TownMan1:
                    case EnemyType.TownMan2:
                        soundBank.PlayCue("TownManOuch");
                        break;
                    case EnemyType.TownLady1:
                    case EnemyType.TownLady2:
                        soundBank.PlayCue("TownLadyOuch");
                        break;
                    case EnemyType.ArmySoldier1:
                    case EnemyType.ArmySoldier2:
                        soundBank.PlayCue("ArmyMenOuch");
                        break;
                    case EnemyType.PickupTruck:
                    case EnemyType.PoliceHelicopter:
                    case EnemyType.Turrent1:
                    case EnemyType.Tank1:
                        if (Health <= 0)
                        { 
                            soundBank.PlayCue("UFOExplode"); 
                        }
                        break;
                    case EnemyType.Policeman1:
                    case EnemyType.Policeman2:
                        soundBank.PlayCue("PoliceOuch");
                        break;
                    case EnemyType.Alien1:
                        soundBank.PlayCue("AlienOuch");
                        break;
                    default:
                        break;
                } 
            }
            HitCooldown = DEFAULT_HIT_COOLDOWN;
        }

        /// <summary>
        /// Plays a pick-up line only when voiceTimer is zero or below; this method sets voiceTimer
        /// but never counts it down. Types with several lines draw one at random. Random.Next
        /// excludes its upper bound, so Next(1, 9) yields 1 to 8, one value per listed line.
        /// </summary>
        private void PlayPickedUpSound(SoundBank soundBank, bool EnableEarthlingVoices)
        {
            if (EnableEarthlingVoices == true && voiceTimer <= 0)
            {
                voiceTimer = VOICE_COOLDOWN;
                switch (currentEnemyType)
                {
                    case EnemyType.Cow1:
                    case EnemyType.Cow2:
                        soundBank.PlayCue("Moo");
                        break;
                    case EnemyType.Farmer1:
                    case EnemyType.Farmer2:
                        int rndFarmer = newRandom.Next(1,9);
                        switch
                            (rndFarmer)
                        { 
                            case 1:
                                soundBank.PlayCue("FarmerPutMeDown");
                                break;
                            case 2:
                                soundBank.PlayCue("FarmerOhNo");
                                break;
                            case 3:
                                soundBank.PlayCue("FarmerWhyMe");
                                break;
                            case 4: 
                                soundBank.PlayCue("FarmerComeUpThere"); 
                                break;
                            case 5:
                                soundBank.PlayCue("FarmerThisCantBeGood");
                                break;
                            case 6:
                                soundBank.PlayCue("FarmerMars");
                                break;
                            case 7:
                                soundBank.PlayCue("FarmerMyLiver");
                                break;
                            case 8:
                                soundBank.PlayCue("FarmerYeeHaw");
                                break;
                            default:
                                soundBank.PlayCue("FarmerPutMeDown");
                                break;
                        } 
                        break;
                    case EnemyType.Mascot1:
                        soundBank.PlayCue("MascotPickedUp");
                        break;
                    case EnemyType.Chicken1:
                        soundBank.PlayCue("Chicken");
                        break;
                    case EnemyType.Cheerleader1:
                    case EnemyType.Cheerleader2:
                        // Next(1, 5) yields 1 to 4, so the scream is picked through case 4.
                        int rndCheerLeader = newRandom.Next(1,5);
                        switch
                            (rndCheerLeader)
                        { 
                            case 1:
                                soundBank.PlayCue("CheerleaderOhNo");
                                break;
                            case 2:
                                soundBank.PlayCue("CheerleaderLeaveMeAlone");
                                break;
                            case 3:
                                soundBank.PlayCue("CheerleaderHelp");
                                break;
                            case 4: 
                                soundBank.PlayCue("CheerleaderScream"); 
                                break;
                            default:
                                soundBank.PlayCue("CheerleaderScream");
                                break;
                        } 
                        break;
                    case EnemyType.Jock1:
                    case EnemyType.Jock2:
                        int rndJock = newRandom.Next(1,6);
                        switch
                            (rndJock)
                        { 
                            case 1:
                                soundBank.PlayCue("JockNotCoolBro");
                                break;
                            case 2:
                                soundBank.PlayCue("JockKnockItOff");
                                break;
                            case 3:
                                soundBank.PlayCue("JockLookingForAFight");
                                break;
                            case 4: 
                                soundBank.PlayCue("JockPutMeDown"); 
                                break;
                            case 5:
                                soundBank.PlayCue("JockKillMe");
                                break;
                            default:
                                soundBank.PlayCue("JockNotCoolBro");
                                break;
                        } 
                        break;
                    case EnemyType.TownMan1:
                    case EnemyType.TownMan2:
                        int rndTownMan = newRandom.Next(1,7);
                        switch
                            (rndTownMan)
                        { 
                            case 1:
                                soundBank.PlayCue("TownManThatsNotCool");
                                break;
                            case 2:
                                soundBank.PlayCue("TownManImTelling");
                                break;
                            case 3:
                                soundBank.PlayCue("TownManIDontBelieve");
                                break;
                            case 4: 
                                soundBank.PlayCue("TownManIWetMySelf"); 
                                break;
                            case 5:
                                soundBank.PlayCue("TownManWorstDayEver");
                                break;
                            case 6:
                                soundBank.PlayCue("TownManNoDie");
                                break;
                            default:
                                soundBank.PlayCue("TownManThatsNotCool");
                                break;
                        } 
                        break;
                    case EnemyType.TownLady1:
                    case EnemyType.TownLady2:
                        // Next(1, 4) yields 1 to 3, one value per listed line.
                        int rndTownLady = newRandom.Next(1,4);
                        switch
                            (rndTownLady)
                        { 
                            case 1:
                                soundBank.PlayCue("TownLadyDontTouchMe");
                                break;
                            case 2:
                                soundBank.PlayCue("TownLadyNoOneLovesYou");
                                break;
                            case 3:
                                soundBank.PlayCue("TownLadyGoAway");
                                break;
                            default:
                                soundBank.PlayCue("TownLadyDontTouchMe");
                                break;
                        } 
                        break;
                    case EnemyType.Policeman1:
                    case EnemyType.Policeman2:
                        int rndPoliceman = newRandom.Next(1,6);
                        switch
                            (rndPoliceman)
                        { 
                            case 1:
                                soundBank.PlayCue("PoliceIAmTheLaw");
                                break;
                            case 2:
                                soundBank.PlayCue("PoliceRegretThis");
                                break;
                            case 3:
                                soundBank.PlayCue("PoliceRespect");
                                break;
                            case 4: 
                                soundBank.PlayCue("PoliceBest"); 
                                break;
                            case 5:
                                soundBank.PlayCue("PoliceKillYou");
                                break;
                            default:
                                soundBank.PlayCue("PoliceIAmTheLaw");
                                break;
                        } 
                        break;
                    case EnemyType.Alien1:
                        int rndAlien = newRandom.Next(1,6);
                        switch
                            (rndAlien)
                        { 
                            case 1:
                                soundBank.PlayCue("AlienSaveMe");
                                break;
                            case 2:
                                soundBank.PlayCue("AlienFreedom");
                                break;
                            case 3:
                                soundBank.PlayCue("AlienWeComeInPeace");
                                break;
                            case 4: 
                                soundBank.PlayCue("Roswell"); 
                                break;
                            case 5:
                                soundBank.PlayCue("AlienPhoneHome");
                                break;
                            default:
                                soundBank.PlayCue("AlienSaveMe");
                                break;
                        } 
                        break;
                    case EnemyType.ArmySoldier1:
                    case EnemyType.ArmySoldier2:
                        int rnd = newRandom.Next(1,6);
                        switch
                            (rnd)
                        { 
                            case 1:
                                soundBank.PlayCue("ArmyMenAlienScum");
                                break;
                            case 2:
                                soundBank.PlayCue("ArmyMenBest");
                                break;
                            case 3:
                                soundBank.PlayCue("ArmyMenKillYou");
                                break;
                            case 4: 
                                soundBank.PlayCue("ArmyMenPay"); 
                                break;
                            case 5:
                                soundBank.PlayCue("ArmyMenAliensSuck");
                                break;
                            default:
                                soundBank.PlayCue("ArmyMenAlienScum");
                                break;
                        } 
                        break;
                    default:
                        break;
                } 
            }
        }

        /// <summary>
        /// Each call restarts protectingTimer, so calling it again while protecting extends the
        /// protection.
        /// </summary>
        public void Protect()
        {
            CurrentMovementState = MovementState.Protecting;
            protectingTimer = INITIAL_PROTECTING_TIMER;
        }

        /// <summary>
        /// Keeps the helicopter's loop sound going while the helicopter is Active and stops it
        /// otherwise. The sound restarts only after it has finished and loopSoundTimer has reached
        /// zero. The timer counts down on calls where the sound is playing or the timer is still
        /// positive.
        /// </summary>
        public void PlayHelicopter(SoundBank soundBank)
        {
            if (currentEnemyType == EnemyType.PoliceHelicopter)
            {
                if (soundEffectInstance != null)
                {
                    if (CurrentStatus == Status.Active)
                    {
                        if (soundEffectInstance.State != SoundState.Playing && loopSoundTimer <= 0)
                        {
                            // Volume is the sound-effect level divided by 5; for example, level 3
                            // gives 0.6.
                            float globalHelicopterSoundVolume = Convert.ToInt64(Program.CurrentMusic.CurrentSoundEffectVolumeLevel) / 5f;
                            loopSoundTimer = LOOP_SOUND_TIME; //Because the sound is plying locally, need to stagger the volume so that they are not ending all at the same time
                            soundEffectInstance.Volume = globalHelicopterSoundVolume;
                            soundEffectInstance.Play();
                        }
                        else if (loopSoundTimer > 0)
                        {
                            loopSoundTimer -= Program.ElapsedTime;
                        }
                    }
                    else
                    {
                        if (soundEffectInstance.State == SoundState.Playing)
                        {
                            soundEffectInstance.Stop();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same looping scheme as PlayHelicopter. The tank sound plays only while the tank
        /// is Active and Walking, and is stopped in any other state.
        /// </summary>
        public void PlayTank(SoundBank soundBank)
        {
            if (currentEnemyType == EnemyType.Tank1)
            {
                if (soundEffectInstance != null)
                {
                    if (CurrentStatus == Status.Active && CurrentMovementState == MovementState.Walking)
                    {
                        if (soundEffectInstance.State != SoundState.Playing && loopSoundTimer <= 0)
                        {
                            float globalSoundVolume = Convert.ToInt64(Program.CurrentMusic.CurrentSoundEffectVolumeLevel) / 5f;
                            loopSoundTimer = LOOP_SOUND_TIME; //Because the sound is plying locally, need to stagger the volume so that they are not ending all at the same time
                            soundEffectInstance.Volume = globalSoundVolume;
                            soundEffectInstance.Play();
                        }
                        else if (loopSoundTimer > 0)
                        {
                            loopSoundTimer -= Program.ElapsedTime;
                        }
                    }
                    else
                    {
                        if (soundEffectInstance.State == SoundState.Playing)
                        {
                            soundEffectInstance.Stop();
                        }
                    }
                }
            }
        }

        public void StopLoopingSounds()
        {
        }
    }
}
