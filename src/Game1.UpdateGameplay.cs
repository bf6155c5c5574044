/*
 * Holds the per-frame update logic for loading, level selection and gameplay, all driven by the
 * shared Program.CurrentGameObject (state, level number, pause and score-attack flags) and by
 * Program.ElapsedTime as the frame step. PreloadWorkerThread fills the texture and font fields in
 * a fixed order, reports progress through loadingPercentText, and ends by switching the state to
 * LoadGame. UpdateNormalGame is the core loop: it updates the camera every frame, and when
 * unpaused it updates the world. It then checks the UFO's status to hand control to the game-over
 * menu, the next level or the ending. When paused, it runs the pause menu instead. UpdateSweetGuy,
 * UpdatePauseMenu, UpdateGameOver and StopRepeatingEnemySounds are helpers called from that loop.
 */
namespace Abduction {
    public partial class Game1 : Microsoft.Xna.Framework.Game {
        /// <summary>
        /// Loads the sound bank, the music and every UI texture and font through the shared
        /// ContentManager, setting loadingPercentText after each group so a loading screen can show
        /// progress. The string is only a label: the values are fixed text, not computed from how
        /// much has loaded. The gameplay code below calls Program.SoundBank.PlayCue and
        /// Program.CurrentMusic directly, so these must be created before any of those update paths
        /// run.
        /// </summary>
        private void PreloadWorkerThread() {
            Program.SoundBank = new SoundBank(base.Content);
            loadingPercentText = "10%";

            Program.CurrentMusic = new Music(base.Content);
            loadingPercentText = "20%";

            loadingReceipts = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\LoadingReceipts");
            flashBombs = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\FlashBombs");
            intro = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Intro");
            ending = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Ending");
            endingCredits = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\EndingCredits");
            thanksForPlaying = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ThanksForPlaying");
            quitQuoteBox = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\QuitQuoteBox");
            quoteBoxLost = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\QuoteBoxLost");
            quoteBoxQuitGame = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\QuoteBoxQuitGame");
            arrowLeft = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ArrowLeft");
            arrowRight = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ArrowRight");
            flashBomb1 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\FlashBombUI1");
            flashBomb2 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\FlashBombUI2");
            flashBomb3 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\FlashBombUI3");
            flashBomb4 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\FlashBombUI4");
            toggleLive = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ToggleLive");
            toggleLocal = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ToggleLocal");
            sweetGuy = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Sweet");
            levelSelectArrowLeft = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\LevelSelectArrowLeft");
            levelSelectArrowRight = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\LevelSelectArrowRight");
            red = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Red");
            tutorialQuoteBox = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\TutorialQuoteBox");
            leftOrRight = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\LeftOrRight");
            buyNowStart = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\BuyNowStart");
            loadingPercentText = "30%";

            livesSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\Lives");
            versionSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\Version");
            eventHeaderSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\EventHeader");
            eventHeaderSmallSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\EventHeaderSmall");
            pausedSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\Paused");
            menuSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\Menu");
            menuSelectedSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\MenuSelected");
            highScoresSpriteFont = base.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\HighScores");
            loadingPercentText = "35%";

            livesIcon = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UFO\\LivesIcon");
            healthBarOn = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UFO\\HealthBar");
            healthBarOff = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UFO\\HealthBarOff");
            turboBarOn = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UFO\\TurboBar");
            turboBarOff = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UFO\\TurboBarOff");
            uiOverlay = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UFO\\UIOverlay");
            elnoRiaBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ElnoRia");
            title = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Title");
            titleText = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\TitleText");
            earthTitle = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\EarthTitle");
            menuBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\MenuBackground");
            pauseMenuBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\PauseMenuBackground");
            buyNow = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\BuyNow");
            otherGames = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\OtherGames");
            safeZone = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Debug\\SafeZone");
            toggleOn = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ToggleOn");
            toggleOff = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ToggleOff");
            optionsBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\OptionsBackground");
            highScoresBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\HighScoresBackground");
            scoreAttackBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ScoreAttackBackground");
            helpBackground1 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\HelpBackground1");
            helpBackground2 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\HelpBackground2");
            helpBackground3 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\HelpBackground3");
            creditsBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CreditsBackground");
            buyNowBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\BuyNowBackground");
            otherGamesBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\OtherGamesBackground");
            quitConfirmation = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\QuitConfirmation");
            exitConfirmation = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ExitConfirmation");
            level1 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level1");
            level2 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level2");
            level3 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level3");
            level4 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level4");
            level5 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level5");
            loadingPercentText = "50%";

            level2Off = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level2Off");
            level3Off = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level3Off");
            level4Off = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level4Off");
            level5Off = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level5Off");
            level3OffTrial = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level3OffTrial");
            level4OffTrial = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level4OffTrial");
            level5OffTrial = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level5OffTrial");
            currentObjectiveBackground1 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground1");
            currentObjectiveBackground2 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground2");
            currentObjectiveBackground3 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground3");
            currentObjectiveBackground4 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground4");
            currentObjectiveBackgroundRed1 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground1Red");
            currentObjectiveBackgroundRed2 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground2Red");
            currentObjectiveBackgroundRed3 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground3Red");
            currentObjectiveBackgroundRed4 = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CurrentObjectiveBackground4Red");
            pressStart = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\PressStart");
            pressA = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\PressA");
            nextLevel = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\NextLevel");
            quoteBoxScoreMode = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\QuoteBoxScoreMode");
            quoteBoxStoryMode = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\QuoteBoxStoryMode");
            highLight = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\HighLight");
            elnoRiaLogo = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ElnoRiaLogo");
            winGame = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\WinGame");
            level1IntroFullScreen = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level1IntroFullScreen");
            level2IntroFullScreen = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level2IntroFullScreen");
            level3IntroFullScreen = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level3IntroFullScreen");
            level4IntroFullScreen = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level4IntroFullScreen");
            level5IntroFullScreen = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Level5IntroFullScreen");
            scoreAttackIntroFullScreen = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\ScoreAttackIntroFullScreen");
            copyRightBar = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\CopyrightBar");
            newHighScore = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\NewHighScore");
            gameOverMenuBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\GameOverMenuBackground");
            awardmentsBackground = base.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("UI\\Awardments");
            loadingPercentText = "60%";

            loadingPercentText = "70%";

            loadingPercentText = "80%";

            loadingPercentText = "90%";

            // The state changes only after every asset field above has been assigned, so code
            // reacting to LoadGame sees a complete set. If any Load call throws, the method never
            // reaches this line and the state stays where it was.
            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.LoadGame;
        }

