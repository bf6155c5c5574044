/*
 * Steps through a level's ordered list of Event objects one at a time and animates the message box
 * that describes the current task. Update asks the current event to test itself against the UFO,
 * enemies, blocks, rescue UFO and the number of unvisited way areas for that event. Once the event
 * reports completion and its NextEventTimer has run out, Update advances CurrentEvent and calls
 * PrepNewEvent to zero the UFO's counters and slide the message box in again. The box moves in
 * from off-screen left, stops around x 128, where task highlights are drawn, and slides out to the
 * right after DisplayMessageBox is cleared.
 */
namespace Abduction
{
    /// <summary>
    /// Cleared at start of each level
    /// Updates "Task" for next required event once finished.
    /// </summary>
	using System;
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Audio;
	using Microsoft.Xna.Framework.Content;
	using Microsoft.Xna.Framework.GamerServices;
	using Microsoft.Xna.Framework.Graphics;
	using Microsoft.Xna.Framework.Input;
	public class Events : System.Collections.ObjectModel.Collection<Event>
	{
		const float MESSAGEBOX_SPEED = 2000;				// How fast the MessageBox travels across the screen
		/// <summary>
		/// Off-screen left; DrawMessageBox needs the position strictly above this, so a freshly
		/// shown box is not drawn until UpdateMessageBox has moved it once.
		/// </summary>
		const float STARTING_MESSAGEBOX_POSITION = -1280;
				
		Texture2D messageBoxTexture;
		Texture2D taskHighlight;
		SpriteFont windowMessageSpriteFont;

		public int CurrentEvent 	{ get; set; }
		public bool EventsComplete 	{ get; set; }
		public bool DisplayMessageBox { get; set; }
		public float MessageBoxPosition { get; set;}
		public WayAreas CurrentWayAreas { get; set; }
		public bool MessageBoxCentered { get; set; }

		public Events(ContentManager content)
		{
            CurrentWayAreas = new WayAreas();
			this.MessageBoxCentered = false;
			// Reset clears CurrentWayAreas, so that object must already exist at this point.
			Reset();
			
            this.messageBoxTexture = content.Load<Texture2D>(@"UI\MessageWindow");
            this.windowMessageSpriteFont = content.Load<SpriteFont>(@"Fonts\MessageWindow");
            this.taskHighlight = content.Load<Texture2D>(@"UI\OrangeHighlight");
		}

		public void Reset()
		{
			this.CurrentWayAreas.Clear();
			this.CurrentEvent = 0;
			// The start position together with DisplayMessageBox makes the box slide in on the
			// following updates.
			this.DisplayMessageBox = true;
			this.MessageBoxPosition = STARTING_MESSAGEBOX_POSITION;
		}

		public void Draw(SpriteBatch spriteBatch, UFO currentUFO, bool isTrial)
        {
			int textOffset = 322;										// Left align with working area of message window
            DrawMessageBox(spriteBatch, textOffset, isTrial);
        }

        public void DrawEventDescription(SpriteBatch spriteBatch, UFO currentUFO)
        {
            // CurrentEvent is used as an index into Items, so drawing is skipped when the list is
            // empty or every event is done.
            if (!this.EventsComplete && this.Items.Count > 0)
               this.Items[this.CurrentEvent].Draw(spriteBatch, 0, currentUFO);
        }

		/// <summary>
		/// Draws the MessageBox at a specific Y position and accounts for moving MessageBox by incrementing the X position
		/// </summary>
		/// <param name="spriteBatch">UI sprite batch to keep the MessageBox overlayed onto the other items in our scene.</param>
		/// <param name="textOffset">Adjusts for the left-aligned text in ther MessageBox Texture2D.</param>
		private void DrawMessageBox(SpriteBatch spriteBatch, int textOffset, bool isTrial)
		{
            // The box is drawn only while it is in motion or parked, between its off-screen start
            // and 1300 on the right; its Y stays fixed at 80 and its text at 125.
            if (this.Items.Count > 0 && this.MessageBoxPosition > STARTING_MESSAGEBOX_POSITION && this.MessageBoxPosition < 1300)
            {
                spriteBatch.Draw(this.messageBoxTexture, new Rectangle(
                    Convert.ToInt32(this.MessageBoxPosition), 
                    80, 
                    this.messageBoxTexture.Width,
                    this.messageBoxTexture.Height), Color.White);

				if (this.MessageBoxCentered)
				{
					// Highlights are drawn only after the box has reached the centre, as white at
					// 25% opacity.
					foreach (Rectangle highlightRect in this.Items[this.CurrentEvent].HighlightRectangles)
						spriteBatch.Draw(this.taskHighlight, highlightRect, new Color(1.0f, 1.0f, 1.0f) * 0.25f);
				}
                #region TrialMessage
                // In trial mode the Level1Complete event shows its TrialMessage instead of its
                // normal Message.
                if (Program.IsTrial && this.Items[this.CurrentEvent].CurrentEvent == Event.EventType.Level1Complete)
                {
                    GameObject.DrawFontWithShadow(this.windowMessageSpriteFont, this.Items[this.CurrentEvent].TrialMessage, new Vector2(this.MessageBoxPosition + textOffset, 125),
                        Color.Black, spriteBatch, Color.WhiteSmoke);
                }
                else
                {
                    GameObject.DrawFontWithShadow(this.windowMessageSpriteFont, this.Items[this.CurrentEvent].Message, new Vector2(this.MessageBoxPosition + textOffset, 125),
                        Color.Black, spriteBatch, Color.WhiteSmoke);
                   
                }
                #endregion
            }
		}

