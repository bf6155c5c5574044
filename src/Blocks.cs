/*
 * Holds the blocks of a level and passes each frame's update and draw to every block in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
    public class Blocks : System.Collections.ObjectModel.Collection<Block>
    {
        public Blocks()
        {
        }
        /// <summary>
        /// Every block gets the same levelBlocks argument, so blocks can test for each other.
        /// Count() is read on each pass through the loop.
        /// </summary>
        public void Update(GameTime gameTime, UFO currentUFO, List<Rectangle> collissionRectangles, SoundBank soundBank, Enemies currentEnemies, Blocks levelBlocks, bool EnableEarthlingVoices, Awardments currentAwardments)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                Items[i].Update(gameTime, currentUFO, collissionRectangles, soundBank, currentEnemies, levelBlocks, EnableEarthlingVoices, currentAwardments);
            }
        }
        /// <summary>
        /// Blocks draw in list order, so later ones paint over earlier ones.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                Items[i].Draw(spriteBatch, currentCamera);
            }
        }
    }
}
