/*
 * Models one collectable power-up that a level block can hold. While Active it rises at 100 units
 * per second with a pulsing opacity, and when its box meets the UFO's box it gives a health, flash
 * bomb or shield bonus and becomes Destroyed. After collection a bonus graphic fades and floats
 * upward for 1.5 seconds, so Draw keeps drawing that graphic after the item sprite is gone. Update
 * must run each frame after Program.ElapsedTime is set, because movement, the pulse and the
 * graphic's timer all scale by it.
 */
namespace Abduction {

    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;

    public class Item {

        #region Item_Info_Declarations

        /// <summary>
        /// Values start at 1 and match the optional fourth comma field of a level-block line, which
        /// Level casts straight to this type.
        /// </summary>
        public enum ItemTypeID {
            Health = 1,
            FlashBomb,
            SmallHealth,
            Shield
        }

        /// <summary>
        /// Only Active items move, pulse, draw and collide; Destroyed items still show their bonus
        /// graphic while displayTextTimer runs.
        /// </summary>
        public enum ItemState {
            Inactive = 0, // inactive and hidden
            Active = 1, // on screen and collectable
            Destroyed = 2 // already collected or scrolled off screen
        }

        public Vector2 Position { get; set; }

        public Vector2 Speed { get; set; }

        public ItemState CurrentItemState { get; set; }

        public ItemTypeID CurrentItemTypeID { get; set; }

        private Texture2D texture;

        private int healthBonus;

        private int flashBombs;

        /// <summary>
        /// Seconds left for the bonus graphic; ApplyItem sets it to DISPLAY_TEXT_TIME, and it also
        /// scales that graphic's opacity.
        /// </summary>
        private float displayTextTimer;

        private float shieldTimer;

        private SpriteFont displayTextSpriteFont;

        private Texture2D itemCollectedTexture;

        private float transparencyAmount;

        private bool countUp;

        private const float DISPLAY_TEXT_TIME = 1.5f;

        private const float TEXT_MESSAGE_SPEED = 40f;

        private const float LOW_TRANSPARENCY_AMOUNT = .2f;

        private const float SHIELD_TIME = 12;

        #endregion

        #region Item_Properties

        public int Width {
            get { return this.texture.Width; }
        }

        public int Height {
            get { return this.texture.Height; }
        }

        #endregion

        #region Item_Constructors

        /// <summary>
        /// Shared defaults are set first; then the switch fills in one bonus and both textures for
        /// the given type, leaving the other bonuses at zero.
        /// </summary>
        public Item(ContentManager content, ItemTypeID initialItemTypeID) {

            this.displayTextTimer = 0f;

            this.Position = Vector2.Zero;

            this.CurrentItemState = ItemState.Inactive;

            this.CurrentItemTypeID = initialItemTypeID;

            this.healthBonus = 0;

            this.flashBombs = 0;

            this.shieldTimer = 0f;

            this.Speed = new Vector2(0f, -100f);

            this.displayTextSpriteFont = content.Load<SpriteFont>("Fonts\\DisplayText");

            this.countUp = true;

            this.transparencyAmount = Item.LOW_TRANSPARENCY_AMOUNT;

            switch (CurrentItemTypeID) {

                case ItemTypeID.Health:

                    this.healthBonus = 250;

                    this.texture = content.Load<Texture2D>("Items\\Health");

                    this.itemCollectedTexture = content.Load<Texture2D>("UFO\\HealthBonus");

                    break;

                case ItemTypeID.FlashBomb:

                    this.flashBombs = 1;

                    this.texture = content.Load<Texture2D>("Items\\FlashBomb");

                    this.itemCollectedTexture = content.Load<Texture2D>("UFO\\FlashBombBonus");

                    break;

                case ItemTypeID.SmallHealth:

                    this.healthBonus = 100;

                    this.texture = content.Load<Texture2D>("Items\\SmallHealth");

                    this.itemCollectedTexture = content.Load<Texture2D>("UFO\\HealthBonusSmall");

                    break;

                case ItemTypeID.Shield:

                    this.shieldTimer = Item.SHIELD_TIME;

                    this.texture = content.Load<Texture2D>("Items\\Shield");

                    this.itemCollectedTexture = content.Load<Texture2D>("UFO\\ShieldBonus");

                    break;
            }

            GameObject.FixSpriteZeroAlphaColors(this.texture);
            GameObject.FixSpriteZeroAlphaColors(this.itemCollectedTexture);
        }

        #endregion

        #region Draw_And_Update_Methods

        /// <summary>
        /// Draws the pulsing sprite only when Active and inside the culling area, then always calls
        /// DrawItemText so a collected item still shows its fading bonus graphic.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera) {

