/*
 * Holds a level's enemies as an ordered collection and passes each frame's work on to every enemy
 * in it. Drawing is split into two passes, one for every enemy that is not a Bunker and one for
 * Bunkers only, and each pass draws the sprite and then the arrow. The abducted-text pass covers
 * all enemies. Update gives each enemy the shared EnableShooting flag and a reference to this
 * collection.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Abduction
{
    public class Enemies : System.Collections.ObjectModel.Collection<Enemy>
    {
        /// <summary>
        /// Set to true by the constructor, and handed to every enemy on each Update call.
        /// </summary>
        private bool enableShooting;

        public Enemies()
        {
            EnableShooting = true;
        }

        public bool EnableShooting
        {
            get { return enableShooting; }
            set { enableShooting = value; }
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, float currentUFOHeight, UFO currentUFO)
		{
			foreach (Enemy enemy in Items)
			{
                if (enemy.CurrentEnemyType != Enemy.EnemyType.Bunker)
                {
                    enemy.Draw(spriteBatch, currentCamera, currentUFO);
                    enemy.DrawArrow(spriteBatch, currentCamera, currentUFOHeight);
                }
			}
		}

        public void DrawBunker(SpriteBatch spriteBatch, Camera currentCamera, float currentUFOHeight, UFO currentUFO)
		{
			foreach (Enemy enemy in Items)
			{
                if (enemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                {
                   enemy.Draw(spriteBatch, currentCamera, currentUFO);
                    enemy.DrawArrow(spriteBatch, currentCamera, currentUFOHeight);
                }
			}
		}

        public void DrawAbductedText(SpriteBatch spriteBatch, Camera currentCamera)
		{
			foreach (Enemy enemy in Items)
			{
				enemy.DrawAbductedText(spriteBatch, currentCamera);
			}
		}

        /// <summary>
        /// Items is enumerated with foreach, so an enemy's Update must not add entries to this
        /// collection or remove them, or the enumeration throws.
        /// </summary>
        public void Update(Level currentLevel, UFO currentUFO, SoundBank soundBank, 
            List<Rectangle> collissionRectangles, bool EnableEarthlingVoices, Awardments currentAwardments, Camera currentCamera)
        {
            foreach (Enemy enemy in Items)
            {
                enemy.Update(currentLevel, currentUFO, soundBank, collissionRectangles, EnableShooting, this, EnableEarthlingVoices, currentAwardments, currentCamera);
            }
        }
    }
}
