/*
 * Drives gamepad vibration for one controller. Each event method starts both motors at a fixed
 * strength and sets a countdown in seconds. Update, called every frame, counts that timer down and
 * switches the motors off when it runs out or when the rumble option is off. The event methods and
 * StopRumble share the timer and flag, so a new event overwrites any rumble still running.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
	public class Rumble
	{
		/// <summary>
		/// Seconds of vibration left; Update lowers it by Program.ElapsedTime.
		/// </summary>
		private float rumbleTimer;
		private bool enableRumble;

		public Rumble ()
		{
		}

		public void StopRumble(PlayerIndex playerIndex)
		{
			this.enableRumble = false;
			this.rumbleTimer = 0.0f;
			GamePad.SetVibration(playerIndex, 0.0f, 0.0f);
		}

		public void Update(PlayerIndex playerIndex, bool rumbleOptionEnabled)
		{
			// When either the flag or the option is false, zero vibration is sent every frame, so
			// turning the option off stops a running rumble on the next update.
			if(this.enableRumble && rumbleOptionEnabled)
			{
				// Example: Rumble_GunShot sets 0.3; at 1/60 s per frame the timer drops to zero or
				// below after about 18 frames, and the following Update stops the motors.
				if(this.rumbleTimer > 0.0f)
				{
					this.rumbleTimer -= Program.ElapsedTime;
				}
				else
				{
					this.enableRumble = false;
					this.rumbleTimer = 0.0f;
					GamePad.SetVibration(playerIndex, 0.0f, 0.0f);
				}
			}
			else
			{
				this.rumbleTimer = 0.0f;
				GamePad.SetVibration(playerIndex, 0.0f, 0.0f);
			}
		}

		public void Rumble_GunShot(PlayerIndex? playerIndex)
		{
			// A null index leaves the motors, timer and flag untouched.
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.3f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 0.75f, 0.75f);
			}
		}

		public void Rumble_HitGround(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.75f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 0.8f, 0.8f);
			}
		}

		public void Rumble_FlashBomb(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.6f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 1.0f, 1.0f);
			}
		}

		public void Rumble_Killed(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 1.0f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 1.0f, 1.0f);
			}
		}

		public void Rumble_EnemyKilled(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.5f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 0.55f, 0.55f);
			}
		}

		public void Rumble_BirdHit(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.35f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 0.45f, 0.45f);
			}
		}

		public void Rumble_EnemyDazed(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.3f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 0.35f, 0.35f);
			}
		}

		public void Rumble_BlockHitsGround(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = 0.4f;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, 0.75f, 0.75f);
			}
		}


	}
}
