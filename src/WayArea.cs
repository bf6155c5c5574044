using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{
	/// <summary>
	/// Contains a way point area inside of a level
	/// </summary>
	public class WayArea
	{
		/// <summary>
		/// The amount of points that the UFO gets when it hits a way point
		/// </summary>
		const int WAY_AREA_POINTS = 100;
		
		/// <summary>
		/// The speed at which the way area moves
		/// </summary>
		const int WAY_AREA_SPEED = 60; 
		
		/// <summary>
		/// The initial time that the way area moves in one direction
		/// </summary>
		const float INITIAL_MOVEMENT_TIME = 1.5f;

		/// <summary>
		/// The rectangle with the location of where it should be drawn on the screen
		/// </summary>
		public Rectangle WayAreaRectangle { get; set; }
		
		/// <summary>
		/// The way area texture
		/// </summary>
		private Texture2D texture;

		/// <summary>
		/// The red texture when the way area is activated
		/// </summary>
		private Texture2D red;
		
		/// <summary>
		/// Stores the current event type
		/// </summary>
		public Event.EventType WayAreaEvent { get; set; }
		
		/// <summary>
		/// Gets the position
		/// </summary>
		/// <value>The position.</value>
		public Vector2 Position
		{
			get
			{
				return new Vector2(WayAreaRectangle.X, WayAreaRectangle.Y);
			}
		}

		/// <summary>
		/// Stores the collission rectangle
		/// </summary>
		/// <value>The collission rectangle.</value>
		public Rectangle CollissionRectangle
		{
			get
			{
				// The hit box is the drawn rectangle inset by 75 px on every side. For example, a
				// 300 x 300 texture at (0, 0) gives a 150 x 150 box at (75, 75).
				return new Rectangle (WayAreaRectangle.X + 75, WayAreaRectangle.Y + 75, WayAreaRectangle.Width - 150, WayAreaRectangle.Height - 150);
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this instance is activated
		/// </summary>
		public bool Activated { get; set; }
		
		/// <summary>
		/// Stores the time left until the activated way area has faded out
		/// </summary>
		private float coolDown;
		
		/// <summary>
		/// Determines whether or not the area should move up or down
		/// </summary>
		private bool moveUp;
		
		/// <summary>
		/// Stores the amount of time that is left until the way area moves in the opposite direction
		/// </summary>
		private float movementTimer;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WayArea"/> class.
		/// </summary>
		/// <param name="initialPosition">Initial position.</param>
		/// <param name="initialEventType">Initial event type.</param>
		/// <param name="content">Content.</param>
		public WayArea (Vector2 initialPosition, Event.EventType initialEventType, ContentManager content)
		{			
			WayAreaEvent = initialEventType;
			Activated = false;
			
			// The rectangle is sized from this texture, so it has to be loaded before
			// WayAreaRectangle is set below.
			texture = content.Load<Texture2D> ("UFO\\WayAreaTexture");
			red = content.Load<Texture2D> ("Debug\\red");
			WayAreaRectangle = new Rectangle (Convert.ToInt32 (initialPosition.X), Convert.ToInt32 (initialPosition.Y), texture.Width, texture.Height);

			GameObject.FixSpriteZeroAlphaColors(texture);
		}

		/// <summary>
		/// Updates the way area
		/// </summary>
		/// <param name="gameTime">Game time.</param>
		/// <param name="currentUFO">Current UFO.</param>
		/// <param name="soundBank">Sound bank.</param>
		public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank)
		{
			// Only a UFO in the Active status can set the area off. Nothing in this class sets
			// Activated back to false, so each way area pays its points once. The else branch also
			// runs while the UFO is not Active, but coolDown is still 0 then, so it changes
			// nothing.
			if (!Activated && currentUFO.CurrentStatus == UFO.Status.Active) 
			{
				//Activate the waypoint if the ufo is touching it
				if(currentUFO.BoundingBox.Intersects(CollissionRectangle))
				{
					Activated = true;
					// coolDown doubles as the colour multiplier in Draw, so the area fades from
					// opaque to transparent over one second of Program.ElapsedTime.
					coolDown = 1.0f;
					soundBank.PlayCue("WayPointChime");
					currentUFO.Points += WAY_AREA_POINTS;
				}
			}
			
			else
			{
				//While activated count the time down until the way area disappears
				if(coolDown > 0.0f)
					coolDown -= Program.ElapsedTime;
			}

			//If the way point hasn't been activated
			if(!Activated)
			{
				// movementTimer starts at 0, so the first Update flips moveUp to true. After that
				// the area moves up for 1.5 s, then down for 1.5 s: 60 px/s * 1.5 s = 90 px each
				// way.
				if(movementTimer > 0)
				{
					movementTimer -= Program.ElapsedTime;
				}

				else
				{
					movementTimer = INITIAL_MOVEMENT_TIME;
					moveUp = !moveUp;
				}

				//Moves the way area either up or down
				if(moveUp)
					WayAreaRectangle = new Rectangle(WayAreaRectangle.X, Convert.ToInt32(WayAreaRectangle.Y - (Program.ElapsedTime * WAY_AREA_SPEED)), WayAreaRectangle.Width, WayAreaRectangle.Height);
				else
					WayAreaRectangle = new Rectangle(WayAreaRectangle.X, Convert.ToInt32(WayAreaRectangle.Y + (Program.ElapsedTime * WAY_AREA_SPEED)), WayAreaRectangle.Width, WayAreaRectangle.Height);
			}
		}
		
		/// <summary>
		/// The fade-out is drawn whatever the level's current event type is. Only the unactivated
		/// area is limited to its own event.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, Camera currentCamera, Event.EventType currentLevelEventType)
		{
			//Only draw the way area if it hasnt been activated
			if(!Activated && currentLevelEventType == WayAreaEvent)
			{
				Vector2 drawPosition = currentCamera.GetDrawPosition(Position);
				spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(drawPosition.X), Convert.ToInt32(drawPosition.Y), texture.Width, texture.Height), Color.White);
			}
			
			//Otherwise draw it fading out
			else if(Activated && coolDown > 0)
			{
				Vector2 drawPosition = currentCamera.GetDrawPosition(Position);
				// Scaling White by coolDown lowers every channel, alpha included, so the area
				// fades as coolDown falls from 1 to 0.
				spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(drawPosition.X), Convert.ToInt32(drawPosition.Y), texture.Width, texture.Height), Color.White * coolDown);
			}
		}
	}
	
	/// <summary>
	/// Stores a list of all of the way areas allocated for the level
	/// </summary>
	public class WayAreas :  Collection<WayArea>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Abduction.WayAreas"/> class.
		/// </summary>
		public WayAreas ()
		{
		}

		/// <summary>
		/// Updates all of the way areas
		/// </summary>
		/// <param name="gameTime">Game time.</param>
		/// <param name="currentUFO">Current UFO.</param>
		/// <param name="soundBank">Sound bank.</param>
		public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank)
		{
			foreach(WayArea currentWayArea in Items)
			{
				currentWayArea.Update(gameTime, currentUFO, soundBank);
			}
		}
		
		/// <summary>
		/// Draw the specified spriteBatch, currentCamera and currentLevelEventType.
		/// </summary>
		/// <param name="spriteBatch">Sprite batch.</param>
		/// <param name="currentCamera">Current camera.</param>
		/// <param name="currentLevelEventType">Current level event type.</param>
		public void Draw(SpriteBatch spriteBatch, Camera currentCamera, Event.EventType currentLevelEventType)
		{
			foreach(WayArea currentWayArea in Items)
			{
				currentWayArea.Draw(spriteBatch, currentCamera, currentLevelEventType);
			}
		}
	}
}
