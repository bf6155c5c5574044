using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{
	/// <summary>
	/// Stores the data for a particle
	/// </summary>
	public class Particle
	{
		/// <summary>
		/// The (normalized) direction that the particle is travelling
		/// </summary>
		public Vector2 Direction { get; set; }
		
		/// <summary>
		/// What velocity the particle is traveling at
		/// </summary>
		public Vector2 Speed { get;  set;}

		/// <summary>
		/// The range of distance that the particle shouldnt go outside of. They all start at the same position, but they slightly move around
		/// </summary>
		public int SpreadXDistance { get; set; }

		/// <summary>
		/// Stores the particle type
		/// </summary>
		public ParticleType currentParticleType { get; set; }
		
		/// <summary>
		/// The size of the particle
		/// </summary>
		private Vector2  size;
		
		/// <summary>
		/// The current position of the particle
		/// </summary>
		public Vector2 Position;

		/// <summary>
		/// The particle time position 1
		/// </summary>
		public Vector2 PreviousPosition1;

		/// <summary>
		/// The particle time position 2
		/// </summary>
		public Vector2 PreviousPosition2;

		/// <summary>
		/// The particle time position 3
		/// </summary>
		public Vector2 PreviousPosition3;

		/// <summary>
		/// The texture ID, which is stored in the texture manager
		/// </summary>
		public int TextureID;

		/// <summary>
		/// The texture for this particle
		/// </summary>
		private Texture2D particleTexture;
		
		/// <summary>
		/// The amount of time that the particle has left
		/// </summary>
		public float ParticleTimer;
		
		/// <summary>
		/// Stores the default color
		/// </summary>
		private Color DefaultColor = Color.White * 0.25f;

		/// <summary>
		/// Stores the default timer starting value
		/// </summary>
		public float ParticleTimerStartValue { get; set; }
		
		/// <summary>
		/// The max alpha amount that this type of particle should be drawn at
		/// </summary>
		public float MaxAlphaAmount { get; set; }
		
		/// <summary>
		/// The color that the particle is drawn with
		/// </summary>
		public Color DrawColor;

		/// <summary>
		/// Width of the texture
		/// </summary>
		/// <value>The width.</value>
		public int Width { get; set; }
		
		/// <summary>
		/// Height of the texture
		/// </summary>
		/// <value>The height.</value>
		public int Height { get; set; }
		
		public bool Active { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="Particle"/> class.
		/// </summary>
		public Particle ()
		{
			// This constructor loads no texture, so such a particle can only be drawn through a
			// TextureID.
			Position = Vector2.Zero;
			Direction = Vector2.Zero;
			// Both constructors start the particle inactive; the caller activates it.
			Active = false;
			TextureID = -1;
		}
		
		public enum ParticleType
		{
			/// <summary>
			/// Values start at 1, so default(ParticleType) is not a named member.
			/// </summary>
			UFOExplossion = 1,
			ShotHit = 2,
			PersonKilled = 3,
			Hay = 4,
			Crate = 5,
			Rock = 6,
			RockSmall = 7,
			Bunker = 8,
			FlashBomb = 9,
			Mascot = 10,
			CowKilled = 11,
			BirdKilled = 12,
			Turrent = 13,
			Item = 14,
			UFOBeam = 15,
			Keg = 16,
			MoonRock = 17,
			MoonRockSmall = 18,
			AlienKilled = 19
		}

		/// <summary>
		/// Draw the specified spriteBatch and currentCamera.
		/// </summary>
		/// <param name="spriteBatch">Sprite batch.</param>
		/// <param name="currentCamera">Current camera.</param>
		public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
		{
				// TextureID indexes TextureManager.Textures, so it must be set to a valid index
				// before this overload is called; the -1 from the parameterless constructor is out
				// of range. DrawColor is scaled by ParticleTimer, so the timer doubles as the
				// alpha and a timer of 0 draws fully transparent.
				spriteBatch.Draw(Program.CurrentTextureManager.Textures[TextureID], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), Width, Height), DrawColor * ParticleTimer);
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="Abduction.Particle"/> class.
		/// </summary>
		/// <param name="initialParticleType">Initial particle type.</param>
		/// <param name="contentManager">Content manager.</param>
		public Particle (ParticleType initialParticleType, ContentManager contentManager)
		{
			currentParticleType = initialParticleType;
			SpreadXDistance = 0;
			//Default the particle to being inactive
			Active = false;
			
			//Set the parameters up based on the particle type
			switch(currentParticleType)
			{
			// Every ParticleType has a case here. A value outside the enum, including 0, leaves
			// particleTexture null and the Width read below throws.
			case ParticleType.UFOExplossion:
				Speed = new Vector2(350, 350);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Fire");
				ParticleTimerStartValue = 0.5f;
				break;
			case ParticleType.ShotHit:
				Speed = new Vector2(100, 100);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\ShotHit");
				ParticleTimerStartValue = 0.35f;
				break;
			case ParticleType.Turrent:
				Speed = new Vector2(100, 100);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\TurrentShot");
				ParticleTimerStartValue = 0.45f;
				break;
			case ParticleType.PersonKilled:
				Speed = new Vector2(75, 75);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\FarmerHit");
				ParticleTimerStartValue = 0.35f;
				break;
			case ParticleType.AlienKilled:
				Speed = new Vector2(75, 75);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Alien");
				ParticleTimerStartValue = 0.35f;
				break;
			case ParticleType.CowKilled:
				Speed = new Vector2(100, 100);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\FarmerHit");
				ParticleTimerStartValue = 0.4f;
				break;
			case ParticleType.BirdKilled:
				Speed = new Vector2(60, 60);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\FarmerHit");
				ParticleTimerStartValue = 0.25f;
				break;
			case ParticleType.Hay:
				Speed = new Vector2(150, 150);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Hay");
				ParticleTimerStartValue = 0.5f;
				break;
			case ParticleType.Crate:
				Speed = new Vector2(200, 200);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Crate");
				ParticleTimerStartValue = 0.35f;
				break;
			case ParticleType.Rock:
				Speed = new Vector2(150, 150);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Rock");
				ParticleTimerStartValue = 0.35f;
				break;
			case ParticleType.RockSmall:
				Speed = new Vector2(130, 130);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Rock");
				ParticleTimerStartValue = 0.25f;
				break;
			case ParticleType.Bunker:
				Speed = new Vector2(130, 130);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Bunker");
				ParticleTimerStartValue = 0.25f;
				// Only Bunker sets a nonzero spread; every other type keeps 0.
				SpreadXDistance = 115;
				break;
			case ParticleType.FlashBomb:
				Speed = new Vector2(450, 450);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Item");
				ParticleTimerStartValue = 0.45f;
				break;
			case ParticleType.Mascot:
				Speed = new Vector2(350, 350);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Mascot");
				ParticleTimerStartValue = 0.5f;
				break;
			case ParticleType.Item:
				Speed = new Vector2(450, 450);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Item");
				ParticleTimerStartValue = 0.45f;
				break;
			case ParticleType.UFOBeam:
				// A zero X speed means this particle moves only vertically, whatever Direction.X
				// is.
				Speed = new Vector2(0, -200);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\UFOBeam");
				ParticleTimerStartValue = 0.45f;
				break;
			case ParticleType.Keg:
				// X and Y speeds differ here, so motion is not uniform across axes.
				Speed = new Vector2(150, 100);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\Keg");
				ParticleTimerStartValue = 0.5f;
				break;
			case ParticleType.MoonRock:
				Speed = new Vector2(150, 150);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\MoonRock");
				ParticleTimerStartValue = 0.35f;
				break;
			case ParticleType.MoonRockSmall:
				Speed = new Vector2(130, 130);
				Direction = new Vector2(0, 0);
				particleTexture = contentManager.Load<Texture2D>("Particles\\MoonRock");
				ParticleTimerStartValue = 0.25f;
				break;
			}
			
			//Store the size of the texture
			Width = particleTexture.Width;
			Height = particleTexture.Height;
			// size is captured once from the texture. Later changes to Width or Height affect only
			// the TextureID overload of Draw, not the two methods that use size.
			size = new Vector2(Width, Height);
		}
	
		public void Draw(SpriteBatch spriteBatch, Camera currentCamera, float particleTimer)
		{
			// Culling rectangle is 2560x1440, reaching 1280 to each side and 720 above and below
			// the camera position. It is tested against the world Position, not the draw position.
			Rectangle cameraRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280), Convert.ToInt32(currentCamera.Position.Y - 720), 2560, 1440);
			Rectangle particleRectangle = new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y), Width, Height);

			if(cameraRectangle.Intersects(particleRectangle))
			{
				// Alpha is the fraction of life left, e.g. 0.25 remaining of a 0.5 start gives
				// 0.5. It is capped at MaxAlphaAmount, which neither constructor sets, so it must
				// be assigned first or the cap of 0 hides the particle.
				float amount = particleTimer / ParticleTimerStartValue;

				if(amount > MaxAlphaAmount)
					amount = MaxAlphaAmount;

				Color currentDrawColor = Color.White * amount;
				spriteBatch.Draw(particleTexture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), (int)size.X, (int)size.Y), currentDrawColor);
			}
		}

		public void DrawBeamParticle(SpriteBatch spriteBatch, Camera currentCamera)
		{
			// Beam particles skip culling and fading and always draw at the fixed quarter-alpha
			// white.
			spriteBatch.Draw(particleTexture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), (int)size.X, (int)size.Y), DefaultColor);
		}

		public void Update()
		{
			// Direction is zero after construction, so the particle stays still until Direction is
			// set. For example, Speed (350,350), Direction (0.6,-0.8) and an elapsed time of 0.016
			// give a step of (3.36,-4.48).
			Position += Speed * Direction * Program.ElapsedTime;
		}
	}

	/// <summary>
	/// The order of AddTexture calls defines each TextureID. Rock and Item appear more than once,
	/// so several IDs show the same texture, and reordering changes what existing IDs draw.
	/// </summary>
	public class TextureManager
	{
		/// <summary>
		///  The list of textures in the texture manager
		/// </summary>
		public List<Texture2D> Textures;

		private string fileLocation;

		public TextureManager (ContentManager content)
		{
			Textures = new List<Texture2D> ();
			AddTexture ("Particles\\Item", content);
			AddTexture ("Particles\\FarmerHit", content);
			AddTexture ("Particles\\Fire", content);
			AddTexture ("Particles\\Mascot", content);
			AddTexture ("Particles\\Alien", content);
			AddTexture ("Particles\\Bunker", content);
			AddTexture ("Particles\\Hay", content);
			AddTexture ("Particles\\Rock", content);
			AddTexture ("Particles\\Keg", content);
			AddTexture ("Particles\\Crate", content);
			AddTexture ("Particles\\Rock", content);
			AddTexture ("Particles\\MoonRock", content);
			AddTexture ("Particles\\ShotHit", content);
			AddTexture ("Particles\\TurrentShot", content);
			AddTexture ("Particles\\FlashBomb", content);
			AddTexture ("Particles\\Item2", content);
			AddTexture ("Particles\\Item3", content);
			AddTexture ("Particles\\Item4", content);
			AddTexture ("Particles\\Item", content);
			AddTexture ("Particles\\Item", content);
		}

		private void AddTexture(string location, ContentManager content)
		{
			Texture2D currentTexture = content.Load<Texture2D>(location);
			Textures.Add(currentTexture);
			// Holds only the most recently added path.
			fileLocation = location;
		}
	}
}
