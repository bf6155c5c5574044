/*
 * Simulates one piece of flying debris: the constructor loads a texture picked by GibType and
 * leaves it Inactive. LaunchGib makes it Active, Update applies gravity until it passes the floor
 * line and rests as OnGround, and a resting gib goes Inactive once it leaves a region around the
 * camera. Draw skips only Inactive gibs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;


namespace Abduction
{
    public class Gib
    {
        /// <summary>
        /// Kept apart from Speed and Direction so each launch restarts from the same values, not
        /// from the last flight.
        /// </summary>
        private Vector2 initialSpeed;
        private Vector2 initialDirection;

        public GibType CurrentGibType { get; set; }

        public GibStatus CurrentGibStatus { get; set; }

        public Vector2 Position { get; set; }

        public Vector2 Speed { get; set; }

        public Vector2 Direction { get; set; }

        public Texture2D Texture { get; set; }

        public Gib(GibType initialGibType, ContentManager content, Vector2 initialSetDirection)
        {
            this.CurrentGibType = initialGibType;
            this.Direction = initialDirection;
            // Update multiplies speed by Direction per axis, so a direction of (1, -1) first moves
            // the gib by (200, -100) per second.
            this.initialSpeed = new Vector2(200f, 100f);
            this.initialDirection = initialSetDirection;
            this.CurrentGibStatus = GibStatus.Inactive;

            if (CurrentGibType == GibType.Small)
            {
                Texture = content.Load<Texture2D>("Enemies\\SmallGib");
            }
            else if (CurrentGibType == GibType.Alien)
            {
                Texture = content.Load<Texture2D>("Enemies\\AlienGib");
            }
            else if (CurrentGibType == GibType.Alien2)
            {
                Texture = content.Load<Texture2D>("Enemies\\AlienGib2");
            }
            else
            {
                // Any other GibType falls back to the small texture.
                Texture = content.Load<Texture2D>("Enemies\\SmallGib");
            }

            GameObject.FixSpriteZeroAlphaColors(Texture);
        }

        public void LaunchGib(float randomDirection)
        {
            this.Speed = initialSpeed;
            this.Direction = initialDirection;
            this.CurrentGibStatus = GibStatus.Active;

            // Only X is jittered: a base X of 1 with 0.3 becomes 1.3, or 30% more horizontal
            // travel.
            this.Direction = new Vector2(this.Direction.X + randomDirection, this.Direction.Y);
        }

        public void Update(Camera currentCamera)
        {
            if (CurrentGibStatus == GibStatus.Active)
            {
                // Gravity lowers Speed.Y, and Direction.Y's sign decides which way that acts on
                // screen.
                this.Speed = new Vector2(this.Speed.X, this.Speed.Y - GameObject.Gravity * Program.ElapsedTime);

                this.Position += this.Speed * this.Direction * Program.ElapsedTime;

                if (this.Position.Y > 1120)
                {
                    this.CurrentGibStatus = GibStatus.OnGround;
                    // Snaps the gib above y 1120, the floor line, and it stops moving there.
                    this.Position = new Vector2(this.Position.X, 1120 - Texture.Height);
                }
            }
            else if (CurrentGibStatus == GibStatus.OnGround)
            {
                Rectangle mySpriteRectangle = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), Texture.Width, Texture.Height);
                // This is a 2560 by 1440 box centred on the camera, and a resting gib outside it
                // is retired.
                Rectangle cameraRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280), Convert.ToInt32(currentCamera.Position.Y - 720), 2560, 1440);

                if (!cameraRectangle.Intersects(mySpriteRectangle))
                    this.CurrentGibStatus = GibStatus.Inactive;
            } 
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (CurrentGibStatus != GibStatus.Inactive)
                spriteBatch.Draw(Texture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X),
                    Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y), Texture.Width,
                    Texture.Height), Color.White);
        }
    }
}
