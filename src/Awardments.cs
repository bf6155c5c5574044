/*
 * Holds the achievement list, checks which entries have been earned, and draws both the list
 * screen and a pop-up banner. Update runs each frame: it counts down the banner timer and tests
 * each unearned entry against UFO counters, block smash counts or the public flags other code
 * sets. On success it plays a cue, marks the entry, shows its name for five seconds and sets
 * NeedToSave. Draw shows the banner only while the timer is positive, and DrawList places every
 * entry in columns and adds a completed count.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
    public class Awardments : Collection<Awardment>
    {
        /// <summary>
        /// Set when an entry is earned; nothing in this class clears it.
        /// </summary>
        public Boolean NeedToSave { get; set; }
        public Boolean StoryModeComplete { get; set; }
        public Boolean ScoreAttackComplete { get; set; }
        public Boolean LevelWithoutKilled { get; set; }
        public Boolean DoubleAbduction { get; set; }

        /// <summary>
        /// Row spacing in pixels between list entries.
        /// </summary>
        private const int AWARDMENT_VERTICLE_DRAW_OFFSET = 70;
        /// <summary>
        /// Seconds the earned banner stays up, counted down by Program.ElapsedTime in Update.
        /// </summary>
        private const float AWARDMENT_DISPLAY_TIME = 5.0f;

        private SpriteFont awardmentListText;
        private SpriteFont awardmentDisplayText;

        private Texture2D black;

        private Texture2D awardmentIcon;

        private float awardmentDisplayTimer;

        private String awardmentDisplayMessage;

        public Awardments(ContentManager content)
        {
            awardmentDisplayTimer   = 0;
            StoryModeComplete       = false;
            ScoreAttackComplete     = false;
            awardmentDisplayMessage = String.Empty;
            NeedToSave              = false;
            LevelWithoutKilled      = false;
            DoubleAbduction         = false;

            black               = content.Load<Texture2D>("UI\\black");
            awardmentIcon       = content.Load<Texture2D>("UI\\AwardmentIcon");
            awardmentListText   = content.Load<SpriteFont>("Fonts\\AwardmentList");
            awardmentDisplayText = content.Load<SpriteFont>("Fonts\\AwardmentDisplay");
        }

        /// <summary>
        /// Entries start at x 160 (horizPos minus 40) and move down 70 pixels each, so the first
        /// five sit at y 150, 220, 290, 360 and 430. After the fifth, the next entry goes back to y
        /// 150 at x 630. Only the fifth entry triggers the column change, so an eleventh or later
        /// entry keeps going down the second column.
        /// </summary>
        public void DrawList(SpriteBatch spriteBatch)
        {
            Int32 verticlePos = 150;
            Int32 horizPos = 200;

            int drawnCount = 0;

            foreach (Awardment awardment in Items)
            {
                awardment.Position = new Vector2(horizPos - 40, verticlePos);

                awardment.Draw(spriteBatch);

                verticlePos += AWARDMENT_VERTICLE_DRAW_OFFSET;

                drawnCount += 1;

                if (drawnCount == 5)
                {
                    verticlePos = 150;
                    horizPos = 670;
                }

            }

            // The count line goes where the next entry would go, at horizPos, which is 40 right of
            // the entries' left edge; with ten entries that is (670, 500).
            String progress = "Completed " + CompleteEventCount().ToString() + " of " + Items.Count.ToString();

            GameObject.DrawFontWithShadow(awardmentListText, progress, new Vector2(horizPos, verticlePos), Color.Gray, spriteBatch);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (awardmentDisplayTimer > 0.0f)
            {
                // A strip across the full window width, drawn at 65% strength, sits behind the
                // text; the icon placed at y 590 rises above the strip's top edge at 610.
                spriteBatch.Draw(black, new Rectangle(0, 610, GameObject.WINDOW_WIDTH, 55), new Color(1.0f, 1.0f, 1.0f) * 0.65f);
                spriteBatch.Draw(awardmentIcon, new Rectangle(140, 590, awardmentIcon.Width, awardmentIcon.Height), Color.White);

                GameObject.DrawCentered(awardmentDisplayText, awardmentDisplayMessage, 620, Color.White, spriteBatch);
            }
        }

        private Int32 CompleteEventCount()
        {
            Int32 returnCount = 0;

            foreach (Awardment awardment in Items)
            {
                if (awardment.Complete == true)
                {
                    returnCount += 1;
                }
            }

            return returnCount;
        }

        public void Update(GameTime gameTime, SoundBank soundBank, UFO currentUFO, Blocks currentBlocks)
        {
            // The timer is decremented only while positive and may end slightly below zero, which
            // Draw treats as hidden.
            if (awardmentDisplayTimer > 0)
            {
                awardmentDisplayTimer -= Program.ElapsedTime;
            }

            foreach (Awardment awardment in Items)
            {
                // Earned entries are skipped, so each one plays its cue and shows its banner only
                // once.
                if (awardment.Complete == false)
                {
                    Boolean complete = false;

                    switch(awardment.CurrentAwardmentType)
                    {
                        case Awardment.AwardmentType.CompleteStoryMode:
                        {
                            if (StoryModeComplete)
                            {
                                complete = true;
                            }

                            break;
                        }
                        case Awardment.AwardmentType.Abduct50Earthlings:
                        {
                            // Conditions that read the UFO are never met while currentUFO is null.
                            if (currentUFO != null)
                            {
                                if (currentUFO.TotalAbductionCounter >= 50)
                                {
                                    complete = true;
                                }
                            }

                            break;
                        }
                        case Awardment.AwardmentType.CompleteScoreAttack:
                        {
                            if (ScoreAttackComplete)
                            {
                                complete = true;
                            }

                            break;
                        }
                        case Awardment.AwardmentType.Splatter50Birds:
                        {
                            if (currentUFO != null)
                            {
                                if (currentUFO.TotalBirdKilledCounter >= 50)
                                {
                                    complete = true;
                                }
                            }

                            break;
                        }
                        case Awardment.AwardmentType.SmashThree:
                        {
                            // The inner break stops scanning blocks once one has a smash count of
                            // three or more; the outer break then ends the case.
                            foreach (Block currentBlock in currentBlocks)
                            {
                                if (currentBlock.SmashCount >= 3)
                                {
                                    complete = true;

                                    break;
                                }
                            }

                            break;
                        }
                        case Awardment.AwardmentType.AbductCow:
                        {
                            if (currentUFO != null)
                            {
                                if (currentUFO.CowAbducted)
                                {
                                    complete = true;
                                }
                            }

                            break;
                        }
                        case Awardment.AwardmentType.Score50000:
                        {
                            if (currentUFO != null)
                            {
                                if (currentUFO.Points >= 50000)
                                {
                                    complete = true;
                                }
                            }

                            break;
                        }
                        case Awardment.AwardmentType.Score100000:
                        {
                            if (currentUFO != null)
                            {
                                if (currentUFO.Points >= 100000)
                                {
                                    complete = true;
                                }
                            }

                            break;
                        }
                        case Awardment.AwardmentType.FarmNoDie:
                        {
                            if(LevelWithoutKilled == true)
                            {
                                complete = true;
                            }

                            break;
                        }
                        case Awardment.AwardmentType.DoubleAbduction:
                        {
                            if (DoubleAbduction == true)
                            {
                                complete = true;
                            }

                            break;
                        }
                    }

                    // If several entries complete in the same frame, each plays the cue and
                    // restarts the timer, and the banner shows only the last one's name.
                    if (complete)
                    {
                        soundBank.PlayCue("AwardmentComplete");

                        awardment.Complete = true;
                        awardmentDisplayTimer = AWARDMENT_DISPLAY_TIME;
                        awardmentDisplayMessage = "Awardment Complete: " + awardment.AwardmentName;

                        NeedToSave = true;
                    }
                }
            }
        }
    }
}