        /// <summary>
        /// Renders a loading frame by calling the game's regular Draw with the given time; nothing
        /// specific to loading happens here.
        /// </summary>
        private void DrawLoadScreen(Microsoft.Xna.Framework.GameTime gameTime) {
            Draw(gameTime);
        }

        /// <summary>
        /// Cycles loadScreenFrame through 1 to 5, advancing once per LOAD_SCREEN_FRAME_TIME. While
        /// the timer is positive it only counts down. On the next call after it reaches zero or
        /// below, the frame advances and the timer reloads to the full constant, so any overshoot
        /// below zero is dropped. Each frame therefore lasts at least the constant plus one update.
        /// Example: at frame 5 the advance makes it 6, which wraps to 1. A starting value of 0
        /// becomes 1 on the first advance.
        /// </summary>
        private void UpdateLoadScreen() {
            if (loadScreenTimer > 0f) {
                loadScreenTimer -= Program.ElapsedTime;
                return;
            }
            loadScreenFrame++;
            loadScreenTimer = LOAD_SCREEN_FRAME_TIME;
            if (loadScreenFrame > 5) {
                loadScreenFrame = 1;
            }
        }

        /// <summary>
        /// Measures the real time since lastTime with Stopwatch and returns it as a GameTime,
        /// updating lastTime through the ref so the next call measures from now. The caller must
        /// seed lastTime with a Stopwatch timestamp; seeded with 0, the first interval would be the
        /// whole raw timestamp. TotalGameTime is loadStartTime's total plus this one interval only,
        /// so it does not accumulate across calls.
        /// </summary>
        private Microsoft.Xna.Framework.GameTime GetGameTime(ref long lastTime) {
            long timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            long elapsedTicks = timestamp - lastTime;
            lastTime = timestamp;
            // Converts Stopwatch ticks into TimeSpan ticks (10,000,000 per second), multiplying
            // before dividing so short intervals keep their precision. Example: with Frequency
            // 3,000,000 and 50,000 elapsed stopwatch ticks, 50,000 × 10,000,000 / 3,000,000 =
            // 166,666 ticks, about 16.7 ms.
            System.TimeSpan elapsedTime = System.TimeSpan.FromTicks(elapsedTicks * System.TimeSpan.TicksPerSecond / System.Diagnostics.Stopwatch.Frequency);
            return new Microsoft.Xna.Framework.GameTime(loadStartTime.TotalGameTime + elapsedTime, elapsedTime);
        }

