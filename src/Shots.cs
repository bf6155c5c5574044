/*
 * Keeps a fixed pool of Shot objects. FireShot reuses the first Destroyed shot rather than making
 * one, and does nothing when every shot is Active, so the pool's size caps the shots in flight.
 * Update passes the frame to every shot. Drawing is split: mascot and helicopter shots are drawn
 * only by DrawFrontShots, and all other types by Draw or DrawShots, so the caller can layer them
 * apart.
 */
#region Using Statements
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Abduction
{
	public class Shots : Collection<Shot>
	{
		public Shots ()
		{
		}

		#region Public Methods

		public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
		{
			// Draw and DrawShots skip the same two types and differ only in calling Shot.Draw or
			// Shot.DrawShot, which draw the same thing.
			for(int i = 0; i < this.Items.Count(); i++)
			{
				if(this.Items[i].CurrentShotType != Shot.ShotType.MascotShot && this.Items[i].CurrentShotType != Shot.ShotType.HelicopterShot)
				{
					this.Items[i].Draw(spriteBatch, currentCamera);
				}
			}
		}

		public void DrawShots(SpriteBatch spriteBatch, Camera currentCamera)
		{
			for(int i = 0; i < this.Items.Count(); i++)
			{
				if(this.Items[i].CurrentShotType != Shot.ShotType.MascotShot && this.Items[i].CurrentShotType != Shot.ShotType.HelicopterShot)
				{
					this.Items[i].DrawShot(spriteBatch, currentCamera);
				}
			}
		}

		public void DrawFrontShots(SpriteBatch spriteBatch, Camera currentCamera)
		{
			for(int i = 0; i < this.Items.Count(); i++)
			{
				if(this.Items[i].CurrentShotType == Shot.ShotType.MascotShot)
				{
					this.Items[i].Draw(spriteBatch, currentCamera);
				}
				else if(this.Items[i].CurrentShotType == Shot.ShotType.HelicopterShot)
				{
					this.Items[i].Draw(spriteBatch, currentCamera);
				}
			}
		}

		public void Update(Level currentLevel, UFO currentUFO, SoundBank soundBank, System.Collections.Generic.List<Rectangle> collissionRectangles, Enemies currentEnemies)
		{
			// Destroyed shots are passed too; Shot.Update returns at once for them.
			for(int i = 0; i < this.Items.Count(); i++)
			{
				this.Items[i].Update(currentLevel, currentUFO, soundBank, collissionRectangles, currentEnemies);
			}	
		}

		/// <summary>
		/// Places the first free shot and its whole trail at the launch point, so no trail streaks
		/// from where the shot last was. Then it plays the cue for its type and returns, so at most
		/// one shot fires per call.
		/// </summary>
		public void FireShot(Vector2 enemyPosition, Vector2 shotDirection, SoundBank soundBank)
		{
			for(int i = 0; i < this.Items.Count(); i++)
			{
				if(this.Items[i].CurrentState == Shot.State.Destroyed)
				{
					this.Items[i].Position = enemyPosition;
					this.Items[i].PreviousPosition1 = enemyPosition;
					this.Items[i].PreviousPosition2 = enemyPosition;
					this.Items[i].PreviousPosition3 = enemyPosition;

					// All nine ShotType values have a case, so every free shot found here is
					// activated.
					switch(this.Items[i].CurrentShotType)
					{
					case Shot.ShotType.FarmerShot:
					case Shot.ShotType.HelicopterShot:
					case Shot.ShotType.JockShot:
					case Shot.ShotType.PoliceShot:
					case Shot.ShotType.ArmyShot:
						soundBank.PlayCue("SmallGunShot");
						this.Items[i].CurrentState = Shot.State.Active;
						this.Items[i].Direction = shotDirection;
						break;
					case Shot.ShotType.MascotShot:
						soundBank.PlayCue("Fireball");
						this.Items[i].CurrentState = Shot.State.Active;
						this.Items[i].Direction = shotDirection;
						break;
					case Shot.ShotType.TurrentShot:
						soundBank.PlayCue("DeepGunShot");
						this.Items[i].CurrentState = Shot.State.Active;
						this.Items[i].Direction = shotDirection;
						break;
					case Shot.ShotType.FlashBomb:
						soundBank.PlayCue("FlashBombDrop");
						this.Items[i].CurrentState = Shot.State.Active;
						this.Items[i].Direction = shotDirection;
						break;
					case Shot.ShotType.TankShot:
						soundBank.PlayCue("DeepGunShot");
						this.Items[i].CurrentState = Shot.State.Active;
						this.Items[i].Direction = shotDirection;
						break;
					}

					return;
				}
			}
		}

		/// <summary>
		/// Activates the shot before the switch, so every type fires, moving along
		/// newShotDirection. HelicopterShot plays no cue here, and TankShot, JockShot, PoliceShot
		/// and ArmyShot match no case, so they also fire silently.
		/// </summary>
		public void FireShot(Vector2 enemyPosition, Vector2 shotDirection, Vector2 newShotDirection, SoundBank soundBank)
		{
			for(int i = 0; i < this.Items.Count(); i++)
			{
				if(this.Items[i].CurrentState == Shot.State.Destroyed)
				{
					this.Items[i].CurrentState = Shot.State.Active;
					this.Items[i].Direction = newShotDirection;
					this.Items[i].Position = enemyPosition;
					this.Items[i].PreviousPosition1 = enemyPosition;
					this.Items[i].PreviousPosition2 = enemyPosition;
					this.Items[i].PreviousPosition3 = enemyPosition;

					switch(this.Items[i].CurrentShotType)
					{
					case Shot.ShotType.HelicopterShot:
						break;
					case Shot.ShotType.FarmerShot:
						soundBank.PlayCue("SmallGunShot");
						break;
					case Shot.ShotType.MascotShot:
						soundBank.PlayCue("Fireball");
						break;
					case Shot.ShotType.TurrentShot:
						soundBank.PlayCue("DeepGunShot");
						break;
					case Shot.ShotType.FlashBomb:
						soundBank.PlayCue("FlashBombDrop");
						break;
					}
					return;
				}
			}
		}

		#endregion
	}
}
