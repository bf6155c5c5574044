using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
	public class Rumble
	{
		private float rumbleTimer;
		private bool enableRumble;

		public Rumble ()
		{
		}

		public void StopRumble(PlayerIndex playerIndex)
		{
			this.enableRumble = false;
			this.rumbleTimer = (float)0.0;
			GamePad.SetVibration(playerIndex, (float)0.0, (float)0.0);
		}

		public void Update(PlayerIndex playerIndex, bool rumbleOptionEnabled)
		{
			if(this.enableRumble && rumbleOptionEnabled)
			{
				if(this.rumbleTimer > (float)0.0)
				{
					this.rumbleTimer -= Program.ElapsedTime;
				}
				else
				{
					this.enableRumble = false;
					this.rumbleTimer = (float)0.0;
					GamePad.SetVibration(playerIndex, (float)0.0, (float)0.0);
				}
			}
			else
			{
				this.rumbleTimer = (float)0.0;
				GamePad.SetVibration(playerIndex, (float)0.0, (float)0.0);
			}
		}

		public void Rumble_GunShot(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.3;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)0.75, (float)0.75);
			}
		}

		public void Rumble_HitGround(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.75;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)0.8, (float)0.8);
			}
		}

		public void Rumble_FlashBomb(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.6;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)1.0, (float)1.0);
			}
		}

		public void Rumble_Killed(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)1.0;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)1.0, (float)1.0);
			}
		}

		public void Rumble_EnemyKilled(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.5;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)0.55, (float)0.55);
			}
		}

		public void Rumble_BirdHit(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.35;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)0.45, (float)0.45);
			}
		}

		public void Rumble_EnemyDazed(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.3;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)0.35, (float)0.35);
			}
		}

		public void Rumble_BlockHitsGround(PlayerIndex? playerIndex)
		{
			if(playerIndex != null)
			{
				this.rumbleTimer = (float)0.4;
				this.enableRumble = true;
				GamePad.SetVibration((PlayerIndex)playerIndex, (float)0.75, (float)0.75);
			}
		}


	}
}