        /// <summary>
        /// Drives a horizontal level carousel where each level sits 993 units apart, so the target
        /// offset for level 3 is 2979. A left or right press changes CurrentLevelNumber at once and
        /// starts a slide. levelSelectOffset then moves toward the new target at LEVEL_SELECT_SPEED
        /// per elapsed unit, and snaps to it when it passes.
        /// </summary>
        private void UpdateSelectLevel(Microsoft.Xna.Framework.GameTime gameTime) {
            UpdateMenuBackground(gameTime);
            float targetOffset = 993 * Program.CurrentGameObject.CurrentLevelNumber;
            UpdateStartLevelPulsing(Program.ElapsedTime);
            // While a slide is in progress, input is not read at all, so presses during the slide
            // are ignored. On arrival both flags clear and the frame returns; input is accepted
            // again from the next frame.
            if (selectMovingLeft) {
                levelSelectOffset -= Program.ElapsedTime * LEVEL_SELECT_SPEED;
                if (levelSelectOffset < targetOffset) {
                    selectMovingLeft = false;
                    selectMovingRight = false;
                    levelSelectOffset = targetOffset;
                    return;
                }
            } else if (selectMovingRight) {
                levelSelectOffset += Program.ElapsedTime * LEVEL_SELECT_SPEED;
                if (levelSelectOffset > targetOffset) {
                    selectMovingLeft = false;
                    selectMovingRight = false;
                    levelSelectOffset = targetOffset;
                    return;
                }
            } else {
                // The level is clamped to 1..5 by these guards. If right and left are both pressed
                // in one frame, the number goes up then back down and the left flag wins. The
                // offset then makes one step left, overshoots the unchanged target and snaps back
                // on the next frame.
                if (CurrentUserRightPressed() && Program.CurrentGameObject.CurrentLevelNumber < 5) {
                    Program.SoundBank.PlayCue("Woosh");
                    Program.CurrentGameObject.CurrentLevelNumber += 1;
                    selectMovingRight = true;
                    selectMovingLeft = false;
                }
                if (CurrentUserLeftPressed() && Program.CurrentGameObject.CurrentLevelNumber > 1) {
                    Program.SoundBank.PlayCue("Woosh");
                    Program.CurrentGameObject.CurrentLevelNumber -= 1;
                    selectMovingRight = false;
                    selectMovingLeft = true;
                }
                // Only levels up to HighLevelNumber can be started; A on a higher level plays the
                // buzzer instead. Level 1 goes through the story intro state. Any other level
                // resets the UFO and goes straight to the normal-game preload.
                if (Program.CurrentGameObject.CurrentLevelNumber <= Program.CurrentGameObject.HighLevelNumber && CurrentUserAPress()) {
                    Program.SoundBank.PlayCue("ItemSelected");
                    if (Program.CurrentGameObject.CurrentLevelNumber == 1) {
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.StoryGameIntro;
                    } else {
                        currentUFO.Reset();
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;
                    }
                } else if (CurrentUserAPress()) {
                    Program.SoundBank.PlayCue("NastyBuzzer");
                }
                // Back or B returns to the main menu with the StoryMode entry highlighted, and
                // clears the UFO's player index.
                if (CurrentUserBackPress() || CurrentUserBPress()) {
                    Program.SoundBank.PlayCue("Descending");
                    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                    currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.StoryMode;
                    currentUFO.CurrentPlayerIndex = null;
                }
            }
        }

