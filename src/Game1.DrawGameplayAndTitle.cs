/*
 * Draws the gameplay scene with its heads-up display and overlays, plus the intro, title and
 * level-select screens. Every method only queues sprites on the shared spriteBatch, so the caller
 * must already have begun it; DrawNormalGame is the only method here that ends and restarts it.
 * DrawNormalGame paints the level from back to front, then adds DrawNormalGameUI, DrawPauseMenu
 * and DrawGameOver according to the game state, the pause flag and the UFO status. Timers and
 * offsets such as uiBlinkTimer, flashBombTimer, introTimer, levelSelectOffset and the button
 * scales are read here but never set, so each frame shows whatever values they hold at draw time.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Ouya.Console.Api;
#endregion

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Paints one gameplay frame in strict back-to-front order: each later Draw call covers the
        /// earlier ones, so moving a call changes what overlaps what. It draws the level, enemies
        /// and UFO, then the fade, the HUD, the menus and the full-screen intro and damage tints.
        /// </summary>
        private void DrawNormalGame()
        {

            //Draw background objects
            currentLevel.DrawBackground(spriteBatch, currentCamera);
            // Parallax layer 2 is drawn before layer 1, so layer 1 covers it; the two boolean
            // arguments differ between the two layers and the plain background layer.
            currentLevel.CurrentParallaxBackgroundObjects2.Draw(spriteBatch, currentCamera, false, true);
            currentLevel.CurrentParallaxBackgroundObjects1.Draw(spriteBatch, currentCamera, true, false);
            currentLevel.CurrentBackgroundObjects.Draw(spriteBatch, currentCamera, false, false);

            // Way areas are only drawn while playing a normal game, so other states such as the
            // editor show the level without them.
            if (Program.CurrentGameObject.CurrentGameState == GameObject.GameState.NormalGame)
            {
                // These are drawn before the bunker, particles and UFO, so they sit under every
                // moving object.
                currentEvents.DrawWayAreas(spriteBatch, currentUFO, currentCamera);
            }

            //Just draw a simple rescue ufo from game start
            if (this.rescueUFO.CurrentStatus == UFO.Status.Active)
            {
                this.rescueUFO.Draw(spriteBatch, currentCamera);
            }

            // The bunker gets the UFO's Y position and the UFO itself, and is drawn before the
            // tractor beam and obstacles so both can cover it.
            currentEnemies.DrawBunker(spriteBatch, currentCamera, currentUFO.Position.Y, currentUFO);

            // Particles go in after the bunker but before the tractor beam, level obstacles and
            // enemies, so those layers draw over them.
            Program.CurrentParticleManager.Draw(spriteBatch, currentCamera);

            // The beam goes down before the obstacles, enemies and UFO body, so the UFO and
            // anything it lifts appear in front of the beam.
            currentUFO.DrawTractorBeam(spriteBatch, currentCamera);

            //Draw obstacles
           currentLevel.Draw(spriteBatch, currentCamera);
            

            //Draw enemies
            currentEnemies.Draw(spriteBatch, currentCamera, currentUFO.Position.Y, currentUFO);

            // The UFO is drawn after the enemies so it is never hidden behind them.
            currentUFO.Draw(spriteBatch, currentCamera);

            // The abducted text is drawn after the UFO so it stays readable above it.
            currentEnemies.DrawAbductedText(spriteBatch, currentCamera);

            //Foreground shadows
            currentLevel.CurrentForegroundObjects.Draw(spriteBatch, currentCamera, false, false);

            // While the UFO leaves the level, a black fade grows with the UFO's scale, and the UFO
            // is drawn a second time on top so it stays visible through the fade.
            if (currentUFO.CurrentStatus == UFO.Status.FlyToNextLevel)
            {
                // Maps the scale to an opacity: a scale of 4 gives 0, 6 gives 0.5 and 8 gives 1.0,
                // so the screen only starts to darken once the scale passes 4.
                float fadeAmount = (currentUFO.UFOScale / 4f) - 1f;
                // Scales below 4 would give a negative factor, so it is held at zero.
                if(fadeAmount < 0f)
                {
                    fadeAmount = 0f;
                }

                // The black texture is stretched over the whole window and multiplied by
                // fadeAmount to set how dark it is.
                spriteBatch.Draw(black, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * fadeAmount);

                // Second draw of the UFO, this time above the black fade layer.
                currentUFO.Draw(spriteBatch, currentCamera);
            }

            // Ending and starting the batch again flushes everything queued so far and opens a new
            // batch with default Begin settings, so the event and HUD layers that follow are drawn
            // with those defaults instead of the world batch's settings. This only happens in the
            // normal game state; in other states the batch stays open unchanged.
            if (Program.CurrentGameObject.CurrentGameState == GameObject.GameState.NormalGame)
            {
                spriteBatch.End();
                spriteBatch.Begin();
            }

            // Event overlays and the HUD are hidden during the fly-to-next-level fade, so the fade
            // is not covered by interface elements.
            if (Program.CurrentGameObject.CurrentGameState == GameObject.GameState.NormalGame && currentUFO.CurrentStatus != UFO.Status.FlyToNextLevel)
            {
                currentEvents.Draw(this.spriteBatch, this.currentUFO, Program.IsTrial);
                DrawNormalGameUI();
            }

            // The pause menu comes after the HUD so its dark layer dims the HUD as well.
            if (Program.CurrentGameObject.Paused)
            {
                DrawPauseMenu();
            }

            // Game over is checked after pause, so if both hold, the game-over panel is drawn on
            // top of the pause menu.
            if (this.currentUFO.CurrentStatus == UFO.Status.GameOver)
            {
                DrawGameOver();
            }

            // The level intro card is shown while normalLevelIntroFade is positive, except in the
            // editor.
            if (this.normalLevelIntroFade > 0f && Program.CurrentGameObject.CurrentGameState != GameObject.GameState.Editor)
            {
                // The opacity falls linearly with the remaining fade time: with NORMAL_INTRO_TIME
                // at 2 and 1 second left, the card is drawn at 0.5.
                float opacity = this.normalLevelIntroFade / NORMAL_INTRO_TIME;
                // Score attack uses a single intro card no matter which level number is set.
                if (Program.CurrentGameObject.ScoreAttack)
                {
                    spriteBatch.Draw(this.scoreAttackIntroFullScreen, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * opacity);
                }
                else
                {
                    // Only level numbers 1 to 5 have an intro card; any other number draws nothing
                    // here.
                    switch (Program.CurrentGameObject.CurrentLevelNumber)
                    {
                        case (1):
                            spriteBatch.Draw(this.level1IntroFullScreen, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * opacity);
                            break;
                        case (2):
                            spriteBatch.Draw(this.level2IntroFullScreen, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * opacity);
                            break;
                        case (3):
                            spriteBatch.Draw(this.level3IntroFullScreen, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * opacity);
                            break;
                        case (4):
                            spriteBatch.Draw(this.level4IntroFullScreen, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * opacity);
                            break;
                        case (5):
                            spriteBatch.Draw(this.level5IntroFullScreen, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * opacity);
                            break;
                    }
                }

            }


            // While the UFO's hit cooldown runs, a faint red layer at 10 percent opacity, sized to
            // the red texture, is drawn last so it tints everything, including menus.
            if (this.currentUFO.HitCooldown > 0)
            {
                spriteBatch.Draw(this.red, new Rectangle(0, 0, red.Width, red.Height), new Color(1f, 1f, 1f) * 0.1f);
            }
        }

        //Draw the score and other UI items used for normal game play
        private void DrawNormalGameUI()
        {
            // The whole HUD is skipped while an event message box is shown, so the box is not
            // covered by it.
            if (!currentEvents.DisplayMessageBox)
            {
                // The objective panel and task counter only appear in level play, not in score
                // attack.
                if (!Program.CurrentGameObject.ScoreAttack)
                {
                    // Computed once per frame so that all four blink branches below use the same
                    // result.
                    bool currentUFOTooLow = currentUFO.UFOTooLow(currentLevel.CollissionRectangles);

                    // uiBlinkTimer picks one of four panel frames in half-second bands: above 1.5
                    // gives frame 1, above 1.0 frame 2, above 0.5 frame 3, and anything else frame
                    // 4. When the UFO is too low, the red variant of the same frame is drawn.
                    if (this.uiBlinkTimer > 1.5f)
                    {
                        if (currentUFOTooLow)
                        {
                            // The red frame uses the size of the normal frame texture, so both
                            // variants take up the same rectangle.
                            spriteBatch.Draw(this.currentObjectiveBackgroundRed1, new Rectangle(785, 70, this.currentObjectiveBackground1.Width, this.currentObjectiveBackground1.Height), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(this.currentObjectiveBackground1, new Rectangle(785, 70, this.currentObjectiveBackground1.Width, this.currentObjectiveBackground1.Height), Color.White);
                        }

                    }
                    else if (this.uiBlinkTimer > 1.0f)
                    {
                        if (currentUFOTooLow)
                        {
                            spriteBatch.Draw(this.currentObjectiveBackgroundRed2, new Rectangle(785, 70, this.currentObjectiveBackground2.Width, this.currentObjectiveBackground2.Height), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(this.currentObjectiveBackground2, new Rectangle(785, 70, this.currentObjectiveBackground2.Width, this.currentObjectiveBackground2.Height), Color.White);
                        }
                    }
                    else if (this.uiBlinkTimer > 0.5f)
                    {
                        if (currentUFOTooLow)
                        {
                            spriteBatch.Draw(this.currentObjectiveBackgroundRed3, new Rectangle(785, 70, this.currentObjectiveBackground3.Width, this.currentObjectiveBackground3.Height), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(this.currentObjectiveBackground3, new Rectangle(785, 70, this.currentObjectiveBackground3.Width, this.currentObjectiveBackground3.Height), Color.White);
                        }
                    }
                    else
                    {
                        if (currentUFOTooLow)
                        {
                            spriteBatch.Draw(this.currentObjectiveBackgroundRed4, new Rectangle(785, 70, this.currentObjectiveBackground4.Width, this.currentObjectiveBackground4.Height), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(this.currentObjectiveBackground4, new Rectangle(785, 70, this.currentObjectiveBackground4.Width, this.currentObjectiveBackground4.Height), Color.White);
                        }
                    }



                    // While objectives remain, the header and task counter are shown; once they
                    // are all complete, a single message replaces them.
                    if (!currentEvents.EventsComplete)
                    {
                        GameObject.DrawFontWithShadow(this.eventHeaderSpriteFont, "Current Objective", new Vector2(800, 80), Color.WhiteSmoke, spriteBatch);
                        // The task number adds one to CurrentEvent to make it one-based, and the
                        // total shown is one less than Count(); with CurrentEvent 0 and Count() 6
                        // the text reads "Task 1 of 5".
                        GameObject.DrawFontWithShadow(this.eventHeaderSmallSpriteFont, "Task " + (currentEvents.CurrentEvent + 1) + " of " + (currentEvents.Count() - 1), new Vector2(1030, 135), Color.WhiteSmoke, spriteBatch);
                    }
                    else
                    {
                        GameObject.DrawFontWithShadow(this.eventHeaderSpriteFont, "All Objectives Complete", new Vector2(810, 100), Color.WhiteSmoke, spriteBatch);
                    }


                }

                // The bar lengths are health and turbo as a fraction of their maximums, scaled to
                // pixel widths; the empty texture is drawn at full width and the full texture is
                // cropped over it.
                int healthBarMaxValue = 300;
                // Example: health 50 of max health 200 gives 0.25 times 300, a 75-pixel bar; the
                // conversion is done in double so the integer division does not truncate to 0.
                int healthBarCurrentValue = Convert.ToInt32((Convert.ToDouble(currentUFO.Health) / (Convert.ToDouble(currentUFO.MaxHealth))) * healthBarMaxValue);
                // The same 65 percent opacity is used for both the health and turbo gauges.
                Color healthColor = new Color(1f, 1f, 1f) * 0.65f;
                spriteBatch.Draw(this.healthBarOff, new Rectangle(129, 107, healthBarMaxValue, healthBarOn.Height), healthColor);
                spriteBatch.Draw(this.healthBarOn, new Rectangle(129, 107, healthBarCurrentValue, healthBarOn.Height), healthColor);

                int turboGaugeMaxValue = 100;
                // Example: turbo 30 of max turbo 60 gives 0.5 times 100, a 50-pixel gauge.
                int turboGaugeCurrentValue = Convert.ToInt32((Convert.ToDouble(currentUFO.Turbo) / (Convert.ToDouble(currentUFO.MaxTurbo))) * turboGaugeMaxValue);
                spriteBatch.Draw(this.turboBarOff, new Rectangle(136, 131, turboGaugeMaxValue, turboBarOff.Height), healthColor);
                spriteBatch.Draw(this.turboBarOn, new Rectangle(136, 131, turboGaugeCurrentValue, turboBarOn.Height), healthColor);

                // The overlay frame is drawn after the bars so its border sits on top of them.
                spriteBatch.Draw(this.uiOverlay, new Rectangle(128, 55, uiOverlay.Width, uiOverlay.Height), Color.White);

                // The lives count is placed right of the icon: its x is 138 plus the icon width
                // plus a 10-pixel gap.
                GameObject.DrawFontWithShadow(this.livesSpriteFont, "X " + currentUFO.Lives.ToString(), new Vector2(138 + this.livesIcon.Width + 10, 78), Color.White, spriteBatch);
                GameObject.DrawFontWithShadow(this.livesSpriteFont, "Score: " + currentUFO.Points.ToString(), new Vector2(230, 78), Color.White, spriteBatch);
                // The icon is drawn after the text, but at a different x, so the two do not
                // overlap.
                spriteBatch.Draw(livesIcon, new Rectangle(142, 76, livesIcon.Width, livesIcon.Height), Color.White);

                // One icon is drawn per remaining flash bomb, starting at x 247 and stepping right
                // by the flashBombs texture width; with 3 bombs, none are drawn, so nothing
                // appears at zero.
                int flashBombXPosition = 247;
                for (int i = 0; i < currentUFO.CurrentFlashBombs; i++)
                {
                    // All bomb icons share one animation frame chosen by flashBombTimer in
                    // quarter-second bands: above 0.75 gives frame 1, above 0.5 frame 2, above
                    // 0.25 frame 3, and anything else frame 4. Every frame uses the size of frame
                    // 1.
                    if (flashBombTimer > 0.75f)
                    {
                        spriteBatch.Draw(this.flashBomb1, new Rectangle(flashBombXPosition, 136, flashBomb1.Width, flashBomb1.Height), Color.White);
                    }
                    else if (flashBombTimer > 0.5f)
                    {
                        spriteBatch.Draw(this.flashBomb2, new Rectangle(flashBombXPosition, 136, flashBomb1.Width, flashBomb1.Height), Color.White);
                    }
                    else if (flashBombTimer > 0.25f)
                    {
                        spriteBatch.Draw(this.flashBomb3, new Rectangle(flashBombXPosition, 136, flashBomb1.Width, flashBomb1.Height), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(this.flashBomb4, new Rectangle(flashBombXPosition, 136, flashBomb1.Width, flashBomb1.Height), Color.White);
                    }
                    flashBombXPosition += flashBombs.Width;
                }

                // The event description and the end-of-level banner are for level play only, not
                // for score attack.
                if (!Program.CurrentGameObject.ScoreAttack)
                {
                    currentEvents.DrawEventDescription(this.spriteBatch, currentUFO);
                    // After all objectives are done, levels below 5 show the next-level banner and
                    // level 5 shows the win banner instead.
                    if (currentEvents.EventsComplete && Program.CurrentGameObject.CurrentLevelNumber < 5)
                    {
                        // The banner's left edge is half its width to the right of x 640: a
                        // 300-pixel-wide banner starts at 790.
                        int nextLevelXPosition = 640 + (nextLevel.Width / 2);
                        spriteBatch.Draw(nextLevel, new Rectangle(nextLevelXPosition, 132, nextLevel.Width, nextLevel.Height), Color.White);
                    }
                    else if (currentEvents.EventsComplete && Program.CurrentGameObject.CurrentLevelNumber == 5)
                    {
                        int nextLevelXPosition = 640 + (nextLevel.Width / 2);
                        spriteBatch.Draw(this.winGame, new Rectangle(nextLevelXPosition, 132, winGame.Width, winGame.Height), Color.White);
                    }
                }

                // The character graphic is drawn whenever its state is not Idle. Its x is fixed 80
                // pixels in from the right of a 1280-pixel-wide screen, and its y follows
                // currentSweetGuyPosition, rounded to an int.
                if (this.currentSweetGuyState != SweetGuyState.Idle)
                {
                    spriteBatch.Draw(this.sweetGuy, new Rectangle(1280 - this.sweetGuy.Width - 80, Convert.ToInt32(this.currentSweetGuyPosition), this.sweetGuy.Width, this.sweetGuy.Height), Color.White);
                }

                //Display trial message box.
                if (this.trialMessageTimer > 0)
                {
                    // A 75 percent black strip, 105 pixels tall, goes behind the two red lines so
                    // they stay readable over the game.
                    spriteBatch.Draw(this.black, new Rectangle(0, 90, GameObject.WINDOW_WIDTH, 105), new Color(1f, 1f, 1f) * 0.75f);
                    GameObject.DrawCentered(this.saveErrorSpriteFont, "End of Trial Score Attack.", 100, Color.Red, spriteBatch);
                    GameObject.DrawCentered(this.saveErrorSpriteFont, "Full version has many more enemies.", 140, Color.Red, spriteBatch);
                }


            }
        }

        /// <summary>
        /// Draws the pause overlay: a half-dark layer, a panel, and five options. The option that
        /// matches currentMenu.CurrentInGameOption is drawn in red with a highlight bar behind it,
        /// and all other options are drawn in white.
        /// </summary>
        private void DrawPauseMenu()
        {
            // Horizontal centering on the 640 midpoint uses the width of menuBackground.
            int menuXPosition = 640 - menuBackground.Width / 2;

            // Dims the whole frame to half brightness before the panel is drawn.
            spriteBatch.Draw(black, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * 0.5f);

            spriteBatch.Draw(this.pauseMenuBackground, new Rectangle(menuXPosition, 240, this.pauseMenuBackground.Width, this.pauseMenuBackground.Height), Color.White);


            if (this.currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Resume)
            {
                // Each highlight bar sits 30 pixels above its label's y, and the options are
                // spaced 40 pixels apart, from 320 to 480.
                spriteBatch.Draw(this.highLight, new Rectangle(480, 290, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Resume", 320, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Resume", 320, Color.White, spriteBatch);
            }

            if (this.currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Awardments)
            {
                spriteBatch.Draw(this.highLight, new Rectangle(480, 330, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Awardments", 360, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Awardments", 360, Color.White, spriteBatch);
            }

            if (this.currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Options)
            {
                spriteBatch.Draw(this.highLight, new Rectangle(480, 370, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Options", 400, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Options", 400, Color.White, spriteBatch);
            }

            if (this.currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Help)
            {
                spriteBatch.Draw(this.highLight, new Rectangle(480, 410, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Help", 440, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Help", 440, Color.White, spriteBatch);
            }


            if (this.currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Quit)
            {
                spriteBatch.Draw(this.highLight, new Rectangle(480, 450, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Quit", 480, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Quit", 480, Color.White, spriteBatch);
            }

            // The disconnect warning is drawn inside the pause menu, so it is only visible while
            // the game is paused.
            if(IsControllerDisconnected())
            {
                GameObject.DrawCentered(this.eventHeaderSpriteFont, "Controller disconnected. Please reconnect.", 150, Color.Red, spriteBatch);
            }
        }

        /// <summary>
        /// Draws the game-over overlay: a dimmed screen, a panel, an optional high-score badge, and
        /// two options. The selected option gets a red label, the highlight bar and its own quote
        /// box.
        /// </summary>
        void DrawGameOver()
        {
            // Centering uses the width of menuBackground, the same as the pause menu.
            int menuXPosition = 640 - menuBackground.Width / 2;

            spriteBatch.Draw(black, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), new Color(1f, 1f, 1f) * 0.5f);

            spriteBatch.Draw(this.gameOverMenuBackground, new Rectangle(menuXPosition, 240, this.gameOverMenuBackground.Width, this.gameOverMenuBackground.Height), Color.White);

            // The badge depends only on the UFO's NewHighScore flag, which is set elsewhere.
            if (this.currentUFO.NewHighScore)
            {
                spriteBatch.Draw(this.newHighScore, new Rectangle(515, 110, newHighScore.Width, newHighScore.Height), Color.White);
            }

            // Both option rows use the same 40-pixel step and the same 30-pixel highlight offset
            // as the second and third rows of the pause menu.
            if (this.currentMenu.CurrentGameOverOption == Menu.GameOverOption.TryAgain)
            {
                spriteBatch.Draw(this.highLight, new Rectangle(480, 330, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Try Again", 360, Color.Red, spriteBatch);
                spriteBatch.Draw(this.quoteBoxLost, new Rectangle(210, 250, this.quoteBoxLost.Width, this.quoteBoxLost.Height), Color.White);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Try Again", 360, Color.White, spriteBatch);
            }

            if (this.currentMenu.CurrentGameOverOption == Menu.GameOverOption.Quit)
            {
                spriteBatch.Draw(this.highLight, new Rectangle(480, 370, this.highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(this.pausedSpriteFont, "Quit", 400, Color.Red, spriteBatch);
                spriteBatch.Draw(this.quoteBoxQuitGame, new Rectangle(760, 290, this.quoteBoxQuitGame.Width, this.quoteBoxQuitGame.Height), Color.White);
            }
            else
            {
                GameObject.DrawCentered(this.pausedSpriteFont, "Quit", 400, Color.White, spriteBatch);
            }

            //copyright information along the bottom
            spriteBatch.Draw(copyRightBar, new Rectangle(0, 606, copyRightBar.Width, copyRightBar.Height), Color.White * 0.15f);
            GameObject.DrawCentered(versionSpriteFont, "Check out ElnoRia.com for more of our games!", 610, Color.White, spriteBatch);
        }

        /// <summary>
        /// Writes the UFO's raw world coordinates and the frame rate in red at the top right; the
        /// frame rate is rounded down to a whole number.
        /// </summary>
        private void DrawDebugInfo()
        {
            spriteBatch.DrawString(this.debugSpriteFont, currentUFO.Position.X.ToString() + ", " + currentUFO.Position.Y.ToString(), new Vector2(1100, 180), Color.Red);
            spriteBatch.DrawString(this.debugSpriteFont, "FPS: " + Math.Floor(fps), new Vector2(1100, 160), Color.Red);
        }

        /// <summary>
        /// Draws the startup splash: a background, a logo whose y is read from
        /// elnoRiaLogoYPosition, and the intro UFO with its beam. A black layer over everything
        /// fades out during the first 1.2 seconds of introTimer.
        /// </summary>
        private void DrawIntro()
        {
            spriteBatch.Draw(this.elnoRiaBackground, new Rectangle(0, 0,
                this.elnoRiaBackground.Width, this.elnoRiaBackground.Height), Color.White);
            spriteBatch.Draw(this.elnoRiaLogo, new Rectangle(200, Convert.ToInt32(this.elnoRiaLogoYPosition), 
                this.elnoRiaLogo.Width, this.elnoRiaLogo.Height), Color.White);

            // The beam is drawn before the UFO body, the same order used in gameplay.
            introUFO.DrawTractorBeam(spriteBatch, currentCamera);
            introUFO.Draw(spriteBatch, currentCamera);
            // The fade stops being drawn once introTimer reaches 1.2.
            if(introTimer < 1.2f)
            {
                // The factor is 1.2 minus introTimer: it stays at 1.0 or more until 0.2 seconds,
                // is 0.5 at 0.7 seconds, and reaches 0 at 1.2 seconds.
                Color colorFade = new Color(1f, 1f, 1f) * (1 - introTimer + 0.2f);
                spriteBatch.Draw(black, new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT), colorFade);
            }
            

        }

        private void DrawTitleScreen()
        {
            this.spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.earthTitle.Width, this.earthTitle.Height), Color.White);
            DrawMenuBackground();

            //Draw Press Start
            Rectangle pressStartSource = new Rectangle(0, 0, this.pressStart.Width, this.pressStart.Height);
            // Half the scaled prompt size is subtracted from the anchor, so the prompt stays
            // centered at (640, 565) as startButtonScale changes. Example: a 200-pixel-wide prompt
            // at scale 1.1 gives an offset of 110, and the prompt is drawn from x 530.
            int scaleXOffset = Convert.ToInt32((Convert.ToSingle(this.pressStart.Width) * startButtonScale) / 2);
            int scaleYOffset = Convert.ToInt32((Convert.ToSingle(this.pressStart.Height) * startButtonScale) / 2);

            // A faint bar at 15 percent opacity, with centered text and a label at x 1000 on top
            // of it.
            spriteBatch.Draw(this.copyRightBar, new Rectangle(0, 606, this.copyRightBar.Width, this.copyRightBar.Height), new Color(1f,1f,1f) * 0.15f);
            GameObject.DrawCentered(versionSpriteFont, "Copyright 2013 ElnoRia Games", 610, Color.White, spriteBatch);
            GameObject.DrawFontWithShadow(versionSpriteFont, "v1.01", new Vector2(1000, 610), Color.White, spriteBatch);
            
            // Drawn with a scale factor and a zero origin, so the offsets above do the centering.
            this.spriteBatch.Draw(this.pressStart, new Vector2(640 - scaleXOffset, 565 - scaleYOffset), pressStartSource, Color.White, 0f, Vector2.Zero, startButtonScale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Draws the backdrop shared by the title and level-select screens: three background UFOs,
        /// then the title text at TitlePosition, rounded to whole pixels, so the title covers the
        /// UFOs.
        /// </summary>
        private void DrawMenuBackground()
        {
            backgroundUFO1.Draw(spriteBatch, currentCamera);
            backgroundUFO2.Draw(spriteBatch, currentCamera);
            backgroundUFO3.Draw(spriteBatch, currentCamera);
            this.spriteBatch.Draw(this.titleText, new Rectangle(Convert.ToInt32(TitlePosition.X), Convert.ToInt32(TitlePosition.Y), 
                this.titleText.Width, this.titleText.Height), Color.White);
        }

        /// <summary>
        /// Draws the level-select strip: five level cards spaced 993 pixels apart, all shifted left
        /// by levelSelectOffset. Each card is shown as unlocked, locked, or locked-for-trial.
        /// Prompts and arrows are drawn only when the strip is not moving.
        /// </summary>
        private void DrawSelectLevel()
        {
            this.spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.earthTitle.Width, this.earthTitle.Height), Color.White);
            DrawMenuBackground();

            // Card n sits at x 1280 + 993(n-1) minus the offset. An offset of 1280 puts card 1 at
            // x 0, and an offset of 2273 puts card 2 there.
            spriteBatch.Draw(this.level1, new Rectangle(1280 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level1.Width, level1.Height), Color.White);


            // A card is unlocked once HighLevelNumber reaches its number; level 1 is always drawn
            // unlocked.
            if(Program.CurrentGameObject.HighLevelNumber >= 2)
            {
                spriteBatch.Draw(this.level2, new Rectangle(2273 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level2.Width, level2.Height), Color.White);
            }
            else
            {
                spriteBatch.Draw(this.level2Off, new Rectangle(2273 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level3.Width, level3.Height), Color.White);
            }

            // In the trial, cards 3 to 5 always show the trial-locked image, whatever
            // HighLevelNumber is.
            if(Program.IsTrial)
            {
                spriteBatch.Draw(this.level3OffTrial, new Rectangle(3266 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level3.Width, level3.Height), Color.White);
            }
            else if (Program.CurrentGameObject.HighLevelNumber >= 3)
            {
                spriteBatch.Draw(this.level3, new Rectangle(3266 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level3.Width, level3.Height), Color.White);
            }
            else
            {
                spriteBatch.Draw(this.level3Off, new Rectangle(3266 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level3.Width, level3.Height), Color.White);
            }

            if(Program.IsTrial)
            {
                spriteBatch.Draw(this.level4OffTrial, new Rectangle(4259 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level4.Width, level4.Height), Color.White);
            }
            else if (Program.CurrentGameObject.HighLevelNumber >= 4)
            {
                spriteBatch.Draw(this.level4, new Rectangle(4259 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level4.Width, level4.Height), Color.White);
            }
            else
            {
                spriteBatch.Draw(this.level4Off, new Rectangle(4259 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level4.Width, level4.Height), Color.White);
            }
            if(Program.IsTrial)
            {
                spriteBatch.Draw(this.level5OffTrial, new Rectangle(5252 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level5.Width, level5.Height), Color.White);
            }
            else if (Program.CurrentGameObject.HighLevelNumber >= 5)
            {
                spriteBatch.Draw(this.level5, new Rectangle(5252 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level5.Width, level5.Height), Color.White);
            }
            else
            {
                spriteBatch.Draw(this.level5Off, new Rectangle(5252 - (1 * Convert.ToInt32(levelSelectOffset)), 150, level5.Width, level5.Height), Color.White);
            }

            // The direction hint and press prompt appear only when the selected level is unlocked
            // and the strip has stopped scrolling.
            if(Program.CurrentGameObject.CurrentLevelNumber <= Program.CurrentGameObject.HighLevelNumber && !this.selectMovingLeft && !this.selectMovingRight)
            {
                Rectangle moveDirectionPosition = new Rectangle(293, 90, this.leftOrRight.Width, this.leftOrRight.Height);
                spriteBatch.Draw(this.leftOrRight, moveDirectionPosition, Color.White);

                //Draw Press Select
                Rectangle pressASource = new Rectangle(0, 0, this.pressA.Width, this.pressA.Height);
                // These offsets keep the button prompt centered at (640, 600) as aButtonScale
                // changes, the same method used for the title's start prompt.
                int scaleXOffset = Convert.ToInt32((Convert.ToSingle(this.pressA.Width) * aButtonScale) / 2);
	            int scaleYOffset = Convert.ToInt32((Convert.ToSingle(this.pressA.Height) * aButtonScale) / 2);
	
                this.spriteBatch.Draw(this.pressA, new Vector2(640 - scaleXOffset,600 - scaleYOffset), pressASource, Color.White, 0f, Vector2.Zero, aButtonScale, SpriteEffects.None, 0f);
            }

            
            // The arrows and the tutorial box are hidden while the strip slides. An arrow only
            // appears where a neighbouring level exists, so the left arrow is hidden at level 1
            // and the right arrow at level 5.
            if(!this.selectMovingLeft && !this.selectMovingRight)
            {
                if(Program.CurrentGameObject.CurrentLevelNumber > 1)
                {
                    spriteBatch.Draw(this.levelSelectArrowLeft, new Rectangle(80, 300, levelSelectArrowLeft.Width, levelSelectArrowLeft.Height), new Color(1f, 1f, 1f) * 0.5f);
                }

                if(Program.CurrentGameObject.CurrentLevelNumber < 5)
                {
                    // The right arrow's right edge is placed at x 1200, matching the left arrow's
                    // 80-pixel inset on a 1280-wide screen.
                    spriteBatch.Draw(this.levelSelectArrowRight, new Rectangle(1200 - levelSelectArrowRight.Width, 300, levelSelectArrowRight.Width, levelSelectArrowRight.Height), new Color(1f, 1f, 1f) * 0.5f);
                }

                if(Program.CurrentGameObject.CurrentLevelNumber == 1)
                {
                    // The tutorial box is shown only while level 1 is selected.
                    spriteBatch.Draw(this.tutorialQuoteBox, new Rectangle(120, 130,  this.tutorialQuoteBox.Width, this.tutorialQuoteBox.Height), Color.White);
                }

            }
        }
    }
}
