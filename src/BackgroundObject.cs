/*
 * Describes one piece of scenery whose numeric ID, fixed at construction, picks its texture or
 * animation frames, its tint and its drift speed. Each frame the owner calls Update, which cycles
 * animation frames on a fixed interval and moves rightward-drifting objects, wrapping them back to
 * the left once they pass x = 6400. The owner then calls Draw, which places the sprite through the
 * camera using either the normal projection or one of two parallax X projections. Timing comes
 * from Program.ElapsedTime rather than from the GameTime argument.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
    public class BackgroundObject
    {
        #region Properties
        public Vector2 Position { get; set; }
        /// <summary>
        /// Measured in units per second, because Update multiplies it by the elapsed time; only a
        /// positive X component makes the object move.
        /// </summary>
        public Vector2 Speed { get; set; }
        /// <summary>
        /// Stays null for the animated ID 20 and for any ID without a switch case, since only the
        /// other cases assign it.
        /// </summary>
        private Texture2D texture;
        public Texture2D Texture { get { return texture; } }
        /// <summary>
        /// Empty for every ID except 20; Draw and Update treat a non-zero count as the signal to
        /// take the animated path.
        /// </summary>
        private List<Texture2D> textureList;
        public int BackgroundObjectID { get; set; }
        /// <summary>
        /// White by default; only the pale cloud IDs (1, 2 and 10) replace it with a translucent
        /// tint.
        /// </summary>
        private Color drawColor;
        /// <summary>
        /// Index into textureList, kept within 0 to Count - 1 by the wrap in Update.
        /// </summary>
        private int currentFrame;
        /// <summary>
        /// Seconds accumulated since the last frame change; it is reset to zero on each change.
        /// </summary>
        private float frameTime;
        /// <summary>
        /// The threshold that frameTime must exceed before the frame advances; only ID 20 sets it.
        /// </summary>
        private float nextFrameTime;
        #endregion

        #region Constructors
        /// <summary>
        /// The ID alone chooses assets, tint and speed, and the parallax flag then halves whatever
        /// speed the ID chose.
        /// </summary>
        public BackgroundObject(int backgroundObjectID, Vector2 initialPosition, Microsoft.Xna.Framework.Content.ContentManager contentManager, bool parallax)
        {
            Position = initialPosition;
            Speed = Vector2.Zero;
            BackgroundObjectID = backgroundObjectID;
            drawColor = Color.White;
            textureList = new List<Texture2D>();
            currentFrame = 0;

            // An ID with no case leaves texture null, Speed zero and the tint white.
            switch (backgroundObjectID)
            {
                case 1:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Cloud1");
                    // Multiplying a Color by 0.75 scales all four channels, alpha included, so the
                    // cloud draws as a three-quarter-opacity white.
                    drawColor = new Color(1.0f, 1.0f, 1.0f) * 0.75f;
                    // The cloud drifts right at 30 units per second before any parallax halving.
                    Speed = new Vector2(30, 0);
                    break;
                case 2:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Cloud2");
                    drawColor = new Color(1.0f, 1.0f, 1.0f) * 0.75f;
                    Speed = new Vector2(30, 0);
                    break;
                case 3:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\CornStalk1");
                    break;
                case 4:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Fense1");
                    break;
                case 5:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ParallaxHill1");
                    break;
                case 6:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ParallaxHill2");
                    break;
                case 7:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Tree1");
                    break;
                case 8:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Tree2");
                    break;
                case 9:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\CornStalk2");
                    break;
                case 10:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Cloud3");
                    drawColor = new Color(1.0f, 1.0f, 1.0f) * 0.75f;
                    Speed = new Vector2(30, 0);
                    break;
                case 11:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ParallaxTree1");
                    break;
                case 12:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ParallaxTree2");
                    break;
                case 13:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Tree3");
                    break;
                case 14:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Tree4");
                    break;
                case 15:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ParallaxTree3");
                    break;
                case 16:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ParallaxTree4");
                    break;
                case 17:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Moon");
                    break;
                case 18:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DarkCloud1");
                    // Dark clouds drift like the pale ones but keep the opaque white tint.
                    Speed = new Vector2(30, 0);
                    break;
                case 19:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DarkCloud2");
                    Speed = new Vector2(30, 0);
                    break;
                case 20:
                    // The three frames play in the order they are added here: index 0, then 1,
                    // then 2, then back to 0.
                    textureList.Add(contentManager.Load<Texture2D>("BackgroundObjects\\CampFire1"));
                    textureList.Add(contentManager.Load<Texture2D>("BackgroundObjects\\CampFire2"));
                    textureList.Add(contentManager.Load<Texture2D>("BackgroundObjects\\CampFire3"));
                    frameTime = 0.0f;
                    // The frame changes once frameTime grows past 0.15 seconds.
                    nextFrameTime = 0.15f;
                    break;
                case 21:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\BaseFense");
                    break;
                case 22:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DesertBush1");
                    break;
                case 23:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DesertHill1");
                    break;
                case 24:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DesertHill2");
                    break;
                case 25:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DesertHill3");
                    break;
                case 26:
                    // This ID loads from the ForegroundObjects folder instead of
                    // BackgroundObjects.
                    texture = contentManager.Load<Texture2D>("ForegroundObjects\\Grass1");
                    break;
                case 27:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DesertBush2");
                    break;
                case 28:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DesertBush3");
                    break;
                case 29:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Tent");
                    break;
                case 30:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Sidewalk");
                    break;
                case 31:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building1");
                    break;
                case 32:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building2");
                    break;
                case 33:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building3");
                    break;
                case 34:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building4");
                    break;
                case 35:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building5");
                    break;
                case 36:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building6");
                    break;
                case 37:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building7");
                    break;
                case 38:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\StopSign");
                    break;
                case 39:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\LampPost");
                    break;
                case 40:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\ScareCrow");
                    break;
                case 41:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\RestrictedSign");
                    break;
                case 42:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\CowTippingSign");
                    break;
                case 43:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Sun");
                    break;
                case 44:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DarkTree1");
                    break;
                case 45:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DarkTree2");
                    break;
                case 46:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DarkTree3");
                    break;
                case 47:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\DarkTree4");
                    break;
                case 48:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\SmallTownMountain2");
                    break;
                case 49:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\SmallTree1");
                    break;
                case 50:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\SmallTree2");
                    break;
                case 51:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\SmallTree3");
                    break;
                case 52:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Building8");
                    break;
                case 53:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Earth");
                    break;
                case 54:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\MoonHills");
                    break;
                case 55:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\FireHydrant");
                    break;
                case 56:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Flower1");
                    break;
                case 57:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Flower2");
                    break;
                case 58:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Flower3");
                    break;
                case 59:
                    texture = contentManager.Load<Texture2D>("BackgroundObjects\\Flag");
                    break;
            }

            // Only the single texture field is passed here, so frames held in textureList are not
            // handed to this call.
            GameObject.FixSpriteZeroAlphaColors(texture);

            if (parallax)
            {
                // For example, a cloud's 30 becomes 15, while objects whose speed is zero stay at
                // zero and remain still.
                Speed = Speed * 0.5f;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The flags pick the camera projection; if both are true, the isParallax1 branch runs.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, bool isParallax1, bool isParallax2)
        {
            if (isParallax1 == false && isParallax2 == false)
            {
                // The static texture is drawn at its native width and height; Convert.ToInt32
                // rounds the camera position to the nearest integer, with midpoints going to the
                // even value.
                if (textureList.Count == 0)
                {
                    spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), texture.Width, texture.Height), drawColor);
                }
                else
                {
                    // The animated path sizes the rectangle from the current frame, so frames of
                    // different sizes each draw unscaled.
                    spriteBatch.Draw(textureList[currentFrame], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), textureList[currentFrame].Width, textureList[currentFrame].Height), drawColor);
                }
            }
            else if (isParallax1)
            {
                // Only X comes from the parallax projection and Y still uses the normal one; both
                // parallax branches always draw the static texture and never the frame list.
                spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(currentCamera.GetParallax1DrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), texture.Width, texture.Height), drawColor);
            }
            else
            {
                spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(currentCamera.GetParallax2DrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), texture.Width, texture.Height), drawColor);
            }
        }

        /// <summary>
        /// The gameTime parameter is not read; both animation and movement use Program.ElapsedTime.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (textureList.Count > 0)
            {
                frameTime = frameTime + Program.ElapsedTime;

                // For example, at 0.02 s per update frameTime reaches about 0.14 after seven
                // updates and about 0.16 after eight, so the frame advances on every eighth
                // update.
                if (frameTime > nextFrameTime)
                {
                    currentFrame++;
                    // Resetting to zero rather than subtracting the threshold drops the overshoot,
                    // so each frame lasts slightly longer than 0.15 s.
                    frameTime = 0.0f;

                    // Past the last index the animation loops back to the first frame.
                    if (currentFrame > (textureList.Count - 1))
                    {
                        currentFrame = 0;
                    }
                }
            }

            // Objects with zero or negative X speed never move, which includes every ID except the
            // drifting clouds.
            if (Speed.X > 0.0f)
            {
                // For example, at a speed of 30 and 0.02 s elapsed the object moves 0.6 units per
                // update, or 0.3 when parallax has halved its speed.
                Position = Position + (Speed * Program.ElapsedTime);

                if (Position.X > 6400.0f)
                {
                    // Wrapping to minus the width minus 10 keeps the object fully left of x = 0
                    // while Y is preserved; a 200-wide cloud restarts at x = -210.
                    Position = new Vector2(-texture.Width - 10, Position.Y);
                }
            }
        }
        #endregion
    }
}