        /// <summary>
        /// Runs one gameplay frame. The camera follows the UFO even while paused; everything else
        /// splits on Paused. Unpaused, the order is: effects and timers; then either the world
        /// update or the message-box handling; then the status checks that can change the game
        /// state; and finally the pause toggle.
        /// </summary>
        private void UpdateNormalGame(Microsoft.Xna.Framework.GameTime gameTime) {
            // Copied every frame so the UFO always matches the mode currently set on the game
            // object.
            currentUFO.ScoreAttack = Program.CurrentGameObject.ScoreAttack;
            currentCamera.UpdatePosition(currentUFO, gameTime);
            if (!Program.CurrentGameObject.Paused) {
                Program.CurrentParticleManager.Update();
                UpdateSweetGuy();
                if (Program.CurrentGameObject.ScoreAttack) {
                    UpdateScoreAttack();
                }
                if (normalLevelIntroFade > 0f) {
                    normalLevelIntroFade -= Program.ElapsedTime;
                }
                // Counts down and reloads to UI_BLINK_TIME once it reaches zero or below, giving a
                // repeating cycle for UI elements to read.
                if (uiBlinkTimer > 0f) {
                    uiBlinkTimer -= Program.ElapsedTime;
                } else {
                    uiBlinkTimer = UI_BLINK_TIME;
                }
                if (!currentEvents.DisplayMessageBox) {
                    // Left shoulder is edge-detected: pressed now and not pressed in the previous
                    // state. Zoom cycles 0.75 → 1 → 1.25 → 0.75, and any other value falls through
                    // to 0.75. The exact float comparisons work because only these literals are
                    // assigned here.
                    if (currentUFO.CurrentGamePadState.Buttons.LeftShoulder == Microsoft.Xna.Framework.Input.ButtonState.Pressed && currentUFO.PreviousGamePadState.Buttons.LeftShoulder != Microsoft.Xna.Framework.Input.ButtonState.Pressed) {
                        if (currentCamera.Zoom == 0.75f) {
                            currentCamera.Zoom = 1f;
                        } else if (currentCamera.Zoom == 1f) {
                            currentCamera.Zoom = 1.25f;
                        } else {
                            currentCamera.Zoom = 0.75f;
                        }
                    }
                    // The warp-in cue plays once, on the first unpaused frame with no message box
                    // showing.
                    if (startingLevel) {
                        Program.SoundBank.PlayCue("WarpIn");
                        startingLevel = false;
                    }
                    // The objective message box can be opened with the right shoulder only in
                    // story mode, not in score attack.
                    if (!Program.CurrentGameObject.ScoreAttack && currentUFO.RightShoulderPressed()) {
                        currentEvents.ShowMessageBox(Program.SoundBank);
                    }
                    // The world updates in this order: background and foreground layers, events,
                    // the rescue UFO, the player UFO, enemies, then level blocks. Enemies and
                    // blocks therefore run after the player UFO has been updated this frame. The
                    // rescue UFO is passed false for rumble, while the player UFO gets the rumble
                    // setting.
                    currentLevel.CurrentBackgroundObjects.Update(gameTime);
                    currentLevel.CurrentParallaxBackgroundObjects2.Update(gameTime);
                    currentLevel.CurrentParallaxBackgroundObjects1.Update(gameTime);
                    currentLevel.CurrentForegroundObjects.Update(gameTime);
                    currentEvents.Update(currentUFO, gameTime, currentEnemies, Program.SoundBank, currentLevel.LevelBlocks, rescueUFO);
                    rescueUFO.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
                    currentUFO.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, Program.CurrentGameObject.EnableRumble, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
                    currentEnemies.Update(currentLevel, currentUFO, Program.SoundBank, currentLevel.CollissionRectangles, Program.CurrentGameObject.EnableEarthlingVoices, currentAwardments, currentCamera);
                    currentLevel.LevelBlocks.Update(gameTime, currentUFO, currentLevel.CollissionRectangles, Program.SoundBank, currentEnemies, currentLevel.LevelBlocks, Program.CurrentGameObject.EnableEarthlingVoices, currentAwardments);
                    // A save failure reported by the UFO is turned into the on-screen message and
                    // timer, then cleared so each failure is shown once.
                    if (currentUFO.SaveFailed) {
                        Program.fileSaveMessage = "Unable to save high score.";
                        Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                        currentUFO.SaveFailed = false;
                    }
                } else {
                    // While the message box is open, B closes it only once its position has
                    // reached 128. Copying the current pad state into the previous one keeps the
                    // UFO's edge checks from treating the same press as new on the next frame.
                    if (currentEvents.MessageBoxPosition >= 128f && CurrentUserBPress()) {
                        Program.SoundBank.PlayCue("Descending");
                        currentEvents.DisplayMessageBox = false;
                        currentUFO.PreviousGamePadState = currentUFO.CurrentGamePadState;
                    } else {
                        // Until the box closes, only the events and the rumble keep updating; the
                        // layers, UFOs, enemies and blocks stay frozen.
                        currentEvents.Update(currentUFO, gameTime, currentEnemies, Program.SoundBank, currentLevel.LevelBlocks, rescueUFO);
                        if (currentUFO.CurrentPlayerIndex != null) {
                            currentUFO.RumbleObject.Update((Microsoft.Xna.Framework.PlayerIndex)currentUFO.CurrentPlayerIndex, Program.CurrentGameObject.EnableRumble);
                        }
                    }
                }
                // Status checks run after the world update, so a game over or level exit set
                // during this frame is acted on in the same frame.
                if (currentUFO.CurrentStatus == UFO.Status.GameOver) {
                    UpdateGameOver(gameTime);
                } else if (currentUFO.CurrentStatus == UFO.Status.FlyToNextLevel && currentUFO.Position.Y < -1500f) {
                    if (Program.CurrentGameObject.CurrentLevelNumber < 5) {
                        Program.CurrentGameObject.CurrentLevelNumber += 1;
                        SaveHighLevel();
                        currentCamera.Position = Microsoft.Xna.Framework.Vector2.Zero;
                        // SaveHighLevel has already run, so in the trial the new level is stored
                        // even when play stops here. Example: finishing level 1 gives level 2 and
                        // play continues; finishing level 2 gives 3, which is over 2, so the trial
                        // ends at the initials entry.
                        if (Program.IsTrial && Program.CurrentGameObject.CurrentLevelNumber > 2) {
                            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.AddInitials;
                            Program.CurrentAddInitials.AddFromLocation = AddInitials.AddFrom.TrialOver;
                            inGame = false;
                        } else {
                            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;
                        }
                    } else {
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Ending;
                        currentAwardments.StoryModeComplete = true;
                        inGame = false;
                        Program.CurrentMusic.Stop();
                        Program.CurrentMusic.SetSong(6);
                        Program.CurrentMusic.Play();
                    }
                } else if (currentEvents.EventsComplete && CurrentUserXPress() && !Program.CurrentGameObject.ScoreAttack && !currentEvents.DisplayMessageBox) {
                    if (Program.CurrentGameObject.CurrentLevelNumber == 2 && !currentUFO.KilledYet) {
                        currentAwardments.LevelWithoutKilled = true;
                    }
                    currentUFO.FlyToNextLevel = true;
                    currentUFO.CurrentStatus = UFO.Status.FlyToNextLevel;
                }
                // Start toggles the pause, except during game over or while the level intro is
                // still fading. Because this code only runs while unpaused, the Guide being
                // visible can only pause the game, never unpause it; later frames take the paused
                // branch below.
                if (CurrentUserStartPress() || Microsoft.Xna.Framework.GamerServices.Guide.IsVisible) {
                    if (currentUFO.CurrentStatus != UFO.Status.GameOver && normalLevelIntroFade <= 0f) {
                        Program.CurrentGameObject.Paused = !Program.CurrentGameObject.Paused;
                        if (currentUFO.CurrentPlayerIndex != null) {
                            currentUFO.RumbleObject.StopRumble((Microsoft.Xna.Framework.PlayerIndex)currentUFO.CurrentPlayerIndex);
                        }
                    }
                }
                ControllerDisconnected();
            } else {
                // While paused, the UFO gets its paused update and every enemy's looping sounds
                // are stopped again on each frame.
                currentUFO.UpdatePaused();
                foreach (Enemy enemy in currentEnemies) {
                    enemy.StopLoopingSounds();
                }
                UpdatePauseMenu(gameTime);
            }
        }

