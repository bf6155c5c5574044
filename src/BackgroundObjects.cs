/*
 * Holds a list of background objects and forwards each Draw and Update call to every item in the
 * order the items were added.
 */
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
    public class BackgroundObjects : Collection<BackgroundObject>
    {
        #region Constructors
        public BackgroundObjects()
            : base()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Every item receives the same parallax flags, so one call draws the whole collection with
        /// a single projection.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, bool isParallax1, bool isParallax2)
        {
            foreach (BackgroundObject backgroundObject in Items)
            {
                backgroundObject.Draw(spriteBatch, currentCamera, isParallax1, isParallax2);
            }
        }

        public void Update(GameTime gameTime)
        {
            foreach (BackgroundObject backgroundObject in Items)
            {
                backgroundObject.Update(gameTime);
            }
        }
        #endregion
    }
}
