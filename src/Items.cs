/*
 * Groups Item objects so a caller can update or draw all of them with one call each, in collection
 * order; every item receives the same UFO, sound bank and camera.
 */
namespace Abduction {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;


    public class Items : Collection<Item> {

        #region Item_Constructors

        public Items() {

        }

        #endregion

        #region Draw_And_Update_Methods

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera) {

            foreach (Item currentItem in Items) {

                currentItem.Draw(spriteBatch, currentCamera);
            }
        }

        /// <summary>
        /// Each item tests its own collision with the UFO, so several items can be collected in the
        /// same frame.
        /// </summary>
        public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank) {

            foreach (Item currentItem in Items) {

                currentItem.Update(gameTime, currentUFO, soundBank);

            }
        }


        #endregion

    }
}