        /// <summary>
        /// Runs a small pop-up animation as a state machine: Idle → MovingUp → Stationary →
        /// MovingDown → Idle. The four checks run in sequence within one call, so a state entered
        /// here can act in the same call. For example, Idle turning into MovingUp also moves up at
        /// once.
        /// </summary>
        private void UpdateSweetGuy() {
            if (currentSweetGuyState == SweetGuyState.Idle) {
                // When idle, the first block with a positive SweetTimer is consumed (reset to 0)
                // and starts the pop-up at 720. Other blocks keep their timers and can trigger a
                // later pop-up once this one returns to Idle.
                foreach (Block block in currentLevel.LevelBlocks) {
                    if (block.SweetTimer > 0f) {
                        block.SweetTimer = 0f;
                        currentSweetGuyState = SweetGuyState.MovingUp;
                        currentSweetGuyPosition = 720f;
                        break;
                    }
                }
            }
            // Rises 1200 units per elapsed unit until it passes 340, so the 380-unit climb takes
            // about 0.32 elapsed units. It then holds for 0.5.
            if (currentSweetGuyState == SweetGuyState.MovingUp) {
                currentSweetGuyPosition -= Program.ElapsedTime * 1200f;
                if (currentSweetGuyPosition < 340f) {
                    currentSweetGuyState = SweetGuyState.Stationary;
                    stationaryTimer = 0.5f;
                }
            }
            // Drops more slowly, at 300 per elapsed unit, so the same 380 units take about 1.27
            // elapsed units before the state returns to Idle.
            if (currentSweetGuyState == SweetGuyState.MovingDown) {
                currentSweetGuyPosition += Program.ElapsedTime * 300f;
                if (currentSweetGuyPosition > 720f) {
                    currentSweetGuyState = SweetGuyState.Idle;
                }
            }
            // Once the hold runs out, the state switches to MovingDown. Because that check sits
            // above this one, the downward motion begins on the next call.
            if (currentSweetGuyState == SweetGuyState.Stationary) {
                if (stationaryTimer > 0f) {
                    stationaryTimer -= Program.ElapsedTime;
                    return;
                }
                currentSweetGuyState = SweetGuyState.MovingDown;
            }
        }

