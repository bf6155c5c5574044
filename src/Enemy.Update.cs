/*
 * Runs one frame of an enemy's behaviour, with times scaled by Program.ElapsedTime. It first ticks
 * the enemy's shots, gibs and display timers, then picks a branch by enemy class: ground walkers
 * that patrol, fall, duck, shoot and can be lifted by the tractor beam; flying birds and the
 * police helicopter; vehicles; and stationary enemies. inBeam is cleared every frame before the
 * class branch runs, and the class branch may set it again, so LiftTimer at the end grows only
 * over frames spent in the beam without a break. Enemies that are not Active respawn, unless they
 * are Disabled or Expired.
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
using Ouya.Console.Api;

namespace Abduction
{
	public partial class Enemy
	{
		#region update
		/// <summary>
		/// Main per-frame entry point. Shots, gibs and the abduction message are advanced before
		/// the status check, so they keep moving after the enemy has died and while it waits to
		/// respawn.
		/// </summary>
		public void Update(Level currentLevel, UFO currentUFO, SoundBank soundBank,
			List<Rectangle> collissionRectangles, bool EnableShooting, Enemies currentEnemies, bool EnableEarthlingVoices, Awardments currentAwardments, Camera currentCamera)
		{
			PlayHelicopter(soundBank);
			PlayTank(soundBank);
			// Shots get the enemy list and collision rectangles so they can do their own hit tests
			// this frame.
			CurrentShots.Update(currentLevel, currentUFO, soundBank, collissionRectangles, currentEnemies);
			
			foreach(Gib g in Gibs)
			{
				g.Update(currentCamera);
			}
			
			//displaying the abducted message
			if (displayAbductionTimer > 0)
			{
				// The abducted message floats upward (Y decreases) at ABDUCTION_MESSAGE_SPEED per
				// unit of elapsed time until its timer runs out.
				displayAbductionTimer -= Program.ElapsedTime;
				abductionPosition = new Vector2(abductionPosition.X, abductionPosition.Y - Program.ElapsedTime * ABDUCTION_MESSAGE_SPEED);
			}

			//the health cooldown
			if (ShowHealthCooldown > 0)
			{
				ShowHealthCooldown -= Program.ElapsedTime;
			}

			// handle active and inactive enemies and respawning
			if (this.CurrentStatus == Status.Active)
			{
				// update beam animation
				if (inBeam)
				{
					// The beam frame steps forward once per inBeamFrameTime and wraps. With 4
					// textures the frames run 0,1,2,3,0. This reads the inBeam value left over
					// from the previous frame, because inBeam is reset further down.
					if (inBeamFrameTimer > 0)
					{
						inBeamFrameTimer -= Program.ElapsedTime;
					}
					else
					{
						inBeamFrame++;
						inBeamFrameTimer = inBeamFrameTime;
						if (inBeamFrame > this.inBeamTextures.Count - 1)
							inBeamFrame = 0;
					}
				}

				//hit cooldown
				if (HitCooldown > 0)
				{
					HitCooldown -= Program.ElapsedTime;
				}
				
				if (voiceTimer > 0)
				{
					voiceTimer -= Program.ElapsedTime;
				}
				
				// Cleared on every frame. The beam branches below set it again only while the
				// capture rectangle still overlaps the beam, and LiftTimer is reset at the end
				// when it stays false.
				inBeam = false;
				
				// Snapshot taken before any state change this frame. It is compared with the state
				// after UpdateCapture so the picked-up sound plays only on the first captured
				// frame.
				PreviousMovementState = CurrentMovementState;
				
				// necessary for bird shooting
				Rectangle UFORectangle = new Rectangle(Convert.ToInt32(currentUFO.Position.X),
				                                       Convert.ToInt32(currentUFO.Position.Y),
				                                       currentUFO.Width, currentUFO.Height);
				
				// Each case must end in break. The nested breaks inside the beam code leave early,
				// which skips the falling, weight and movement checks for that frame.
				switch(currentEnemyClass)
				{
					case Enemy.EnemyClass.Soldier:
					case Enemy.EnemyClass.Helpless:
						// if the UFO is in the air and the tractor beam is RELEASED and the enemy gets into the beam
						float beamWeight;
						// The beam counts only while the UFO is Active, the beam is extended
						// (height > 0) and the capture rectangle overlaps the beam's enemy
						// rectangle.
						if (currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.TractorBeamHeight > 0
						    && CaptureRectangle.Intersects(currentUFO.TractorBeamEnemyRectange()))
						{
							// Weight the UFO reports for its current beam load, fetched once and
							// then compared against MaxWeight below.
							beamWeight = currentUFO.GetWeight(currentEnemies, currentLevel.LevelBlocks);
							inBeam = true;
							// Weight also works as a delay in elapsed time: the enemy must sit in
							// the beam without a break for longer than its Weight before it lifts.
							// An enemy that is already falling (Speed.Y > 0) skips the wait.
							if (LiftTimer > this.Weight || this.Speed.Y > 0) //if it has left the ground or it is falling, finalize the abduction
							{
								//weight
								if (CurrentMovementState == Enemy.MovementState.Captured ||
								   beamWeight + this.Weight <= currentUFO.MaxWeight)
								{
									this.onGround = false;
									
									// Horizontal speed is dropped, so a lifted enemy moves only
									// vertically, at the beam's speed.
									this.Speed = new Vector2(0, currentUFO.TractorBeamSpeed);
									
									Vector2 newPos = Position + this.Speed * Program.ElapsedTime;
																				
									//check if it intersects a block
									bool intersectsBlock = false;
									
									// The test uses the current EnemyRectangle, not newPos. A
									// captured block in the beam that overlaps the enemy stops the
									// enemy from rising this frame.
									foreach(Block block in currentLevel.LevelBlocks)
									{
										if (block.CurrentStatus == Block.BlockStatus.Normal && block.IsCaptured && block.BlockRectangle.Intersects(EnemyRectangle))
										{
											intersectsBlock = true;
											break;
										}
									}
										
									if (!intersectsBlock)
									{
										this.Position = newPos;
									}

									// finalize
									if (currentEnemyClass == Enemy.EnemyClass.Soldier)
									{
										// Soldiers are held 75 units below the UFO's top and never
										// finish an abduction. They hang in the beam until
										// released.
										if (this.Position.Y < currentUFO.Position.Y + 75)
										{
											Position = new Vector2(Position.X, currentUFO.Position.Y + 75);
										}
									}
									else if (currentEnemyClass == Enemy.EnemyClass.Helpless)
									{
										// A Helpless enemy is abducted once its bottom edge
										// (Position.Y + dimensions.Y) rises above the UFO's Y +
										// 75.
										if (this.Position.Y + this.dimensions.Y < currentUFO.Position.Y + 75) //hard-coded
										{
											CurrentStatus = Status.Dead;

											//spawn the abducted message (it moves up and disappears)
											displayAbductionTimer = INITIAL_ABDUCTION_DISPLAY_TIME;

											//helpless "loses their life" (so you can spawn the next one)
											Vector2 startPosition = new Vector2(currentUFO.Position.X + currentUFO.Width / 2 - 25,
			                                    currentUFO.Position.Y + currentUFO.Height / 2 - 25);
											// The burst of 100 item particles is centred on the
											// UFO, offset by 25 in each direction.
											Program.CurrentParticleManager.StartParticles(startPosition, 100, Particle.ParticleType.Item);
											
											if (this.currentEnemyType == Enemy.EnemyType.Cow1 || this.currentEnemyType == Enemy.EnemyType.Cow2)
											{
												currentUFO.CowAbducted = true; // for awardments
											}
											
											//display message
											this.abductionPosition = new Vector2(currentUFO.Position.X + currentUFO.Width / 2 - AbductedMessage.Width / 2,
			                                     currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET);
											
											// Moving back to the start position together with
											// Status.Dead lets the respawn code bring the enemy
											// back where it began.
											Position = initialPosition;
											
											//award points (if he is in a multi abduction)
											if (currentUFO.MultiAbductionTimer > 0f)
											{
												doubleAbduction = true;
												currentUFO.Points += this.points * 2;
												currentUFO.DoubleAbductionCount++;
												currentAwardments.DoubleAbduction = true;
											}
											else
											{
												doubleAbduction = false;
												currentUFO.Points += this.points;
											}
											
											//play abducted sound
											soundBank.PlayCue("Abducted");
											
											//increase counters for awards
											if (currentEnemyType != Enemy.EnemyType.Chicken1 && currentEnemyType != Enemy.EnemyType.BlueBird && currentEnemyType != Enemy.EnemyType.RedBird)
											{
												currentUFO.AbductionCounter++;
											}
											
											currentUFO.Abducted();
										}
									}

									// Runs on every lifted frame, including the frame on which the
									// abduction finishes, after the status has been set to Dead.
									UpdateCapture();
									if (PreviousMovementState != MovementState.Captured)
									{
										PlayPickedUpSound(soundBank, EnableEarthlingVoices);
									}
									if (!this.PickedUp)
									{
										this.PickedUp = true;
									}
									// Leaves the Soldier/Helpless case, so a lifted enemy skips
									// the overweight warning and the ground checks.
									break;
								}
							}
							// Reached when the lift delay has not passed yet, or when it has
							// passed but the load is too heavy. Only the second case warns the
							// UFO, and it does so on every such frame.
							if (this.LiftTimer > this.Weight && beamWeight + this.Weight > currentUFO.MaxWeight)
							{
								currentUFO.WeightExceeded(soundBank);
							}
							//if it has already collided with the ground, dont check for falling and damage
							if (!isOnGround(currentLevel.LevelBlocks, collissionRectangles))
							{
								UpdateFalling(currentUFO, currentLevel);
							}
						}
						else
						{
							//if it wasnt captured by the tractor beam, check for falling and damage
							if (!isOnGround(currentLevel.LevelBlocks, collissionRectangles))
							{
								UpdateFalling(currentUFO, currentLevel);
							}
							else
							{
								switch (CurrentMovementState)
								{
									// Landing: the enemy snaps onto the top of the last ground it
									// hit, measured with the texture height, and then goes back to
									// walking.
									case Enemy.MovementState.Falling:
										//idle sound and damage
										this.Position = new Vector2(Position.X, lastGroundCollission.Y - this.previousTexture.Height);

										//update patrol start position too because we don't want to start following a different path (could be totally out of bounds)
										patrolStartPosition = Position;
									
										CurrentMovementState = MovementState.Walking;

										// Fall damage is applied once, on the landing frame,
										// because the state leaves Falling right away.
										ApplyFallDamage(soundBank, currentUFO, EnableEarthlingVoices);
									
										break;
									case Enemy.MovementState.Walking:
										UpdateWalkingAnimationTimer();
										//patrol
										this.Speed = new Vector2(this.Speed.X, 0);
										
										// A dazed walker runs only the daze update and neither
										// moves, shoots nor ducks until DazeTimer runs out.
										if (this.DazeTimer > 0)
										{
											UpdateDazed();
										}
										else
										{
											// if the enemy is a soldier, check if he can shoot the UFO
											if (currentEnemyClass == Enemy.EnemyClass.Soldier)
											{
												// soldiers can shoot the UFO only if they are on the ground and they are on the screen at most
												Rectangle UFONearRectangle = new Rectangle(Convert.ToInt32(this.Position.X - 500), Convert.ToInt32(this.Position.Y - 700), 1000, 700);
												
												if (EnableShooting && currentUFO.CurrentStatus == UFO.Status.Active && UFONearRectangle.Intersects(UFORectangle))
												{
													// patrolTime runs down only while the UFO is inside
													// the window. Once it reaches zero the soldier
													// switches to Shooting with a full shootingTime.
													if (patrolTime > 0)
													{
														patrolTime -= Program.ElapsedTime;
													}
													else
													{
														shootingTime = initialShootingTime;
														CurrentMovementState = MovementState.Shooting;
													}
												}
											}
											
											
											// Speed.Y was just set to zero, so a zero X means the
											// enemy is standing still. The whole movementSpeed
											// vector is restored.
											if (this.Speed.X == 0)
											{
												Speed = movementSpeed;
											}

											CheckPatrolDistance(currentUFO);
											
											// Speed is multiplied by CurrentDirection one
											// component at a time, so a direction of (-1, 0) walks
											// left at the same speed.
											Vector2 newPosition = Position + this.Speed * this.CurrentDirection * Program.ElapsedTime;
											
											// level collission
											if (!CheckLevelCollission(currentLevel.LevelBlocks, new Rectangle(Convert.ToInt32(newPosition.X), Convert.ToInt32(newPosition.Y),
											                                                                 this.previousTexture.Width,
											                                                                 this.previousTexture.Height),
											                         	collissionRectangles))
											{
												Position = newPosition;
												// Runs only after a successful move, so a blocked
												// frame never pushes the enemy past the level
												// limits.
												KeepWithinLevel();
											}
											else //change the direction if he can't walk in that direction
											{
												this.CurrentDirection *= -1;
											}
											
											//check for nearby UFO (civillians crouch)
											if (currentEnemyType == Enemy.EnemyType.Cheerleader1 || currentEnemyType == Enemy.EnemyType.Cheerleader2
											    || currentEnemyType == Enemy.EnemyType.TownLady1 || currentEnemyType == Enemy.EnemyType.TownLady2
											    || currentEnemyType == Enemy.EnemyType.TownMan1 || currentEnemyType == Enemy.EnemyType.TownMan2
											    || currentEnemyType == Enemy.EnemyType.Alien1 || currentEnemyType == Enemy.EnemyType.Alien2)
											{
												// Civilians duck when the UFO enters a 400×100 box
												// around their position. They stand up again only
												// after it leaves a wider 600×100 box, so an enemy
												// near the edge does not switch back and forth every
												// frame.
												Rectangle UFOCrouchNearRectangle = new Rectangle(Convert.ToInt32(Position.X - 200),
												                                           Convert.ToInt32(Position.Y - 50),
												                                           400, 100);
												if (currentUFO.BoundingBox.Intersects(UFOCrouchNearRectangle))
												{
													this.CurrentMovementState = MovementState.Ducking;
												}
											}
										}
										break;
									case Enemy.MovementState.Ducking:
										//check for nearby UFO (civillians crouch)
										Rectangle NearUFORectangle = new Rectangle(Convert.ToInt32(Position.X - 300),
										                                           Convert.ToInt32(Position.Y - 50),
										                                           600, 100);
										if (!currentUFO.BoundingBox.Intersects(NearUFORectangle))
										{
											CurrentMovementState = MovementState.Walking;
										}
										break;
										
									case Enemy.MovementState.Shooting:
										//patrol do nothing with the movement, start a shooting timer
										this.Speed = new Vector2(this.Speed.X, 0);
										UpdateShooting(currentUFO, soundBank);
										break;
									// This point is reached only when the enemy is on the ground
									// and out of the beam, so a released captive walks again.
									case Enemy.MovementState.Captured:
										// no longer captured
										CurrentMovementState = MovementState.Walking;
										break;
									case Enemy.MovementState.Protecting:
										// While protectingTimer counts down the enemy stays in
										// place. When it runs out the enemy patrols again.
										if (protectingTimer > 0)
										{
											protectingTimer -= Program.ElapsedTime;
										}
										else
										{
											CurrentMovementState = Enemy.MovementState.Walking;
										}
										break;
								}
								//enemies are not under the ground
								if (this.Position.Y > 1120 - this.Height)
								{
									this.Position = new Vector2(this.Position.X, 1120 - this.Height);
								}
							}
						}
						break;
					case Enemy.EnemyClass.Bird:
						// Every bird-class enemy advances its flight animation first, whatever
						// type it is.
						UpdateFlyingAnimationTimer();
						switch (currentEnemyType)
						{
							case Enemy.EnemyType.PoliceHelicopter:
								// Steering and shooting happen first. The move below uses the
								// direction chosen there.
								UpdatePoliceHelicopter(currentUFO, soundBank);

								Vector2 helicopterPosition = Position + this.Speed * this.CurrentDirection * Program.ElapsedTime;
								
								// ufo collission
								if (currentUFO.BoundingBox.Intersects(EnemyRectangle))
								{
									// Total UFO speed is |X| + |Y|. In this branch the type is
									// always PoliceHelicopter, so the helicopter's collision
									// handler runs and the helicopter keeps moving.
									float UFOSpeedX = currentUFO.Speed.X;
									float UFOSpeedY = currentUFO.Speed.Y;
									
									if (UFOSpeedX < 0)
										UFOSpeedX *= -1;
									
									if (UFOSpeedY < 0)
										UFOSpeedY *= -1;
									
									float totalUFOSpeed = UFOSpeedX + UFOSpeedY;
									
									if (currentEnemyType == Enemy.EnemyType.PoliceHelicopter)
									{
										UpdateHelicopterCollission(currentUFO, soundBank);
										Position = helicopterPosition;
									}
									else if (totalUFOSpeed > 25)
									{
										Killed(currentUFO);
										currentUFO.BirdKilledCounter++;
										soundBank.PlayCue("LittleSplat");
										currentUFO.RumbleObject.Rumble_BirdHit(currentUFO.CurrentPlayerIndex);
									}
									else
									{
										CurrentDirection *= -1;
										helicopterPosition = Position + this.Speed * this.CurrentDirection * Program.ElapsedTime;
										Position = helicopterPosition;
									}
								}
								else if (!CheckLevelCollission(currentLevel.LevelBlocks, new Rectangle(Convert.ToInt32(helicopterPosition.X),
												                                                Convert.ToInt32(helicopterPosition.Y),
												                                                this.previousTexture.Width,
												                                                this.previousTexture.Height),
												         		collissionRectangles))
								{
									Position = helicopterPosition;
								}
								else //change the direction if he can't walk in that direction
								{
									this.CurrentDirection *= -1;
								}
								break;
							default:
								// Other bird types can be beamed. They follow the same weight
								// rules as ground enemies but always wait for the lift delay.
								if (currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.TractorBeamHeight > 0 //if ufo is capturing
								    && CaptureRectangle.Intersects(currentUFO.TractorBeamEnemyRectange()))
								{
									beamWeight = currentUFO.GetWeight(currentEnemies, currentLevel.LevelBlocks);
									inBeam = true;
									// Unlike walkers, there is no shortcut for falling: lifting
									// starts only after a continuous beam time longer than Weight.
									if (LiftTimer > this.Weight)
									{
										//weight
										if (CurrentMovementState == Enemy.MovementState.Captured
										    || beamWeight + this.Weight <= currentUFO.MaxWeight)
										{
											this.onGround = false;
											
											this.Speed = new Vector2(0, currentUFO.TractorBeamSpeed);
											
											Vector2 newPos = Position + this.Speed * Program.ElapsedTime;
																						
											//check if it intersects a block
											bool intersectsBlock = false;
											
											foreach(Block block in currentLevel.LevelBlocks)
											{
												if (block.CurrentStatus == Block.BlockStatus.Normal && block.IsCaptured && block.BlockRectangle.Intersects(EnemyRectangle))
												{
													intersectsBlock = true;
													break;
												}
											}
												
											if (!intersectsBlock)
											{
												this.Position = newPos;
											}
											
											// Birds finish at a limit of 80 below the UFO's top
											// instead of 75.
											if (this.Position.Y + this.dimensions.Y < currentUFO.Position.Y + 80) //hard-coded
											{
												CurrentStatus = Status.Dead;

												//spawn the abducted message (it moves up and disappears)
												displayAbductionTimer = INITIAL_ABDUCTION_DISPLAY_TIME;

												// Particles start at the bird's horizontal centre,
												// near the height where the message appears.
												Vector2 startPosition = new Vector2(Position.X + this.Width/2,
				                                    currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET + this.DoubleAbductedMessage.Height/2);
												Program.CurrentParticleManager.StartParticles(startPosition, 75, Particle.ParticleType.Item);
												
												//display message
												this.abductionPosition = new Vector2(currentUFO.Position.X + currentUFO.Width / 2 - AbductedMessage.Width / 2,
				                                     currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET);
												
												Position = initialPosition;
												
												//award points (if he is in a multi abduction)
												if (currentUFO.MultiAbductionTimer > 0f)
												{
													doubleAbduction = true;
													currentUFO.Points += this.points * 2;
													currentUFO.DoubleAbductionCount++;
													currentAwardments.DoubleAbduction = true;
												}
												else
												{
													doubleAbduction = false;
													currentUFO.Points += this.points;
												}
												
												//play abducted sound
												soundBank.PlayCue("Abducted");
												
												currentUFO.Abducted();
											}

											UpdateCapture();
											if (PreviousMovementState != MovementState.Captured)
											{
												PlayPickedUpSound(soundBank, EnableEarthlingVoices);
											}
											// Leaves the type switch only. The outer break then
											// ends the bird case, so a lifted bird does not fly
											// this frame.
											break;
										}
									}
									if (this.LiftTimer > this.Weight && beamWeight + this.Weight > currentUFO.MaxWeight)
									{
										currentUFO.WeightExceeded(soundBank);
									}
									// A bird that is in the beam but not lifted neither flies nor
									// moves this frame.
									break;
								}
								//fly
								if (this.CurrentMovementState == Enemy.MovementState.Captured)
								{
									this.CurrentMovementState = MovementState.Flying;
									this.Speed = movementSpeed;
									if (this.CurrentDirection.X == 1 && this.Speed.X < 0)
									{
										this.Speed = new Vector2(this.Speed.X - 1, this.Speed.Y);
									}
									else if (this.CurrentDirection.X == -1 && this.Speed.X > 0)
									{
										this.Speed = new Vector2(this.Speed.X - 1, this.Speed.Y);
									}
								}
								else if (this.Speed.X == 0)
								{
									this.Speed = movementSpeed;
								}
								
								// The patrol and flight distance checks run before the move so a
								// turn takes effect on this frame's step.
								CheckPatrolDistance(currentUFO);
								CheckFlightDistance();
								Vector2 newPosition = Position + this.Speed * this.CurrentDirection * Program.ElapsedTime;
								// ufo collission - kill the bird
								if (currentUFO.BoundingBox.Intersects(EnemyRectangle))
								{
									float UFOSpeedX = currentUFO.Speed.X;
									float UFOSpeedY = currentUFO.Speed.Y;
									
									if (UFOSpeedX < 0)
										UFOSpeedX *= -1;
									
									if (UFOSpeedY < 0)
										UFOSpeedY *= -1;
									
									float totalUFOSpeed = UFOSpeedX + UFOSpeedY;
									
									if (currentEnemyType == Enemy.EnemyType.PoliceHelicopter)
									{
										UpdateHelicopterCollission(currentUFO, soundBank);
										Position = newPosition;
									}
									else if (totalUFOSpeed > 25)
									{
										Killed(currentUFO);
										currentUFO.BirdKilledCounter++;
										// Unlike the helicopter branch, this also raises the UFO's
										// running total of birds killed.
										currentUFO.TotalBirdKilledCounter++;
										soundBank.PlayCue("LittleSplat");
										currentUFO.RumbleObject.Rumble_BirdHit(currentUFO.CurrentPlayerIndex);
									}
									else
									{
										CurrentDirection *= -1;
										newPosition = Position + this.Speed * this.CurrentDirection * Program.ElapsedTime;
										Position = newPosition;
									}
								}
								// level collission
								else if (!CheckLevelCollission(currentLevel.LevelBlocks,
												               new Rectangle(Convert.ToInt32(newPosition.X),
												                             Convert.ToInt32(newPosition.Y),
												                             this.previousTexture.Width,
												                             this.previousTexture.Height),
												               collissionRectangles))
								{
									Position = newPosition;
								}
								else //change the direction if he can't walk in that direction
								{
									this.CurrentDirection *= -1;
								}
								break;
						}
						
						break;
					case Enemy.EnemyClass.Vehicle:
						// Vehicles and stationary enemies use their own routines and ignore the
						// tractor beam here.
						UpdateVehicle(currentUFO, soundBank);
						break;
					case Enemy.EnemyClass.Stationary:
						UpdateStationary(currentUFO, soundBank);
						break;
				}
				
			
				// LiftTimer measures continuous time in the beam. One frame outside resets it, so
				// the Weight delay starts over.
				if (this.inBeam)
				{
					this.LiftTimer += Program.ElapsedTime;
				}
				else
				{
					this.LiftTimer = 0f;
				}

				// Checked after all the movement, so damage taken this frame from falling or
				// collisions kills the enemy in the same frame.
				if (this.Health <= 0)
				{
					Killed(currentUFO);
				}
			}
			else
			{
				// Disabled and Expired enemies stay out. Any other status that is not Active, such
				// as Dead after an abduction, leads to a respawn.
				if (this.CurrentStatus == Enemy.Status.Disabled)
				{
					return;
				}

				if (this.CurrentStatus == Enemy.Status.Expired)
				{
					return;
				}
				RespawnEnemy(currentUFO, currentLevel.LevelBlocks, currentLevel.CollissionRectangles);
			}
		}
		#endregion
		
		#region update shooting
		/// <summary>
		/// A burst lasts shootingTime: the soldier faces the UFO and fires each time eachShotTime
		/// has run out. When the burst ends, or the UFO is not Active, it patrols again with a
		/// fresh patrolTime, or stops for good once the UFO reaches GameOver.
		/// </summary>
		void UpdateShooting(UFO currentUFO, SoundBank soundBank)
		{
			if (this.shootingTime > 0 && currentUFO.CurrentStatus == UFO.Status.Active)
			{
				SetEnemyDirection(currentUFO);
				if (this.eachShotTime > 0)
				{
					this.eachShotTime -= Program.ElapsedTime;
				}
				else
				{
					FireShot(currentUFO, soundBank);
				}
				
				this.shootingTime -= Program.ElapsedTime;
			}
			else
			{
				if (currentUFO.CurrentStatus == UFO.Status.GameOver) // do nothing
				{
					CurrentMovementState = MovementState.Stopped;
				}
				else //patrol
				{
					CurrentMovementState = Enemy.MovementState.Walking;
                    patrolTime = initialPatrolTime;
				}
			}
		}
		#endregion

		#region vehicle update
		/// <summary>
		/// Vehicles drive back and forth at ground level. Every vehicle except the pickup truck
		/// switches to shooting when patrolTime runs out; the pickup truck fires triple shots on
		/// its own cooldown while it drives.
		/// </summary>
		void UpdateVehicle(UFO currentUFO, SoundBank soundBank)
		{
			if (this.CurrentStatus != Enemy.Status.Active)
			{
				return;
			}
			// Vehicles are always treated as grounded and never run the falling logic.
			this.onGround = true;
			switch(this.CurrentMovementState)
			{
				case Enemy.MovementState.Walking:
					UpdateWalkingAnimationTimer();
					if (patrolTime > 0)
					{
						patrolTime -= Program.ElapsedTime;
					}
					else
					{
						// shootingTime is refilled each time patrolTime has run out. The pickup
						// truck stays in Walking, so for it this has no effect.
						this.shootingTime = this.initialShootingTime;
						// pickup truck can't shoot
						if (currentEnemyType != Enemy.EnemyType.PickupTruck)
						{
							CurrentMovementState = Enemy.MovementState.Shooting;
						}
					}
					// shotCooldown runs on every walking frame for every vehicle, and fired is
					// true once per cooldown period. Only the pickup truck acts on it.
					bool fired = false;
					if (this.shotCooldown > 0)
					{
						shotCooldown -= Program.ElapsedTime;
					}
					else
					{
						this.shotCooldown = this.shotCooldownInitialAmount;
						fired = true;
					}
					
					this.Position += this.Speed * this.CurrentDirection * Program.ElapsedTime;
					
					if (currentEnemyType == Enemy.EnemyType.PickupTruck)
					{
						// shoot 3 bullets aimed directly to the middle of the UFO
						if (fired)
						{
							// The truck fires only when the UFO is ahead in its driving direction.
							if ((CurrentDirection.X == 1 && Position.X < currentUFO.Position.X) || (CurrentDirection.X == -1 && Position.X > currentUFO.Position.X))
							{
								// The first shot aims at the UFO's middle. The other two add 0.1
								// and 0.2 to the X part to fan out. The three muzzle offsets
								// depend on which way the truck faces.
								Vector2 direction = Vector2.Normalize(currentUFO.MiddlePosition - Position);
								Vector2 direction2 = new Vector2(direction.X + 0.1f, direction.Y);
								Vector2 direction3 = new Vector2(direction.X + 0.2f, direction.Y);
								Vector2 shootingPosition1, shootingPosition2, shootingPosition3;
								if (CurrentDirection == new Vector2(1, 0))
								{
									shootingPosition1 = new Vector2(Position.X + 23, Position.Y + 8);
									shootingPosition2 = new Vector2(Position.X + 42, Position.Y + 8);
									shootingPosition3 = new Vector2(Position.X + 60, Position.Y + 8);
								}
								else
								{
									shootingPosition1 = new Vector2(Position.X + 69, Position.Y + 8);
									shootingPosition2 = new Vector2(Position.X + 87, Position.Y + 8);
									shootingPosition3 = new Vector2(Position.X + 105, Position.Y + 8);
								}
								CurrentShots.FireShot(shootingPosition1, direction, soundBank);
								CurrentShots.FireShot(shootingPosition2, direction2, soundBank);
								CurrentShots.FireShot(shootingPosition3, direction3, soundBank);
							}
						}
					}

					// The truck turns around past X 6500 going right, or past -100 minus its width
					// going left. No block collision is checked for vehicles.
					if ((this.Position.X > 6500 && this.CurrentDirection.X == 1) || (this.Position.X < -100 - this.Width && this.CurrentDirection.X == -1)) //changing directions at the level edges
					{
						this.CurrentDirection *= -1;
						//no need for level collision
					}
					break;
				case Enemy.MovementState.Shooting:
					this.UpdateShooting(currentUFO, soundBank);
					break;
				case Enemy.MovementState.Stopped:
					break;
			}
		}
		#endregion

		#region update police helicopter
		/// <summary>
		/// Steers the helicopter toward the UFO on each axis in turn and fires when the UFO is
		/// ahead. changeDirectionTimer holds a new heading for INITIAL_CHANGE_DIRECTION_TIME, so
		/// the helicopter cannot turn again every frame.
		/// </summary>
		void UpdatePoliceHelicopter(UFO currentUFO, SoundBank soundBank)
		{
			bool shouldChangeDir = true;
			Vector2 prevDirection = CurrentDirection;
			if (changeDirectionTimer > 0)
			{
				changeDirectionTimer -= Program.ElapsedTime;
				shouldChangeDir = false;
			}
			if (this.Speed.X == 0)
			{
				Speed = movementSpeed;
			}
			
			// y goes first
			if (shouldChangeDir && currentUFO.CurrentStatus == UFO.Status.Active && (currentUFO.Position.Y > Position.Y - 50) && (currentUFO.Position.Y < Position.Y + Height + 50))
			{
				this.CurrentDirection = new Vector2(this.CurrentDirection.X, 0);
			}
			// go down
			else if (shouldChangeDir && currentUFO.CurrentStatus == UFO.Status.Active && (currentUFO.Position.Y > Position.Y))
			{
				this.CurrentDirection = new Vector2(this.CurrentDirection.X, 1);
			}
			// go up
			else if (shouldChangeDir && currentUFO.CurrentStatus == UFO.Status.Active && (currentUFO.Position.Y < Position.Y))
			{
				this.CurrentDirection = new Vector2(this.CurrentDirection.X, -1);
			}

			// x goes after y
			if (shouldChangeDir && currentUFO.CurrentStatus == UFO.Status.Active && (currentUFO.Position.X > Position.X - 100) && (currentUFO.Position.X < Position.X + 100))
			{
				this.CurrentDirection = new Vector2(0, this.CurrentDirection.Y);
			}
			// go right
			else if (shouldChangeDir && currentUFO.CurrentStatus == UFO.Status.Active && (currentUFO.Position.X > Position.X))
			{
				this.CurrentDirection = new Vector2(1, this.CurrentDirection.Y); 
			}
			// go left
			else if (shouldChangeDir && currentUFO.CurrentStatus == UFO.Status.Active && (currentUFO.Position.X < Position.X))
			{
				this.CurrentDirection = new Vector2(-1, this.CurrentDirection.Y);
			}
			//dont go too low - easier to retarget + smoother path
			if (Position.Y > 1120 - Height - 100 && CurrentDirection.Y == 1)
			{
				this.CurrentDirection = new Vector2(CurrentDirection.X, 0);
			}
			
			// The hold timer restarts only when the heading has actually changed. An unchanged
			// heading is checked again on the next frame.
			if (prevDirection != CurrentDirection)
			{
				changeDirectionTimer = INITIAL_CHANGE_DIRECTION_TIME;
			}
			
			// shooting
			if (this.shotCooldown > 0)
			{
				this.shotCooldown -= Program.ElapsedTime;
			}
			else
			{
				// Once the cooldown has run out, the shot waits until the UFO is ahead in the
				// flight direction. The cooldown restarts only when a shot is actually fired.
				if ((CurrentDirection.X == 1 && currentUFO.Position.X + currentUFO.Width > Position.X) || (CurrentDirection.X == -1 && currentUFO.Position.X < Position.X))
				{
					this.shotCooldown = this.shotCooldownInitialAmount;
					FireShot(currentUFO, soundBank);
				}
			}
		}
		#endregion
	}
}