		/// <summary>
		/// Draws the WayAreas
		/// </summary>
		public void DrawWayAreas(SpriteBatch spriteBatch, UFO currentUFO, Camera currentCamera)
		{
            if (!this.EventsComplete && this.Items.Count > 0)
                this.CurrentWayAreas.Draw(spriteBatch, currentCamera, this.Items[this.CurrentEvent].CurrentEvent);
		}

		/// <summary>
		/// The order is test, then advance, then animate the box, then update way areas, so a newly
		/// advanced event's box starts moving in the same call.
		/// </summary>
		public void Update(UFO currentUFO, GameTime gameTime, Enemies currentEnemies, SoundBank soundBank, Blocks levelBlocks, UFO recueUFO)
		{
            if (this.Items.Count > 0)
            {
                // TEST EVENTS
                this.Items[this.CurrentEvent].TestEvent(currentUFO, this.ActiveWayAreaCount(), currentEnemies, levelBlocks, recueUFO);
            }
            else
            {
                // An empty list counts as finished at once.
                this.EventsComplete = true;
            }

			// GO TO NEXT EVENT
			if (this.Items.Count > 0  && this.Items[this.CurrentEvent].EventComplete && this.Items[this.CurrentEvent].NextEventTimer <= 0)
			{
				if (this.CurrentEvent < this.Items.Count - 1)
				{
					this.CurrentEvent++;
					PrepNewEvent(currentUFO, currentEnemies, soundBank);
				}
				else
				{
					this.EventsComplete = true;
				}

            }
			
			UpdateMessageBox();
			this.CurrentWayAreas.Update(gameTime, currentUFO, soundBank);
		}

		private void UpdateMessageBox()
		{
            // Recomputed on every update: true only while the box is meant to show and has reached
            // 128.
            this.MessageBoxCentered = false;
            if (this.Items.Count > 0)
            {
                if (this.DisplayMessageBox)
                {
                    // The position is not clamped and can overshoot 128. For example, an
                    // ElapsedTime of 0.1 adds 200, so from -1280 the box reaches 120 after seven
                    // steps and 320 after eight.
                    if (this.MessageBoxPosition < 128)
                    {
                        this.MessageBoxPosition += Program.ElapsedTime * MESSAGEBOX_SPEED;
                    }
                    else
                    {
                        this.MessageBoxCentered = true;
                    }
                }
                else
                {
                    // The box leaves only after it has reached 128; if it is dismissed earlier, it
                    // stays where it is.
                    if (this.MessageBoxPosition >= 128 && this.MessageBoxPosition < 1300)
                    {
                        this.MessageBoxPosition += Program.ElapsedTime * MESSAGEBOX_SPEED;
                    }
                }
            }
            else
            {
                // With no events, the box is hidden.
                DisplayMessageBox = false;
            }
		}

		/// <summary>
		/// Puts the counter numbers back to zero and resets enemies
		/// </summary>
		public void PrepNewEvent(UFO currentUFO, Enemies currentEnemies, SoundBank soundBank)
		{
			// Counters are zeroed only for a valid index, but the box is shown again either way.
			if (this.CurrentEvent < this.Items.Count)
			{
				currentUFO.AbductionCounter = 0;
				currentUFO.PickupCounter = 0;
				currentUFO.HayDestroyedCounter = 0;
				currentUFO.BirdKilledCounter = 0;
				currentUFO.TurboThroughCounter = 0;
				currentUFO.SoldierKillCounter = 0;
				currentUFO.HighDropCounter = 0;
				currentUFO.DropCounter = 0;
				currentUFO.BlockShotCounter = 0;
				currentUFO.DoubleAbductionCount = 0;
				currentUFO.FlashBombHitCounter = 0;

				// Clearing PickedUp on every enemy lets enemies that were already picked up count
				// again for the new event.
				foreach (Enemy enemy in currentEnemies)
					enemy.PickedUp = false;
			}
			ShowMessageBox(soundBank);
		}

		public void ShowMessageBox(SoundBank soundBank)
		{
			this.DisplayMessageBox = true;
			this.MessageBoxPosition = STARTING_MESSAGEBOX_POSITION;
			// The "Chime" cue plays each time the box is shown.
			soundBank.PlayCue("Chime");
		}

		/// <summary>
		/// Returns a count of way areas that are visible and not yet activated (player hasn't been there).
		/// </summary>
		private int ActiveWayAreaCount()
		{
			int activeWayAreaCount = 0;

			foreach (WayArea wayArea in CurrentWayAreas)
			{
				// Only unactivated way areas whose event type matches the current event's type are
				// counted. This indexes Items, so it relies on the non-empty check in Update.
				if (!wayArea.Activated && wayArea.WayAreaEvent == this.Items[this.CurrentEvent].CurrentEvent)
					activeWayAreaCount++;
			}

			return activeWayAreaCount;
		}
	}
}