        /// <summary>
        /// Runs the pause menu each paused frame, first writing any awardments flagged for saving.
        /// </summary>
        private void UpdatePauseMenu(Microsoft.Xna.Framework.GameTime gameTime) {
            if (currentAwardments.NeedToSave) {
                SaveAwardments();
                currentAwardments.NeedToSave = false;
            }
            // Up and down step through the options and wrap: past the top bound lands on Resume,
            // below the bottom bound lands on Quit. Both bounds are checked after both presses, so
            // the option is always back in range before it is used.
            if (CurrentUserUpPressed()) {
                Program.SoundBank.PlayCue("MenuClick");
                currentMenu.CurrentInGameOption--;
            }
            if (CurrentUserDownPressed()) {
                Program.SoundBank.PlayCue("MenuClick");
                currentMenu.CurrentInGameOption++;
            }
            if ((int)currentMenu.CurrentInGameOption > 5) {
                currentMenu.CurrentInGameOption = Menu.InGameMenuOption.Resume;
            }
            if ((int)currentMenu.CurrentInGameOption < 1) {
                currentMenu.CurrentInGameOption = Menu.InGameMenuOption.Quit;
            }
            // A or Start picks the highlighted option. Resume and Quit clear Paused; Quit then
            // goes to the quit confirmation. Options, Help and Awardments mark inGame and switch
            // screens while leaving Paused set, so the game is still paused when control comes
            // back.
            if (CurrentUserAPress() || CurrentUserStartPress()) {
                Program.SoundBank.PlayCue("ItemSelected");
                switch (currentMenu.CurrentInGameOption) {
                    case Menu.InGameMenuOption.Resume:
                        Program.CurrentGameObject.Paused = false;
                        break;
                    case Menu.InGameMenuOption.Quit:
                        Program.CurrentGameObject.Paused = false;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.QuitConfirmation;
                        break;
                    case Menu.InGameMenuOption.Options:
                        inGame = true;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Options;
                        break;
                    case Menu.InGameMenuOption.Help:
                        inGame = true;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Help;
                        break;
                    case Menu.InGameMenuOption.Awardments:
                        inGame = true;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Awardments;
                        break;
                }
            }
            // B or Back closes the menu only on a new press, checked against this class's
            // previousGamePadState. The highlight resets to Resume. The UFO's previous pad state
            // is synced so the same press is not seen again in gameplay.
            if ((previousGamePadState.Buttons.B != Microsoft.Xna.Framework.Input.ButtonState.Pressed && CurrentUserBPress()) || (previousGamePadState.Buttons.Back != Microsoft.Xna.Framework.Input.ButtonState.Pressed && CurrentUserBackPress())) {
                Program.SoundBank.PlayCue("Descending");
                Program.CurrentGameObject.Paused = false;
                currentMenu.CurrentInGameOption = Menu.InGameMenuOption.Resume;
                currentUFO.PreviousGamePadState = currentUFO.CurrentGamePadState;
            }
        }