            // The culling area reaches 1280 units left and right and 720 up and down from the
            // camera position; a camera at (3000, 600) gives X from 1720 to 4280 and Y from -120
            // to 1320.
            Rectangle screen = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280), Convert.ToInt32(currentCamera.Position.Y - 720), 2560, 1440);

            Rectangle boundingBox = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), this.texture.Width, this.texture.Height);

            if (screen.Intersects(boundingBox) && this.CurrentItemState == ItemState.Active) {

                Vector2 drawPosition = currentCamera.GetDrawPosition(this.Position);

                spriteBatch.Draw(this.texture, new Rectangle(Convert.ToInt32(drawPosition.X), Convert.ToInt32(drawPosition.Y), this.texture.Width, this.texture.Height), new Color(1f, 1f, 1f) * (this.transparencyAmount));
            }

            DrawItemText(spriteBatch, currentCamera);

        }

        public void DrawItemText(SpriteBatch spriteBatch, Camera currentCamera) {

            if (this.displayTextTimer > 0) {

                // Opacity falls linearly with the timer: 0.75 of 1.5 seconds left gives half
                // opacity.
                Color drawColor = new Color(1f, 1f, 1f) * (this.displayTextTimer / Item.DISPLAY_TEXT_TIME);

                // Centres the bonus graphic over the item and puts its bottom 10 units below the
                // item's top; with integer halves, a 40-wide item and a 100-wide graphic give an X
                // offset of 20 - 50 = -30.
                Vector2 position = new Vector2(Position.X + ((this.texture.Width / 2) - (this.itemCollectedTexture.Width / 2)), Position.Y - this.itemCollectedTexture.Height + 10);

                spriteBatch.Draw(this.itemCollectedTexture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(position).X), Convert.ToInt32(currentCamera.GetDrawPosition(position).Y), this.itemCollectedTexture.Width, this.itemCollectedTexture.Height), drawColor);
            }
        }

        public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank) {

            if (CurrentItemState == ItemState.Active) {

                UpdateTransparency();

                // Only Speed.Y is applied, scaled by ElapsedTime, so Speed.X has no effect.
                this.Position = new Vector2(this.Position.X, this.Position.Y + Program.ElapsedTime * this.Speed.Y);

                Rectangle itemBoundingBox = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), this.texture.Width, this.texture.Height);

                // Collection happens on the first frame the boxes overlap; ApplyItem marks the
                // item Destroyed, so the Active check stops it being collected again.
                if (currentUFO.BoundingBox.Intersects(itemBoundingBox)) {

                    ApplyItem(currentUFO, soundBank);

                    // start item particles
                    Vector2 location = new Vector2(currentUFO.Position.X + (currentUFO.Width / 2) - 25, currentUFO.Position.Y + (currentUFO.Height / 2) - 25);
                    Program.CurrentParticleManager.StartParticles(location, 100, Particle.ParticleType.Item);
                }

                if (this.Position.Y < 0) { // off the screen

                    this.CurrentItemState = ItemState.Destroyed;
                }
            }

            // The countdown runs in any state; Position keeps rising at TEXT_MESSAGE_SPEED, which
            // lifts the bonus graphic because it is drawn relative to Position.
            if (this.displayTextTimer > 0f) {

                this.displayTextTimer -= Program.ElapsedTime;
                this.Position = new Vector2(this.Position.X, this.Position.Y - Program.ElapsedTime * Item.TEXT_MESSAGE_SPEED);

            }
        }

        /// <summary>
        /// Pulses opacity in a sawtooth, rising at 2 per second and falling at 1 per second. Going
        /// from 0.2 to 1 takes 0.4 seconds and coming back takes 0.8 seconds, a 1.2-second cycle.
        /// </summary>
        private void UpdateTransparency() {

            if (countUp) {

                transparencyAmount += Program.ElapsedTime * 2f;

                if (transparencyAmount > 1f) { // too much

                    countUp = false;

                    transparencyAmount = 1f;
                }

            } else {

                transparencyAmount -= Program.ElapsedTime * 1f;

                if (transparencyAmount < Item.LOW_TRANSPARENCY_AMOUNT) {

                    countUp = true;

                    transparencyAmount = Item.LOW_TRANSPARENCY_AMOUNT;
                }

            }
        }

        #endregion

        #region Other methods ApplyItem()

        public void ApplyItem(UFO currentUFO, SoundBank soundBank) {

            this.CurrentItemState = ItemState.Destroyed;

            this.displayTextTimer = Item.DISPLAY_TEXT_TIME;

            // Health is clamped only after adding: 900 health with a MaxHealth of 1000 plus 250
            // gives 1150, which is cut back to 1000.
            currentUFO.Health += this.healthBonus;

            // The shield bonus adds to ShieldTimer rather than replacing it, so two shields stack
            // to 24; no cap is applied here.
            currentUFO.ShieldTimer += this.shieldTimer;

            soundBank.PlayCue("BeepChime");

            if (currentUFO.Health > currentUFO.MaxHealth) {

                currentUFO.Health = currentUFO.MaxHealth;
            }

            currentUFO.CurrentFlashBombs += flashBombs;
        }


        #endregion

    }
}
