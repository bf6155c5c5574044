/*
 * Describes one achievement and draws its row in the achievements list. The constructor stores the
 * type, starts the entry incomplete at the origin, loads the small on and off icons and the list
 * font, and sets the name and description text for that type. Draw places the icon and two lines
 * of text relative to Position, in red and white when Complete and in gray otherwise. Position and
 * Complete are public so the owning list can place each row and mark it earned.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
    public class Awardment
    {
        /// <summary>
        /// Each of the ten members has a case in the constructor's switch, so every instance gets
        /// both strings; a number cast to this enum outside those members would leave them null.
        /// </summary>
        public enum AwardmentType { CompleteStoryMode, Abduct50Earthlings, CompleteScoreAttack, Splatter50Birds, SmashThree, AbductCow, Score50000, Score100000, FarmNoDie, DoubleAbduction };

        public  String      Description     { get; set; }
        public  String      AwardmentName   { get; set; }
        public  AwardmentType CurrentAwardmentType { get; set; }
        public  Vector2     Position        { get; set; }
        public  bool        Complete        { get; set; }

        private Texture2D       awardmentSmallIconOn;
        private Texture2D       awardmentSmallIconOff;
        private SpriteFont      awardmentListText;

        public Awardment(AwardmentType initialAwardmentType, ContentManager content)
        {
            Position            = Vector2.Zero;
            CurrentAwardmentType = initialAwardmentType;
            Complete            = false;

            awardmentSmallIconOn = content.Load<Texture2D>("UI\\AwardmentIconSmallOn");
            awardmentSmallIconOff = content.Load<Texture2D>("UI\\AwardmentIconSmallOff");
            awardmentListText = content.Load<SpriteFont>("Fonts\\AwardmentList");

            // Only the display text depends on the type here; the unlock rule for each type is
            // tested in Awardments.Update.
            switch (CurrentAwardmentType)
            {
                case AwardmentType.CompleteStoryMode:
                    {
                        Description = "Complete the Story Mode.";
                        AwardmentName = "Alien Hero Extraordinaire";

                        break;
                    }
                case AwardmentType.Abduct50Earthlings:
                    {
                        Description = "Abduct 50 Earthlings in one game.";
                        AwardmentName = "We're Gonna Need a Bigger UFO";

                        break;
                    }
                case AwardmentType.CompleteScoreAttack:
                    {
                        Description = "Complete all Score Attack waves.";
                        AwardmentName = "Score Surfer Dude";

                        break;
                    }
                case AwardmentType.Splatter50Birds:
                    {
                        Description = "Splatter 50 flying creatures in one game.";
                        AwardmentName = "Bugs on a Windshield";

                        break;
                    }
                case AwardmentType.SmashThree:
                    {
                        Description = "Smash 3 Earthlings with one dropped object.";
                        AwardmentName = "Assassin";

                        break;
                    }
                case AwardmentType.AbductCow:
                    {
                        Description = "Abduct a cow.";
                        AwardmentName = "UFO Pilot in Training";

                        break;
                    }
                case AwardmentType.Score50000:
                    {
                        Description = "Score 50,000 points.";
                        AwardmentName = "Not Too Shabby";

                        break;
                    }
                case AwardmentType.Score100000:
                    {
                        Description = "Score 100,000 points.";
                        AwardmentName = "UFO Wizard";

                        break;
                    }
                case AwardmentType.FarmNoDie:
                    {
                        Description = "Complete the farm level without dying.";
                        AwardmentName = "Farm Warrior";

                        break;
                    }
                case AwardmentType.DoubleAbduction:
                    {
                        Description = "Perform a double abduction.";
                        AwardmentName = "Fly & Chew Gum";

                        break;
                    }
            }
        }

        /// <summary>
        /// Layout is relative to Position: the icon sits 15 pixels down, the name 40 right and 5
        /// down, and the description 40 right and 30 down. With Position (160, 150), the icon is at
        /// (160, 165), the name at (200, 155) and the description at (200, 180).
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (Complete)
            {
                // Convert.ToInt32 rounds the float coordinates to the nearest integer instead of
                // truncating them.
                spriteBatch.Draw(awardmentSmallIconOn, new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + 15), awardmentSmallIconOn.Width, awardmentSmallIconOn.Height), Color.White);

                GameObject.DrawFontWithShadow(awardmentListText, AwardmentName, new Vector2(Position.X + 40, Position.Y + 5), Color.Red, spriteBatch);

                GameObject.DrawFontWithShadow(awardmentListText, Description, new Vector2(Position.X + 40, Position.Y + 30), Color.White, spriteBatch);
            }
            else
            {
                // The off icon is drawn into a rectangle sized from the on icon, so both states
                // take the same space.
                spriteBatch.Draw(awardmentSmallIconOff, new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + 15), awardmentSmallIconOn.Width, awardmentSmallIconOn.Height), Color.White);

                GameObject.DrawFontWithShadow(awardmentListText, AwardmentName, new Vector2(Position.X + 40, Position.Y + 5), Color.Gray, spriteBatch);

                GameObject.DrawFontWithShadow(awardmentListText, Description, new Vector2(Position.X + 40, Position.Y + 30), Color.Gray, spriteBatch);
            }
        }
    }
}
