/*
 * Runs a fixed pool of particles for short visual bursts. StartParticles claims inactive particles
 * from the pool and gives each a per-type lifetime, size, speed, texture index and random
 * direction. Update then counts each lifetime down, moves live particles and returns expired ones
 * to the pool, and Draw renders only the active ones. This class never adds or removes list
 * entries after construction, so the Active flag alone marks which entries are in use. Texture
 * indices come from GetTextureID and are looked up in Program.CurrentTextureManager.Textures when
 * a particle draws itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
	/// <summary>
	/// Update must be called each frame for particles to age out, since Draw never changes a
	/// particle's state.
	/// </summary>
	public class ParticleManager
	{
		/// <summary>
		/// Random number generator for the particle directions
		/// </summary>
		private Random newRandom;
		
		/// <summary>
		/// The list of particles that is managed by it
		/// </summary>
		public List<Particle> ListOfParticles;
		
		/// <summary>
		/// Previous position timer
		/// </summary>
		private float previousPositionTimer;
		
		/// <summary>
		/// Determines whether the particles should control their own timers
		/// </summary>
		public bool UseIndividualParticleTimer;
		
		/// <summary>
		/// Default color
		/// </summary>
		public Color DefaultColor;
		
		/// <summary>
		/// The defined speed of the UFO beam particle,
		/// the particles move up when ufo tethers items
		/// </summary>
		const float BEAM_PARTICLE_INITIAL_SPEED = -300;
		
		/// <summary>
		/// Gravity
		/// </summary>
		const float GRAVITY = 25;
		
		/// <summary>
		/// Previous position timer
		/// </summary>
		const float PREVIOUS_POSITION_TIME = 0.01f;
		
		/// <summary>
		/// Texture ID
		/// </summary>
		public int TextureID;
		
		/// <summary>
		/// Width of the texture
		/// </summary>
		/// <value>The width.</value>
		public int Width;
		
		/// <summary>
		/// Height of the texture
		/// </summary>
		/// <value>The height.</value>
		public int Height;
		
		public ParticleManager ()
		{	
			ListOfParticles = new List<Particle>();
			
			newRandom = new Random();
			
			// The pool size caps how many particles can be live at once. A burst that asks for
			// more than are free spawns only the free ones.
			for(int i = 0; i < 500; i++)
			{
				Particle currentParticle = new Particle();
				currentParticle.Active = false;
				ListOfParticles.Add(currentParticle);
			}	
		}	
		
		/// <summary>
		/// Update this instance.
		/// </summary>
		public void Update()
		{
			for(int i=0; i<ListOfParticles.Count; i++)
			{
				// Inactive entries are skipped, so pooled particles keep their last timer and
				// position until they are respawned.
				if(ListOfParticles[i].Active)
				{	
					//Decrement the particle timer, so that it fades
					ListOfParticles[i].ParticleTimer -= Program.ElapsedTime;
					
					//If the particle timer is dead, then delete it
					if(ListOfParticles[i].ParticleTimer <= 0.0f)
					{
						// The timer is decremented before this check, so a particle whose time
						// runs out this frame is retired without a final move and can be claimed
						// by the next StartParticles.
						ListOfParticles[i].Active = false;
					}
					
					//Otherwise move it
					else
					{
						// Position is a public field, so its X and Y can be changed in place. The
						// per-axis velocity is Speed times the random Direction component, e.g.
						// 350 * -0.6 = -210 units per second.
						ListOfParticles[i].Position.X += ListOfParticles[i].Speed.X * ListOfParticles[i].Direction.X * Program.ElapsedTime;
						// Gravity is added as a fixed offset per second rather than built up into
						// a velocity. Every particle therefore drifts down a steady 25 units per
						// second on top of its own motion, about 0.42 units in a 1/60 s frame.
						ListOfParticles[i].Position.Y += ListOfParticles[i].Speed.Y * ListOfParticles[i].Direction.Y * Program.ElapsedTime + (Program.ElapsedTime * GRAVITY);
					}
						
				}
			}
		}
		
		/// <summary>
		/// Draw the specified spriteBatch and currentCamera.
		/// </summary>
		/// <param name="spriteBatch">Sprite batch.</param>
		/// <param name="currentCamera">Current camera.</param>
		public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
		{
			//Copy the list so that there is no modifying a list that its enumerating over
			foreach(Particle currentParticle in ListOfParticles.ToList())
			{
				// Particle.Draw scales DrawColor by the remaining ParticleTimer, so a particle
				// fades as its time runs out. For example, a particle starting at 0.5 is drawn at
				// half strength, and at 0.1 at one tenth.
				if(currentParticle.Active)
					currentParticle.Draw(spriteBatch, currentCamera);
			}
			
		}
		
		/// <summary>
		/// Reset all particles 
		/// </summary>
		public void Reset()
		{
			//Copy the list so that there is no modifying a list that its enumerating over
			foreach(Particle currentParticle in ListOfParticles.ToList())
			{
				// Only the flag is cleared. Timers, sizes and positions stay behind and are
				// overwritten on the next spawn.
				currentParticle.Active = false;
			}
			
		}
		
		/// <summary>
		/// Starts the particles.
		/// </summary>
		/// <param name="position">Position.</param>
		/// <param name="count">Count.</param>
		public void StartParticles(Vector2 position, int count, Particle.ParticleType currentParticleType)
		{	
			// Counts the particles spawned by this call; it is compared with count after each pool
			// entry is visited.
			int currentCount = 0;

			double currentXValue;		
			double currentYValue;
		
			int flipX;		
			int flipY;
			
			float directionX;		
			float directionY;
		
			//Copy the list so that there is no modifying a list that its enumerating over
			foreach(Particle currentParticle in ListOfParticles.ToList())
			{	
				// Only free particles are claimed, so particles already in flight are left
				// untouched.
				if(!currentParticle.Active)
				{
					currentParticle.Active = true;
					// Every particle in a burst starts at the same point and separates only
					// through its random direction.
					currentParticle.Position = position;
					
					//Set the particle settings up based on the particle type
					switch (currentParticleType)
					{
					// Types with no case here, such as UFOBeam, keep the timer, size, speed and
					// texture from the particle's previous use. A particle never used before still
					// has a zero timer, so it is retired on the next Update.
					case Particle.ParticleType.Item:
					currentParticle.ParticleTimer = 0.5f;
					currentParticle.Width = 50;
					currentParticle.Height = 50;
						// Item is the only type with a random speed. Each axis is 350 times a
						// random fraction, rounded to an integer (e.g. 0.5 gives 175), so item
						// bursts spread unevenly.
						currentParticle.Speed =  new Vector2 (Convert.ToInt32(350*(Program.RandomNumber.NextDouble())), Convert.ToInt32(350*(Program.RandomNumber.NextDouble())));
					// GetTextureID is called once per particle, so Item and FlashBomb particles in
					// the same burst may get different textures.
					currentParticle.TextureID = GetTextureID(currentParticleType);
					currentParticle.DrawColor = Color.White;
						break;
						case Particle.ParticleType.PersonKilled:
						currentParticle.ParticleTimer = 0.45f;
						currentParticle.Width = 5;
						currentParticle.Height = 5;
						currentParticle.Speed =  new Vector2 (75, 75);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
						case Particle.ParticleType.CowKilled:
						currentParticle.ParticleTimer = 0.4f;
						currentParticle.Width = 5;
						currentParticle.Height = 5;
						currentParticle.Speed =  new Vector2 (100, 100);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
						case Particle.ParticleType.BirdKilled:
						currentParticle.ParticleTimer = 0.25f;
						currentParticle.Width = 5;
						currentParticle.Height = 5;
						currentParticle.Speed =  new Vector2 (60, 60);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
						case Particle.ParticleType.UFOExplossion:
						currentParticle.ParticleTimer = 0.5f;
						currentParticle.Width = 30;
						currentParticle.Height = 30;
						currentParticle.Speed =  new Vector2 (350, 350);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Mascot:
						currentParticle.ParticleTimer = 0.5f;
						currentParticle.Width = 18;
						currentParticle.Height = 18;
						currentParticle.Speed =  new Vector2 (350, 350);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.AlienKilled:
						currentParticle.ParticleTimer = 0.35f;
						currentParticle.Width = 5;
						currentParticle.Height = 5;
						currentParticle.Speed =  new Vector2 (75, 75);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Bunker:
						currentParticle.ParticleTimer = 0.25f;
						currentParticle.Width = 10;
						currentParticle.Height = 10;
						currentParticle.Speed =  new Vector2 (130, 130);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Hay:
						currentParticle.ParticleTimer = 0.5f;
						currentParticle.Width = 25;
						currentParticle.Height = 25;
						currentParticle.Speed =  new Vector2 (150, 150);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Rock:
						currentParticle.ParticleTimer = 0.35f;
						currentParticle.Width = 24;
						currentParticle.Height = 24;
						currentParticle.Speed =  new Vector2 (150, 150);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Keg:
						currentParticle.ParticleTimer = 0.5f;
						currentParticle.Width = 30;
						currentParticle.Height = 30;
						currentParticle.Speed =  new Vector2 (150, 100);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Crate:
						currentParticle.ParticleTimer = 0.35f;
						currentParticle.Width = 20;
						currentParticle.Height = 20;
						currentParticle.Speed =  new Vector2 (200, 200);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.RockSmall:
						currentParticle.ParticleTimer = 0.25f;
						currentParticle.Width = 24;
						currentParticle.Height = 24;
						currentParticle.Speed =  new Vector2 (130, 130);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.MoonRock:
						currentParticle.ParticleTimer = 0.35f;
						currentParticle.Width = 24;
						currentParticle.Height = 24;
						currentParticle.Speed =  new Vector2 (150, 150);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.MoonRockSmall:
						currentParticle.ParticleTimer = 0.25f;
						currentParticle.Width = 24;
						currentParticle.Height = 24;
						currentParticle.Speed =  new Vector2 (130, 130);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.ShotHit:
						currentParticle.ParticleTimer = 0.35f;
						currentParticle.Width = 5;
						currentParticle.Height = 5;
						currentParticle.Speed =  new Vector2 (100, 100);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					case Particle.ParticleType.Turrent:
						currentParticle.ParticleTimer = 0.45f;
						currentParticle.Width = 10;
						currentParticle.Height = 10;
						currentParticle.Speed =  new Vector2 (100, 100);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
					break;
					case Particle.ParticleType.FlashBomb:
						currentParticle.ParticleTimer = 0.5f;
						currentParticle.Width = 30;
						currentParticle.Height = 30;
						currentParticle.Speed =  new Vector2 (500, 500);
						currentParticle.TextureID = GetTextureID(currentParticleType);
						currentParticle.DrawColor = Color.White;
						break;
					}
					
					//Randomize the direction
					currentXValue = newRandom.NextDouble();							
					// Each direction component is a random fraction in [0, 1) with an
					// independently chosen sign. Directions are not normalized, so a diagonal can
					// reach a length near 1.4 while another particle barely moves.
					currentYValue = newRandom.NextDouble();
					newRandom.NextDouble();
											
					//Random numbers
					flipX = newRandom.Next(2);					
					flipY = newRandom.Next(2);
					
					// Next(2) yields 0 or 1, giving each sign an even chance; 1 makes the
					// component negative, e.g. 0.3 becomes -0.3.
					if(flipX == 0)					
						directionX = (float)currentXValue;					
					else					
						directionX = (float)currentXValue * (-1);
					
					if(flipY == 0)					
						directionY = (float)currentYValue;					
					else					
						directionY = (float)currentYValue * (-1);
					
					currentParticle.Direction = new Vector2(directionX,directionY);
					
										
					// Resetting the stored previous positions to the spawn point keeps positions
					// left from an earlier use out of the new particle's history.
					currentParticle.PreviousPosition1 = currentParticle.Position;					
					currentParticle.PreviousPosition2 = currentParticle.Position;					
					currentParticle.PreviousPosition3 = currentParticle.Position;
					
					// The count check below runs after every visited entry. A count of zero or
					// less therefore still spawns one particle when the first entry is free. A
					// burst larger than the free pool stops when the list ends.
					currentCount++;
				}
				
				//When the particles have been spawned, stop this function
				if(currentCount >= count)				
					break;
			}				
		}
		
		/// <summary>
		/// Gets the texture ID.
		/// </summary>
		/// <returns>The texture ID.</returns>
		/// <param name="particleType">Particle type.</param>
		public static int GetTextureID(Particle.ParticleType particleType)
		{
			// Returns an index into the shared texture list that Particle.Draw reads; types with
			// no branch fall through to index 0.
			if(particleType == Particle.ParticleType.Item)
			{
				// Next(0, 4) yields 0 to 3, so Item picks one of four indices with equal chance,
				// with 3 mapping to index 0.
				int currentRandom = Program.RandomNumber.Next(0, 4);
				
				switch(currentRandom)
				{
				case 0:
					return 15;
				case 1:
					return 16;
				case 2:
					return 17;
				default:
					return 0;
				}
			}
			
			
			// Several types share an index and so draw with the same texture. PersonKilled,
			// CowKilled and BirdKilled all use 1, and MoonRock and MoonRockSmall both use 11.
			if(particleType == Particle.ParticleType.PersonKilled)
				return 1;
			
			if(particleType == Particle.ParticleType.CowKilled)
				return 1;
			
			else if(particleType == Particle.ParticleType.BirdKilled)
				return 1;
			
			else if(particleType == Particle.ParticleType.UFOExplossion)
				return 2;
			
			else if(particleType == Particle.ParticleType.Mascot)
				return 3;
			
			else if(particleType == Particle.ParticleType.AlienKilled)
				return 4;
			
			else if(particleType == Particle.ParticleType.Bunker)
				return 5;
			
			else if(particleType == Particle.ParticleType.Hay)
				return 6;
			
			else if(particleType == Particle.ParticleType.Rock)
				return 7;
			
			else if(particleType == Particle.ParticleType.Keg)
				return 17;
			
			else if(particleType == Particle.ParticleType.Crate)
				return 9;
			
			else if(particleType == Particle.ParticleType.RockSmall)
				return 10;
			
			else if(particleType == Particle.ParticleType.MoonRock)
				return 11;
			
			else if(particleType == Particle.ParticleType.MoonRockSmall)
				return 11;
			
			else if(particleType == Particle.ParticleType.ShotHit)
				return 12;
			
			else if(particleType == Particle.ParticleType.Turrent)
				return 13;
			
			else if(particleType == Particle.ParticleType.FlashBomb)
			{
				// FlashBomb splits evenly between index 17 and index 0.
				int currentRandom = Program.RandomNumber.Next(0, 2);
				
				if(currentRandom == 0)
					return 17;
				
				else
					return 0;
			}
			
				
			else
				return 0;
		}
	}
}
