/*
 * Models one projectile, fired by an enemy or, for the flash bomb, by the player's UFO. The
 * constructor picks texture, speed, damage and hit particles from the shot type, and the shot
 * starts Destroyed so a pool can reuse it. Each frame, Update advances the animation, steers
 * mascot shots toward the UFO, moves the shot, then tests the UFO, captured level blocks,
 * flash-bomb ground rectangles and the level bounds, in that order. Each hit goes through
 * DestroyShot, which plays a sound and starts particles. Drawing shows a fading trail from three
 * saved earlier positions behind the current frame.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
#endregion

namespace Abduction
{
	public class Shot
	{
		public enum ShotType
		{
			FarmerShot = 1,
			MascotShot = 2,
			TurrentShot = 3,
			HelicopterShot = 4,
			FlashBomb = 5,
			TankShot = 6,
			JockShot = 7,
			PoliceShot = 8,
			ArmyShot = 9,
		}

		public enum State
		{
			Active,
			Destroyed,
		}

		private const float Gravity = 75f;
		/// <summary>
		/// Value written to the DazeTimer of each enemy caught in a flash bomb blast.
		/// </summary>
		private const float FLASH_BOMB_DAZE_AMOUNT = 5.0f;
		/// <summary>
		/// Half the blast width, measured each way from the bomb's horizontal centre, so the blast
		/// spans 1800 units.
		/// </summary>
		private const float FLASH_BOMB_DISTANCE = 900.0f;

		//the amount of damage the shot does to the UFO
		private int damageAmount;
		public State CurrentState { get; set; }
		public ShotType CurrentShotType { get; set; }
		public Vector2 Position { get; set; }
		public Texture2D ShotTexture1 { get; set; }
		public Texture2D ShotTexture2 { get; set; }
		public Texture2D ShotTexture3 { get; set; }
		public Texture2D ShotTexture4 { get; set; }
		/// <summary>
		/// One-based index into ShotTexture1 to ShotTexture4; maxFrames is 1 for every type except
		/// the flash bomb, which cycles through 4.
		/// </summary>
		private int currentFrame;
		private int maxFrames;
		/// <summary>
		/// Time gathered since the trail positions were last shifted.
		/// </summary>
		private float previousPositionCount;
		/// <summary>
		/// The trail is shifted once more than 0.025 seconds (0.5/20) have gathered.
		/// </summary>
		private float SAVE_POSITION_TIMER = 0.5f/20.0f;
		private float animationTimer;
		private float initialFrameTime;
		/// <summary>
		/// Where a flash bomb struck: the bomb's centre X and the top edge of the rectangle it hit;
		/// used as the particle origin.
		/// </summary>
		private Vector2 collissionPosition;

		public Vector2 Speed { get; set; }
		public Vector2 Direction { get; set; }
		public bool PlayerShot{ get; set; }

		public int Width { get; set; }
		public int Height { get; set; }
		/// <summary>
		/// Trail positions, newest first; drawn at 0.3, 0.2 and 0.1 opacity.
		/// </summary>
		public Vector2 PreviousPosition1 { get; set; }
		public Vector2 PreviousPosition2 { get; set; }
		public Vector2 PreviousPosition3 { get; set; }

		private Texture2D red;
		private int particleCount;
		private Particle.ParticleType particleType;

		/// <summary>
		/// initialShotType is cast straight to ShotType, so it must be one of 1 to 9; each case
		/// sets ShotTexture1, whose size then becomes Width and Height.
		/// </summary>
		public Shot (int initialShotType, ContentManager contentManager)
		{
			// Starting Destroyed makes the shot a free slot for Shots.FireShot.
			this.CurrentState = State.Destroyed;
			this.CurrentShotType = (ShotType)initialShotType;
			// Position is still its default here; FireShot overwrites all three trail positions
			// when it launches the shot.
			this.PreviousPosition1 = this.Position;
			this.PreviousPosition2 = this.Position;
			this.PreviousPosition3 = this.Position;

			this.PlayerShot = false;
			this.currentFrame = 1;
			this.maxFrames = 1;
			this.red = contentManager.Load<Texture2D>("Debug\\red");
			this.particleCount = 50;
			this.particleType = Particle.ParticleType.Item;

			//load the shot texture
			switch(this.CurrentShotType)
			{
			case ShotType.FarmerShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\farmerShot");
				this.Speed = new Vector2(450.0f, 450.0f);
				this.damageAmount = 50;
				this.particleCount = 50;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			case ShotType.MascotShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\mascotShot");
				this.Speed = new Vector2(500.0f, 500.0f);
				this.damageAmount = 100;
				this.particleCount = 100;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			case ShotType.TurrentShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\TurrentShot");
				this.Speed = new Vector2(600.0f, 600.0f);
				this.damageAmount = 100;
				this.particleCount = 60;
				this.particleType = Particle.ParticleType.Turrent;
				break;
			case ShotType.HelicopterShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\farmerShot");
				this.Speed = new Vector2(500.0f, 500.0f);
				this.damageAmount = 75;
				this.particleCount = 50;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			case ShotType.FlashBomb:
				this.PlayerShot = true;
				this.ShotTexture1 = contentManager.Load<Texture2D>("UFO\\FlashBomb1");
				this.ShotTexture2 = contentManager.Load<Texture2D>("UFO\\FlashBomb2");
				this.ShotTexture3 = contentManager.Load<Texture2D>("UFO\\FlashBomb3");
				this.ShotTexture4 = contentManager.Load<Texture2D>("UFO\\FlashBomb4");
				// Speed multiplies Direction componentwise, so the negative Y speed flips the sign
				// of the Y direction the bomb is given.
				this.Speed = new Vector2(0.0f, -500.0f);
				this.damageAmount = 75;
				this.maxFrames = 4;
				// Each of the four frames is held for 0.25 seconds.
				this.initialFrameTime = 0.25f;
				this.animationTimer = this.initialFrameTime;
				this.particleCount = 100;
				this.particleType = Particle.ParticleType.FlashBomb;
				break;
			case ShotType.TankShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\Tank1Shot");
				this.Speed = new Vector2(1200.0f, 1200.0f);
				this.damageAmount = 400;
				this.particleCount = 100;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			case ShotType.JockShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\JockShot");
				this.Speed = new Vector2(450.0f, 450.0f);
				this.damageAmount = 60;
				this.particleCount = 50;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			case ShotType.PoliceShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\JockShot");
				this.Speed = new Vector2(450.0f, 450.0f);
				this.damageAmount = 70;
				this.particleCount = 50;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			case ShotType.ArmyShot:
				this.ShotTexture1 = contentManager.Load<Texture2D>("Enemies\\ArmyShot");
				this.Speed = new Vector2(500.0f, 500.0f);
				this.damageAmount = 70;
				this.particleCount = 50;
				this.particleType = Particle.ParticleType.ShotHit;
				break;
			}

			//set the width and height
			this.Width = this.ShotTexture1.Width;
			this.Height = this.ShotTexture1.Height;

			GameObject.FixSpriteZeroAlphaColors(this.ShotTexture1);
			GameObject.FixSpriteZeroAlphaColors(this.ShotTexture2);
			GameObject.FixSpriteZeroAlphaColors(this.ShotTexture3);
			GameObject.FixSpriteZeroAlphaColors(this.ShotTexture4);
		}

		#region Public Methods

		public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
		{
			this.DrawShot(spriteBatch, currentCamera);
		}

		/// <summary>
		/// Draws nothing unless Active. The three trail copies go first, oldest and faintest, then
		/// the current frame at full colour on top; the camera maps world positions to screen
		/// positions.
		/// </summary>
		public void DrawShot(SpriteBatch spriteBatch, Camera currentCamera)
		{
			if (this.CurrentState == State.Active) 
			{
				spriteBatch.Draw(this.ShotTexture1, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.PreviousPosition3).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.PreviousPosition3).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), new Color(1.0f,1.0f,1.0f) * 0.1f);
				spriteBatch.Draw(this.ShotTexture1, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.PreviousPosition2).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.PreviousPosition2).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), new Color(1.0f,1.0f,1.0f) * 0.2f);
				spriteBatch.Draw(this.ShotTexture1, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.PreviousPosition1).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.PreviousPosition1).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), new Color(1.0f,1.0f,1.0f) * 0.3f);

				// currentFrame stays 1 for single-frame shots, so only ShotTexture1 is drawn for
				// them.
				switch(this.currentFrame)
				{
				case 1:
					spriteBatch.Draw(this.ShotTexture1, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), Color.White);
					break;
				case 2:
					spriteBatch.Draw(this.ShotTexture2, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), Color.White);
					break;
				case 3:
					spriteBatch.Draw(this.ShotTexture3, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), Color.White);
					break;
				case 4:
					spriteBatch.Draw(this.ShotTexture4, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y), this.ShotTexture1.Width, this.ShotTexture1.Height), Color.White);
					break;
				}
			}
		}

		/// <summary>
		/// Does nothing for Destroyed shots. Each check after the UFO test first asks whether the
		/// shot is still Active, so a shot destroyed by an earlier check is not destroyed again and
		/// does not replay its sound and particles.
		/// </summary>
		public void Update(Level currentLevel, UFO currentUFO, SoundBank soundBank, System.Collections.Generic.List<Rectangle> collissionRectangles, Enemies currentEnemies)
		{
			if(this.CurrentState == State.Active)
			{
				//update the animation
				if(this.maxFrames > 0)
				{
					if(this.animationTimer > 0)
					{
						this.animationTimer -= Program.ElapsedTime;
					}
					else
					{
						this.animationTimer = this.initialFrameTime;
						this.currentFrame += 1;

						if(this.currentFrame > this.maxFrames)
						{
							this.currentFrame = 1;
						}
					}
				}

				//update mascot shot
				if(this.CurrentShotType == ShotType.MascotShot)
				{
					// Horizontal centre of the UFO that mascot shots home in on.
					float ufoPositionCenter = currentUFO.Position.X + currentUFO.Width/2 + 0;

					// Direction.X moves toward the UFO centre at 0.75 per second, with no limit;
					// at 1/60 s per frame that is 0.0125 per frame.
					if(this.Position.X > ufoPositionCenter)
					{
						this.Direction = new Vector2(this.Direction.X - (0.75f * Program.ElapsedTime), this.Direction.Y);
					}

					if(this.Position.X < (ufoPositionCenter))
					{
						this.Direction = new Vector2(this.Direction.X + (0.75f * Program.ElapsedTime), this.Direction.Y);
					}

				}

				// Moves by Direction times Speed per second, componentwise; direction (1,0) at
				// speed 450 moves 7.5 units in a 1/60 s frame.
				float resultPositionX = this.Position.X + (this.Direction.X * this.Speed.X * Program.ElapsedTime);
				float resultPositionY = this.Position.Y + (this.Direction.Y * this.Speed.Y * Program.ElapsedTime);
				this.Position = new Vector2(resultPositionX, resultPositionY);
				// Built once after the move and reused for the block and flash bomb tests.
				Rectangle shotRectangle = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), this.ShotTexture1.Width, this.ShotTexture1.Height);

				//check for ufo collission
				this.CheckUFOShotCollission(currentUFO, soundBank);

				//check for collission with captured blocks
				for(int i = 0; i < currentLevel.LevelBlocks.Count(); i++)
				{
					if(this.PlayerShot == false && this.CurrentState == State.Active)
					{
						if(currentLevel.LevelBlocks[i].CurrentStatus == Block.BlockStatus.Normal)
						{
							//check if the level block is captured
							if(currentLevel.LevelBlocks[i].IsCaptured)
							{
								Rectangle levelBlockRectangle = new Rectangle(Convert.ToInt32(currentLevel.LevelBlocks[i].Position.X), 
								                            Convert.ToInt32(currentLevel.LevelBlocks[i].Position.Y), 
								                            currentLevel.LevelBlocks[i].Width, currentLevel.LevelBlocks[i].Height);

								if(levelBlockRectangle.Intersects(shotRectangle))
								{
									this.DestroyShot(soundBank);
									currentUFO.BlockShotCounter += 1;
								}
							}
						}
					}
				}

				this.CheckFlashBombCollission(soundBank, collissionRectangles, currentEnemies, shotRectangle, currentUFO);

				//check screen boundaries
				if(this.CurrentState == State.Active)
				{
					// Leaving the rectangle from zero to LevelSize on either axis removes the shot
					// without DestroyShot, so no sound or particles play.
					if(this.Position.X < 0 || this.Position.X > currentLevel.LevelSize.X || this.Position.Y < 0 || this.Position.Y > currentLevel.LevelSize.Y)
					{
						this.CurrentState = State.Destroyed;
					}
				}

				//update positions
				this.UpdatePreviousPositions();
			}
		}

		/// <summary>
		/// Only flash bombs react here, and only to the first overlapping rectangle, after which
		/// the loop ends. The shot is destroyed, the UFO's controller rumbles, and enemies inside
		/// the blast box are dazed.
		/// </summary>
		private void CheckFlashBombCollission(SoundBank soundBank, System.Collections.Generic.List<Rectangle> collissionRectangles, Enemies currentEnemies, Rectangle shotRectangle, UFO currentUFO)
		{
			//check for collission
			if(this.CurrentShotType == ShotType.FlashBomb)
			{
				foreach(Rectangle collissionRectangle in collissionRectangles)
				{
					if(this.CurrentState == State.Active)
					{
						if(collissionRectangle.Intersects(shotRectangle))
						{
							//place the position at the collission
							this.collissionPosition = new Vector2(this.Position.X + this.Width/2, collissionRectangle.Y);

							this.DestroyShot(soundBank);

							//set the rumble
							currentUFO.RumbleObject.Rumble_FlashBomb(currentUFO.CurrentPlayerIndex);

							//check for dazing enemies
							Rectangle flashBombRectangle = new Rectangle(Convert.ToInt32(this.Position.X + this.Width/2 - FLASH_BOMB_DISTANCE), Convert.ToInt32(this.Position.Y-200), Convert.ToInt32(FLASH_BOMB_DISTANCE * 2), 300);

							foreach(Enemy currentEnemy in currentEnemies)
							{
								// Only Active enemies of the Helpless or Soldier class can be
								// dazed.
								if(currentEnemy.CurrentEnemyClass == Enemy.EnemyClass.Helpless || currentEnemy.CurrentEnemyClass == Enemy.EnemyClass.Soldier)
								{
									if(currentEnemy.CurrentStatus == Enemy.Status.Active)
									{
										if(flashBombRectangle.Intersects(currentEnemy.EnemyRectangle))
										{
											// The counter grows only for enemies not already
											// dazed; a dazed enemy hit again still has its timer
											// reset to the full amount.
											if(currentEnemy.DazeTimer <= 0)
											{
												currentUFO.FlashBombHitCounter += 1;
											}
											currentEnemy.DazeTimer = FLASH_BOMB_DAZE_AMOUNT;
										}
									}
								}
							}

							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The shot box is shrunk by one unit on each side. While the shield is up, the UFO box
		/// grows by 25 on each side, so a 100 by 60 box becomes 150 by 110. Player shots never hit
		/// the UFO. During turbo or shield, a hit destroys the shot without damage and adds to
		/// TurboThroughCounter; otherwise the UFO takes Hit and loses damageAmount health.
		/// </summary>
		private void CheckUFOShotCollission(UFO currentUFO, SoundBank soundBank)
		{
			Rectangle shotRectangle = new Rectangle(Convert.ToInt32(this.Position.X+1), Convert.ToInt32(this.Position.Y+1), this.ShotTexture1.Width-2, this.ShotTexture1.Height-2);
			Rectangle ufoBox = new Rectangle();

			if(currentUFO.ShieldTimer > 0)
			{
				ufoBox = new Rectangle(currentUFO.BoundingBox.X-25, currentUFO.BoundingBox.Y-25, currentUFO.BoundingBox.Width+50, currentUFO.BoundingBox.Height+50);
			}
			else
			{
				ufoBox = currentUFO.BoundingBox;
			}
			

			//check for collission between the ufo and shot rectangles
			//only check for collission if the shot is not a flash bomb
			if(this.PlayerShot == false && this.CurrentState == State.Active && currentUFO.CurrentStatus == UFO.Status.Active)
			{
				if(shotRectangle.Intersects(ufoBox))
				{
					//check if boosting is enabled or the shield is on
					if(!currentUFO.IsTurbo && currentUFO.ShieldTimer <= 0)
					{
						currentUFO.Hit();
						currentUFO.Health -= this.damageAmount;
					}
					else
					{
						currentUFO.TurboThroughCounter += 1;
					}

					this.DestroyShot(soundBank);
				}
			}
		}

		/// <summary>
		/// Marks the shot Destroyed, plays its cue and starts its particles. Flash bombs burst at
		/// collissionPosition; the other types burst at their centre X, half a height above
		/// Position.Y.
		/// </summary>
		private void DestroyShot(SoundBank soundBank)
		{
			this.CurrentState = State.Destroyed;
			Vector2 particlePosition;

			//if this is a flashbomb shot, play a different sound
			switch(this.CurrentShotType)
			{
			case ShotType.FlashBomb:
				particlePosition = this.collissionPosition;
				soundBank.PlayCue("FlashBombExplode");
				break;
			default:
				particlePosition = new Vector2(this.Position.X + this.Width/2, this.Position.Y-this.Height/2);
				soundBank.PlayCue("SmallGunShot");
				break;
			}

			Program.CurrentParticleManager.StartParticles(particlePosition, this.particleCount, this.particleType);
		}

		#endregion
		#region Private Methods

		/// <summary>
		/// The counter is reset to zero, not reduced, on each shift. At 1/60 s per frame, 0.0167 is
		/// not over 0.025 but 0.0333 is, so the trail shifts every second frame.
		/// </summary>
		private void UpdatePreviousPositions()
		{
			this.previousPositionCount += Program.ElapsedTime;
			
			if(this.previousPositionCount > this.SAVE_POSITION_TIMER)
			{
				this.previousPositionCount = 0;
				this.PreviousPosition3 = this.PreviousPosition2;
				this.PreviousPosition2 = this.PreviousPosition1;
				this.PreviousPosition1 = this.Position;
			}
		}
		#endregion
	}
}