        /// <summary>
        /// Runs the game-over menu, first writing any awardments flagged for saving. The two
        /// options wrap the same way as the pause menu: past the top lands on TryAgain, below the
        /// bottom on Quit.
        /// </summary>
        private void UpdateGameOver(Microsoft.Xna.Framework.GameTime gameTime) {
            if (currentAwardments.NeedToSave) {
                SaveAwardments();
                currentAwardments.NeedToSave = false;
            }
            if (CurrentUserUpPressed()) {
                Program.SoundBank.PlayCue("MenuClick");
                currentMenu.CurrentGameOverOption--;
            }
            if (CurrentUserDownPressed()) {
                Program.SoundBank.PlayCue("MenuClick");
                currentMenu.CurrentGameOverOption++;
            }
            if (System.Convert.ToInt32(currentMenu.CurrentGameOverOption) > 2) {
                currentMenu.CurrentGameOverOption = Menu.GameOverOption.TryAgain;
            }
            if (System.Convert.ToInt32(currentMenu.CurrentGameOverOption) < 1) {
                currentMenu.CurrentGameOverOption = Menu.GameOverOption.Quit;
            }
            // Either choice first stops all enemy looping sounds, and then resets the highlight to
            // TryAgain so the next game over starts there.
            if (CurrentUserAPress() || CurrentUserStartPress()) {
                Program.SoundBank.PlayCue("ItemSelected");
                StopRepeatingEnemySounds();
                switch (currentMenu.CurrentGameOverOption) {
                    case Menu.GameOverOption.TryAgain:
                        // The game is reset first; in score attack, SetupScoreAttack runs after
                        // the reset, before the preload state is entered.
                        ResetGame(gameTime);
                        if (Program.CurrentGameObject.ScoreAttack) {
                            SetupScoreAttack();
                        }
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;
                        currentMenu.CurrentGameOverOption = Menu.GameOverOption.TryAgain;
                        return;
                    // Quit unpauses, resets the game, clears inGame and restarts the music on song
                    // 6 before the main menu takes over.
                    case Menu.GameOverOption.Quit:
                        Program.CurrentGameObject.Paused = false;
                        Program.CurrentMusic.Stop();
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                        ResetGame(gameTime);
                        inGame = false;
                        Program.CurrentMusic.SetSong(6);
                        Program.CurrentMusic.Play();
                        currentMenu.CurrentGameOverOption = Menu.GameOverOption.TryAgain;
                        break;
                }
            }
        }

        /// <summary>
        /// Stops the looping sounds of every enemy in currentEnemies; the same loop runs on each
        /// paused frame in UpdateNormalGame.
        /// </summary>
        private void StopRepeatingEnemySounds() {
            foreach (Enemy enemy in currentEnemies) {
                enemy.StopLoopingSounds();
            }
        }
    }
}
