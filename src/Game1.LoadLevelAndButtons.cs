/*
 * Draws the high-score screen, rebuilds game state for a restart or a new story level, and turns
 * raw gamepad and keyboard state into button-press checks for menus and gameplay. DrawHighScores
 * picks a panel and a score table from scoreAttackDisplay and the current game object's
 * ShowLiveScores flag. ResetGame and LoadStoryLevel share the UFO, enemy, event and level fields:
 * ResetGame rebuilds the event and level objects, and LoadStoryLevel then refills the events and
 * loads a level file chosen by CurrentLevelNumber. The input helpers compare the current pad and
 * keyboard states with the previous frame's states, so those previous-state fields must hold the
 * prior frame's values when the helpers are called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws through spriteBatch directly, so it must be called between that batch's Begin and
        /// End. Layers are issued back to front: title art, menu background, the panel for the
        /// current mode, then either the local table or the trial notice. When ShowLiveScores is
        /// set and the game is not a trial, this method draws nothing after the panel.
        /// </summary>
        public void DrawHighScores()
        {
            // The earthTitle texture is stretched to the width and height of the title texture
            // rather than its own size, so the two images line up at the origin.
            spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);
            DrawMenuBackground();
            // Both panels are drawn at (128, 80) at their native texture size. scoreAttackDisplay
            // chooses the score-attack panel or the story-mode panel.
            if (!scoreAttackDisplay)
            {
                Rectangle backGroundRectangle = new Rectangle(128, 80, highScoresBackground.Width, highScoresBackground.Height);

                spriteBatch.Draw(highScoresBackground, backGroundRectangle, Color.White);
            }
            else
            {
                Rectangle backGroundRectangle = new Rectangle(128, 80, scoreAttackBackground.Width, scoreAttackBackground.Height);

                spriteBatch.Draw(scoreAttackBackground, backGroundRectangle, Color.White);
            }
            if (scoreAttackDisplay)
            {
                // With ShowLiveScores off, the local score-attack table is drawn and offset by
                // highScoreScrollYPosition, so changing that field scrolls the list.
                if (!Program.CurrentGameObject.ShowLiveScores)
                {
                    Program.CurrentHighScoreObject.LocalScoreAttackScores.Draw(spriteBatch, highScoreScrollYPosition);
                }
                else
                {
                    if (Program.IsTrial)
                    {
                        // The three lines of the trial notice are centered at y 300, 340 and 380,
                        // 40 pixels apart. The same block is repeated in the story-mode branch.
                        GameObject.DrawCentered(menuSpriteFont, "Not available in trial mode,", 300, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "you must purchase the full version", 340, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "to use global high scores.", 380, Color.White, spriteBatch);
                    }
                }
            }
            else
            {
                // Mirrors the score-attack branch, but uses the local story-mode table with the
                // same scroll offset.
                if (!Program.CurrentGameObject.ShowLiveScores)
                {
                    Program.CurrentHighScoreObject.LocalStoryModeScores.Draw(spriteBatch, highScoreScrollYPosition);
                }
                else
                {
                    if (Program.IsTrial)
                    {
                        GameObject.DrawCentered(menuSpriteFont, "Not available in trial mode,", 300, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "you must purchase the full version", 340, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "to use global high scores.", 380, Color.White, spriteBatch);
                    }
                }
            }
        }

        /// <summary>
        /// Throws away the enemies, events and level and builds new Events and Level objects from
        /// Content. The UFO is reset before the camera update, so the camera takes the UFO's reset
        /// position and not where it was before the restart.
        /// </summary>
        private void ResetGame(GameTime gameTime)
        {
            currentEnemies.Clear();
            currentEvents = new Events(Content);
            currentLevel = new Level(Content);
            currentUFO.Reset();
            currentCamera.UpdatePosition(currentUFO, gameTime);

            // Lives is set after currentUFO.Reset(), so in score attack the zero overrides
            // whatever Reset assigns.
            if (Program.CurrentGameObject.ScoreAttack)
            {
                currentUFO.Lives = 0;
            }
        }
        /// <summary>
        /// Restores the per-level state, turns on every ability, switches the music, then runs the
        /// branch for CurrentLevelNumber. That branch queues the level's events in order, loads its
        /// level file and disables some enemies. The defaults must be set before the switch,
        /// because cases 1 and 2 turn some of them off again.
        /// </summary>
        private void LoadStoryLevel()
        {
            normalLevelIntroFade = NORMAL_INTRO_TIME;
            currentUFO.LevelReset();
            // The rescue UFO is disabled for every level here. Only case 5 below reactivates it.
            rescueUFO.CurrentStatus = UFO.Status.Disabled;
            if (Program.CurrentGameObject.ScoreAttack)
            {
                // Score attack again forces zero lives, the same way ResetGame does, so a new
                // level in that mode also starts at zero.
                currentUFO.Lives = 0;
            }
            // The event list is cleared and its index reset to 0 before the switch adds events, so
            // the list holds only this level's events and play begins at the first one added.
            currentEvents.Clear();
            currentEvents.CurrentEvent = 0;
            introTimer = INTRO_TIME;
            startingLevel = true;
            // These defaults turn on the object beam, tractor beam, turbo, flash bomb and enemy
            // shooting. Unlimited flash bombs is off and EventsComplete is cleared, and the switch
            // overrides some of these per level.
            currentUFO.EnableObjectBeam = true;
            currentUFO.EnableTractorBeam = true;
            currentEnemies.EnableShooting = true;
            currentUFO.EnableTurbo = true;
            currentUFO.EnableFlashBomb = true;
            currentUFO.UnlimitedFlashBombs = false;
            currentEvents.EventsComplete = false;
            currentSweetGuyState = SweetGuyState.Idle;
            currentSweetGuyPosition = 1280f;

            // The previous song is stopped and the music object updated before a new song is
            // chosen and played.
            Program.CurrentMusic.Stop();
            Program.CurrentMusic.Update();

            // Score attack always uses song 5. Otherwise the song index equals the level number,
            // so level 3 calls SetSong(3).
            if (Program.CurrentGameObject.ScoreAttack)
            {
                Program.CurrentMusic.SetSong(5);
            }
            else
            {
                Program.CurrentMusic.SetSong(Program.CurrentGameObject.CurrentLevelNumber);
            }
            Program.CurrentMusic.Play();

            // Cases 1 through 6 are handled. For any other level number no events are added and no
            // level file is loaded, so the event list stays empty after the Clear above.
            switch (Program.CurrentGameObject.CurrentLevelNumber)
            {
                // For the tutorial level, flash bombs and turbo are turned off, unlimited flash
                // bombs is turned on and enemy shooting is disabled. Six events are queued, ending
                // with TutorialComplete.
                case 1:
                    currentUFO.EnableFlashBomb = false;
                    currentUFO.UnlimitedFlashBombs = true;
                    currentEnemies.EnableShooting = false;
                    currentUFO.EnableTurbo = false;

                    currentEvents.Add(new Event(Content, Event.EventType.FlyToBoxes));

                    currentEvents.Add(new Event(Content, Event.EventType.UseTurbo));

                    currentEvents.Add(new Event(Content, Event.EventType.PickUpRocks));

                    currentEvents.Add(new Event(Content, Event.EventType.PickUpAliens));

                    currentEvents.Add(new Event(Content, Event.EventType.FlashBomb));

                    currentEvents.Add(new Event(Content, Event.EventType.TutorialComplete));

                    // LoadLevelByName receives the UFO, enemy list, level, event list, content
                    // manager and sound bank along with two flags. Both flags are false here and
                    // for the other story levels; only case 6 passes true for the second.
                    currentLevel.LoadLevelByName("level1.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, Program.SoundBank);
                    break;
                // Only enemy shooting is turned off on top of the defaults. The events run in the
                // order added and end with Level1Complete, so from here each case ends with the
                // LevelNComplete event numbered one below the case.
                case 2:
                    currentEnemies.EnableShooting = false;

                    currentEvents.Add(new Event(Content, Event.EventType.KillBirds));

                    currentEvents.Add(new Event(Content, Event.EventType.AbductFiveCows));

                    currentEvents.Add(new Event(Content, Event.EventType.AbductMoreCows));

                    currentEvents.Add(new Event(Content, Event.EventType.DropObjectOnFarmers));

                    currentEvents.Add(new Event(Content, Event.EventType.KillFiveFarmers));

                    currentEvents.Add(new Event(Content, Event.EventType.PickupTruckAttack));

                    currentEvents.Add(new Event(Content, Event.EventType.Level1Complete));

                    currentLevel.LoadLevelByName("level2.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, Program.SoundBank);

                    // This loop runs after LoadLevelByName because it acts on the enemies that are
                    // in currentEnemies at that point. Pickup trucks start the level disabled.
                    foreach (Enemy e in currentEnemies)
                    {
                        if (e.CurrentEnemyType == Enemy.EnemyType.PickupTruck)
                        {
                            e.CurrentStatus = Enemy.Status.Disabled;
                        }
                    }
                    break;
                // Keeps every default ability on, queues seven events ending with Level2Complete,
                // and loads level3.txt.
                case 3:
                    currentEvents.Add(new Event(Content, Event.EventType.DestroyBeer));

                    currentEvents.Add(new Event(Content, Event.EventType.AbductCheerleaders));

                    currentEvents.Add(new Event(Content, Event.EventType.TurboThroughShots));

                    currentEvents.Add(new Event(Content, Event.EventType.KillJocks));

                    currentEvents.Add(new Event(Content, Event.EventType.DropRockHigh));

                    currentEvents.Add(new Event(Content, Event.EventType.KillMascot));

                    currentEvents.Add(new Event(Content, Event.EventType.Level2Complete));

                    currentLevel.LoadLevelByName("level3.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, Program.SoundBank);

                    // Mascot1 enemies from level3.txt start disabled. Other enemy types keep the
                    // status the loader gave them.
                    foreach (Enemy e in currentEnemies)
                    {
                        if (e.CurrentEnemyType == Enemy.EnemyType.Mascot1)
                        {
                            e.CurrentStatus = Enemy.Status.Disabled;
                        }
                    }
                    break;
                // Keeps every default ability on, queues seven events ending with Level3Complete,
                // and loads level4.txt.
                case 4:
                    currentEvents.Add(new Event(Content, Event.EventType.AbductTownspeople));

                    currentEvents.Add(new Event(Content, Event.EventType.DoubleAbduction));

                    currentEvents.Add(new Event(Content, Event.EventType.BlockShots));

                    currentEvents.Add(new Event(Content, Event.EventType.StackBlocks));

                    currentEvents.Add(new Event(Content, Event.EventType.KillPolice));

                    currentEvents.Add(new Event(Content, Event.EventType.DestroyHelicopter));

                    currentEvents.Add(new Event(Content, Event.EventType.Level3Complete));

                    currentLevel.LoadLevelByName("level4.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, Program.SoundBank);

                    // Police helicopters from level4.txt start disabled.
                    foreach (Enemy e in currentEnemies)
                    {
                        if (e.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                        {
                            e.CurrentStatus = Enemy.Status.Disabled;
                        }
                    }
                    break;
                // Case 5 is the only level that reactivates the rescue UFO. It is placed at (5075,
                // 1060) with zero speed, a zero warp-in timer and straight-line pathing set before
                // the level loads.
                case 5:
                    rescueUFO.Position = new Vector2(5075f, 1060f);
                    rescueUFO.CurrentStatus = UFO.Status.Active;
                    rescueUFO.WarpInTimer = 0f;
                    rescueUFO.Speed = Vector2.Zero;
                    rescueUFO.StraightLinePath = true;

                    // Six events are queued for this level, ending with Level4Complete.
                    currentEvents.Add(new Event(Content, Event.EventType.DestroyTurrents));

                    currentEvents.Add(new Event(Content, Event.EventType.KillSoldiers));

                    currentEvents.Add(new Event(Content, Event.EventType.RescueAliens));

                    currentEvents.Add(new Event(Content, Event.EventType.DestroyBunker));

                    currentEvents.Add(new Event(Content, Event.EventType.DestroyTank));

                    currentEvents.Add(new Event(Content, Event.EventType.Level4Complete));

                    currentLevel.LoadLevelByName("level5.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, Program.SoundBank);

                    // After level5.txt loads, both alien types are disabled. The second loop then
                    // disables Tank1 enemies, so both groups start inactive.
                    foreach (Enemy e in currentEnemies)
                    {
                        if (e.CurrentEnemyType == Enemy.EnemyType.Alien1 || e.CurrentEnemyType == Enemy.EnemyType.Alien2)
                        {
                            e.CurrentStatus = Enemy.Status.Disabled;
                        }
                    }
                    foreach (Enemy e in currentEnemies)
                    {
                        if (e.CurrentEnemyType == Enemy.EnemyType.Tank1)
                        {
                            e.CurrentStatus = Enemy.Status.Disabled;
                        }
                    }

                    break;
                // Loads the score-attack map, the only call that passes true as the second flag.
                // No events are queued, so the event list stays empty after the Clear above.
                case 6:
                    currentLevel.LoadLevelByName("scoreattack.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, true, Program.SoundBank);
                    break;
            }
        }

        /// <summary>
        /// Reports a fresh press: the button must be down now and not down in the previous frame,
        /// so a held Back button counts only on its first frame. Players one to four are checked in
        /// order, then the Escape key, and the first match returns true. Unlike the A, X, Y and
        /// Start checks, this one leaves lastPlayerIndex unchanged.
        /// </summary>
        private bool AllBackButtonPressed()
        {
            if ((player1GamePadState.Buttons.Back == ButtonState.Pressed) && (previousPlayer1GamePadState.Buttons.Back != ButtonState.Pressed))
            {
                return true;
            }
            else
            {
                if ((player2GamePadState.Buttons.Back == ButtonState.Pressed) && (previousPlayer2GamePadState.Buttons.Back != ButtonState.Pressed))
                {
                    return true;
                }
                else
                {
                    if ((player3GamePadState.Buttons.Back == ButtonState.Pressed) && (previousPlayer3GamePadState.Buttons.Back != ButtonState.Pressed))
                    {
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.Buttons.Back == ButtonState.Pressed) && (previousPlayer4GamePadState.Buttons.Back != ButtonState.Pressed))
                        {
                            return true;
                        }
                        else
                        {
                            // Escape is tested as a key-down edge against previousKeyboardState,
                            // the same way the pad buttons are tested.
                            if ((currentKeyboardState.IsKeyDown(Keys.Escape)) && (previousKeyboardState.IsKeyUp(Keys.Escape)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same edge test as the Back check, but also records which pad pressed A in
        /// lastPlayerIndex. Pads are checked from player one up, so if players one and three press
        /// A in the same frame, the result is PlayerIndex.One.
        /// </summary>
        private bool AllAButtonPressed()
        {
            if ((player1GamePadState.Buttons.A == ButtonState.Pressed) && (previousPlayer1GamePadState.Buttons.A != ButtonState.Pressed))
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            else
            {
                if ((player2GamePadState.Buttons.A == ButtonState.Pressed) && (previousPlayer2GamePadState.Buttons.A != ButtonState.Pressed))
                {
                    lastPlayerIndex = PlayerIndex.Two;
                    return true;
                }
                else
                {
                    if ((player3GamePadState.Buttons.A == ButtonState.Pressed) && (previousPlayer3GamePadState.Buttons.A != ButtonState.Pressed))
                    {
                        lastPlayerIndex = PlayerIndex.Three;
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.Buttons.A == ButtonState.Pressed) && (previousPlayer4GamePadState.Buttons.A != ButtonState.Pressed))
                        {
                            lastPlayerIndex = PlayerIndex.Four;
                            return true;
                        }
                        else
                        {
                            // A press of the keyboard A key returns true without touching
                            // lastPlayerIndex, so the field keeps whatever pad it last held.
                            if ((currentKeyboardState.IsKeyDown(Keys.A)) && (previousKeyboardState.IsKeyUp(Keys.A)))
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Edge-detects Y on the four pads in player order and then the Y key. A pad press stores
        /// its player in lastPlayerIndex; a key press leaves that field unchanged.
        /// </summary>
        private bool AllYButtonPressed()
        {
            if ((player1GamePadState.Buttons.Y == ButtonState.Pressed) && (previousPlayer1GamePadState.Buttons.Y != ButtonState.Pressed))
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            else
            {
                if ((player2GamePadState.Buttons.Y == ButtonState.Pressed) && (previousPlayer2GamePadState.Buttons.Y != ButtonState.Pressed))
                {
                    lastPlayerIndex = PlayerIndex.Two;
                    return true;
                }
                else
                {
                    if ((player3GamePadState.Buttons.Y == ButtonState.Pressed) && (previousPlayer3GamePadState.Buttons.Y != ButtonState.Pressed))
                    {
                        lastPlayerIndex = PlayerIndex.Three;
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.Buttons.Y == ButtonState.Pressed) && (previousPlayer4GamePadState.Buttons.Y != ButtonState.Pressed))
                        {
                            lastPlayerIndex = PlayerIndex.Four;
                            return true;
                        }
                        else
                        {
                            if ((currentKeyboardState.IsKeyDown(Keys.Y)) && (previousKeyboardState.IsKeyUp(Keys.Y)))
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Edge-detects X on the four pads in player order and then the X key. It sets
        /// lastPlayerIndex for pad presses only, the same way as the A and Y checks.
        /// </summary>
        private bool AllXButtonPressed()
        {
            if ((player1GamePadState.Buttons.X == ButtonState.Pressed) && (previousPlayer1GamePadState.Buttons.X != ButtonState.Pressed))
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            else
            {
                if ((player2GamePadState.Buttons.X == ButtonState.Pressed) && (previousPlayer2GamePadState.Buttons.X != ButtonState.Pressed))
                {
                    lastPlayerIndex = PlayerIndex.Two;
                    return true;
                }
                else
                {
                    if ((player3GamePadState.Buttons.X == ButtonState.Pressed) && (previousPlayer3GamePadState.Buttons.X != ButtonState.Pressed))
                    {
                        lastPlayerIndex = PlayerIndex.Three;
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.Buttons.X == ButtonState.Pressed) && (previousPlayer4GamePadState.Buttons.X != ButtonState.Pressed))
                        {
                            lastPlayerIndex = PlayerIndex.Four;
                            return true;
                        }
                        else
                        {
                            if ((currentKeyboardState.IsKeyDown(Keys.X)) && (previousKeyboardState.IsKeyUp(Keys.X)))
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Edge-detects B on the four pads and then the B key. Like the Back check, it never writes
        /// lastPlayerIndex.
        /// </summary>
        private bool AllBButtonPressed()
        {
            if ((player1GamePadState.Buttons.B == ButtonState.Pressed) && (previousPlayer1GamePadState.Buttons.B != ButtonState.Pressed))
            {
                return true;
            }
            else
            {
                if ((player2GamePadState.Buttons.B == ButtonState.Pressed) && (previousPlayer2GamePadState.Buttons.B != ButtonState.Pressed))
                {
                    return true;
                }
                else
                {
                    if ((player3GamePadState.Buttons.B == ButtonState.Pressed) && (previousPlayer3GamePadState.Buttons.B != ButtonState.Pressed))
                    {
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.Buttons.B == ButtonState.Pressed) && (previousPlayer4GamePadState.Buttons.B != ButtonState.Pressed))
                        {
                            return true;
                        }
                        else
                        {
                            if ((currentKeyboardState.IsKeyDown(Keys.B)) && (previousKeyboardState.IsKeyUp(Keys.B)))
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            return false;
        }
        
        private bool AllStartButtonPressed()
        {
            if ((player1GamePadState.Buttons.Start == ButtonState.Pressed) && (previousPlayer1GamePadState.Buttons.Start != ButtonState.Pressed))
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            else
            {
                if ((player2GamePadState.Buttons.Start == ButtonState.Pressed) && (previousPlayer2GamePadState.Buttons.Start != ButtonState.Pressed))
                {
                    lastPlayerIndex = PlayerIndex.Two;
                    return true;
                }
                else
                {
                    if ((player3GamePadState.Buttons.Start == ButtonState.Pressed) && (previousPlayer3GamePadState.Buttons.Start != ButtonState.Pressed))
                    {
                        lastPlayerIndex = PlayerIndex.Three;
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.Buttons.Start == ButtonState.Pressed) && (previousPlayer4GamePadState.Buttons.Start != ButtonState.Pressed))
                        {
                            lastPlayerIndex = PlayerIndex.Four;
                            return true;
                        }
                        else
                        {
                            if ((currentKeyboardState.IsKeyDown(Keys.Enter)) && (previousKeyboardState.IsKeyUp(Keys.Enter)))
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            return false;
        }
        
        /// <summary>
        /// Counts a d-pad Up edge on any of the four pads, or the left stick crossing from zero or
        /// below to above zero, or an Up key edge. It returns true only on the frame an input first
        /// goes up, and it never writes lastPlayerIndex.
        /// </summary>
        private bool AllUpButtonPressed()
        {
            if ((player1GamePadState.DPad.Up == ButtonState.Pressed) && (previousPlayer1GamePadState.DPad.Up != ButtonState.Pressed))
            {
                return true;
            }
            else
            {
                if ((player2GamePadState.DPad.Up == ButtonState.Pressed) && (previousPlayer2GamePadState.DPad.Up != ButtonState.Pressed))
                {
                    return true;
                }
                else
                {
                    if ((player3GamePadState.DPad.Up == ButtonState.Pressed) && (previousPlayer3GamePadState.DPad.Up != ButtonState.Pressed))
                    {
                        return true;
                    }
                    else
                    {
                        if ((player4GamePadState.DPad.Up == ButtonState.Pressed) && (previousPlayer4GamePadState.DPad.Up != ButtonState.Pressed))
                        {
                            return true;
                        }
                        else
                        {
                            // The stick test fires on the crossing only. A previous Y of 0 and a
                            // current Y of 0.3 returns true, while 0.2 rising to 0.5 returns
                            // false, because the stick was already above zero.
                            if ((player1GamePadState.ThumbSticks.Left.Y > 0) && (previousPlayer1GamePadState.ThumbSticks.Left.Y <= 0))
                            {
                                return true;
                            }
                            else
                            {
                                if ((player2GamePadState.ThumbSticks.Left.Y > 0) && (previousPlayer2GamePadState.ThumbSticks.Left.Y <= 0))
                                {
                                    return true;
                                }
                                else
                                {
                                    if ((player3GamePadState.ThumbSticks.Left.Y > 0) && (previousPlayer3GamePadState.ThumbSticks.Left.Y <= 0))
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        if ((player4GamePadState.ThumbSticks.Left.Y > 0) && (previousPlayer4GamePadState.ThumbSticks.Left.Y <= 0))
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            if ((currentKeyboardState.IsKeyDown(Keys.Up)) && (previousKeyboardState.IsKeyUp(Keys.Up)))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the parameterless overload, the pad checks here test only the current state. A
        /// held d-pad Up or a raised stick returns true on each call, which suits a list that
        /// should keep moving while the input is held. The bool argument only selects this
        /// overload, and the body never reads it.
        /// </summary>
        private bool AllUpButtonPressed(bool allowScrolling)
        {
            if (player1GamePadState.DPad.Up == ButtonState.Pressed)
            {
                return true;
            }
            else
            {
                if (player2GamePadState.DPad.Up == ButtonState.Pressed)
                {
                    return true;
                }
                else
                {
                    if (player3GamePadState.DPad.Up == ButtonState.Pressed)
                    {
                        return true;
                    }
                    else
                    {
                        if (player4GamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            return true;
                        }
                        else
                        {
                            // Player one's stick must pass 0.1, while players two to four pass at
                            // any value above zero. A Y of 0.05 therefore counts for player two
                            // but not for player one.
                            if (player1GamePadState.ThumbSticks.Left.Y > 0.1)
                            {
                                return true;
                            }
                            else
                            {
                                if (player2GamePadState.ThumbSticks.Left.Y > 0)
                                {
                                    return true;
                                }
                                else
                                {
                                    if (player3GamePadState.ThumbSticks.Left.Y > 0)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        if (player4GamePadState.ThumbSticks.Left.Y > 0)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            // The keyboard Up test here still uses the edge check,
                                            // so a held Up key counts once even though held pad
                                            // input keeps returning true.
                                            if ((currentKeyboardState.IsKeyDown(Keys.Up)) && (previousKeyboardState.IsKeyUp(Keys.Up)))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
