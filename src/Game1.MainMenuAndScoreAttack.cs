/*
 * Runs the game's front end and its score attack wave sequence. LoadGame starts a background
 * loader thread, builds every UFO and the shared enemy, event, menu and editor objects, sets
 * camera and movement bounds from the level size, loads saved settings, starts the intro music,
 * and then blocks until the loader thread has finished. The per-frame update methods for the title
 * screen, main menu and help screen animate the menu background and turn button presses into
 * changes of GameObject.GameState. The title screen waits for an asynchronous storage-device pick,
 * which FindStorageDevice reports by setting storageDeviceSelected. UpdateScoreAttack moves
 * through crowd and boss waves, using the UFO's abduction and kill counters to decide when a crowd
 * wave ends.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Android.Content.Res;
using System.Threading;
using Ouya.Console.Api;

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Builds the game objects in a fixed order. The background thread is started first so its
        /// loading overlaps with this setup. The camera and UFO bounds read currentLevel, so a
        /// level must already be loaded. At the end the method signals backgroundThreadExit and
        /// joins the thread, so it does not return until the worker has finished.
        /// </summary>
        private void LoadGame(GameTime gameTime)
        {
            // The saving options threads
            saveOptionsThread = new Thread(SaveOptionsWorkerThread);
            // Both exit events start unsignalled. The background one is only set at the end of
            // this method, just before the Join.
            saveOptionsThreadExit = new ManualResetEvent(false);

            // Starting image load
            backgroundThread = new Thread(BackgroundWorkerThread);
            backgroundThreadExit = new ManualResetEvent(false);

            if (backgroundThread != null)
            {
                // Stores the GameTime passed in at the moment the worker thread is started.
                loadStartTime = gameTime;
                backgroundThread.Start();                
            }

            // This is the player
            currentUFO = new UFO(Content, Program.SoundBank);
            // A second autopilot UFO that starts Disabled, so it takes no part in play until some
            // other code changes its status.
            rescueUFO = new UFO(Content, Program.SoundBank);
            rescueUFO.AutoPilot = true;
            rescueUFO.CurrentStatus = UFO.Status.Disabled;

            // Stays fixed at (500, 450) because its speed is zero. Its warp-in timer is zero like
            // the menu UFOs.
            storyIntroUFO = new UFO(Content, Program.SoundBank);
            storyIntroUFO.AutoPilot = true;
            storyIntroUFO.Speed = Vector2.Zero;
            storyIntroUFO.StoryIntroUFO = true;
            storyIntroUFO.Position = new Vector2(500f, 450f);
            storyIntroUFO.WarpInTimer = 0f;

            // The background UFO stuff
            backgroundUFO1 = new UFO(Content, Program.SoundBank);
            backgroundUFO1.AutoPilot = true;
            backgroundUFO2 = new UFO(Content, Program.SoundBank);
            backgroundUFO2.AutoPilot = true;
            backgroundUFO3 = new UFO(Content, Program.SoundBank);
            backgroundUFO3.AutoPilot = true;

            // The intro UFO stuff
            introUFO = new UFO(Content, Program.SoundBank);
            introUFO.AutoPilot = true;

            // The enemy list
            currentEnemies = new Enemies();

            // Initialize the events
            currentEvents = new Events(Content);

            // Initialize the menu
            currentMenu = new Menu();

            // Initialize the editor
            currentEditor = new Editor(Content);

            // Setting up max and min using the level size            
            currentCamera.MaxXPosition = System.Convert.ToInt32(currentLevel.LevelSize.X) - 1280;
            currentCamera.MinXPosition = 0;
            currentCamera.MaxYPosition = System.Convert.ToInt32(currentLevel.LevelSize.Y) - 720;
            currentCamera.MinYPosition = 0;

            // Setting up the ranges for the UFO Position
            currentUFO.MinXPosition = 75;
            // Keeps the player 75 px from the left, top and right edges and 96 px from the bottom,
            // after allowing for its own size. For example, a level 6400 wide and a UFO 100 wide
            // give MaxXPosition 6400 - 100 - 75 = 6225.
            currentUFO.MaxXPosition = System.Convert.ToInt32(currentLevel.LevelSize.X) - currentUFO.Width - 75;
            currentUFO.MinYPosition = 75;
            currentUFO.MaxYPosition = System.Convert.ToInt32(currentLevel.LevelSize.Y) - currentUFO.Height - 96;

            // Setting the first background UFO            
            backgroundUFO1.MinXPosition = -100;
            backgroundUFO1.MaxXPosition = 1380 - backgroundUFO1.Width;
            backgroundUFO1.MinYPosition = -100;
            backgroundUFO1.MaxYPosition = 820 - backgroundUFO1.Height;
            backgroundUFO1.WarpInTimer = 0.0f;
            // Each background UFO starts outside the visible area, at (-300, 0), (1280, 500) and
            // (-600, 800), so each one flies in rather than appearing on screen.
            backgroundUFO1.Position = new Vector2(-300f, 0f);

            // Setting the second background UFO            
            backgroundUFO2.MinXPosition = -100;
            // The upper bounds for this and the later menu UFOs are computed from backgroundUFO1's
            // width and height.
            backgroundUFO2.MaxXPosition = 1380 - backgroundUFO1.Width;
            backgroundUFO2.MinYPosition = -100;
            backgroundUFO2.MaxYPosition = 820 - backgroundUFO1.Height;
            backgroundUFO2.WarpInTimer = 0.0f;
            backgroundUFO2.Position = new Vector2(1280f, 500f);

            // Setting the third background UFO
            backgroundUFO3.MinXPosition = -100;
            backgroundUFO3.MaxXPosition = 1380 - backgroundUFO1.Width;
            backgroundUFO3.MinYPosition = -100;
            backgroundUFO3.MaxYPosition = 820 - backgroundUFO1.Height;
            backgroundUFO3.WarpInTimer = 0.0f;
            backgroundUFO3.Position = new Vector2(-600f, 800f);

            // Setting up the intro UFO            
            introUFO.MinXPosition = -100;
            introUFO.MaxXPosition = 1380 - backgroundUFO1.Width;
            introUFO.MinYPosition = -100;
            introUFO.MaxYPosition = 820 - backgroundUFO1.Height;
            introUFO.WarpInTimer = 0.0f;
            introUFO.Position = new Vector2(-200f, 150f);
            // Of the UFOs set up here, only this one has IntroUFO set.
            introUFO.IntroUFO = true;

            //Setting up intro alien
            Console.WriteLine("Start add introAlien");

            // If building the intro alien throws, the error is logged and shown through
            // fileSaveMessage for 6 seconds. Loading then carries on, and introAlien keeps
            // whatever value it had before.
            try
            {
                introAlien = new Enemy(Enemy.EnemyType.Alien1, new Vector2(250f, 575f), Content, 0, Program.SoundBank);
                introAlien.ResetIntro();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error loading intro alien: " + e.ToString());
                Program.fileSaveMessage = "Error creating introAlien";
                Program.fileSaveErrorTimer = 6.0f;
            }

            Console.WriteLine("End add introAlien");            

            // This makes Jill load into memory so she doesn't have to during gamplay
            Program.CurrentGameObject.HighLevelNumber = 1;
            // HighLevelNumber is set to 1 just before this call. LoadOptionPresets and
            // LoadAwardments run after it.
            LoadHighLevel();

            // Loading the options (saved game) settings
            LoadOptionPresets();                        

            // Loading awardments
            LoadAwardments();            

            // The state changes to Intro before the music starts, and before the loader thread has
            // been joined.
            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Intro;
            
            // These volume calls come after LoadOptionPresets, so whatever settings it loaded are
            // in effect before the first song is selected and played.
            Program.CurrentMusic.SetMusicVolume();
            Program.CurrentMusic.SetSoundEffectVolume();

            // Game is loaded, so now we go to the intro music, which starts off the "game"
            Program.CurrentMusic.SetSong(6);
            Program.CurrentMusic.Play();

            // Now we need to wait for the load thread to finish
            if (backgroundThread != null)
            {
                // Setting the event and then calling Join makes LoadGame wait for the worker.
                // Everything above this point ran at the same time as the worker.
                backgroundThreadExit.Set();
                backgroundThread.Join();
            }
        }

        /// <summary>
        /// Runs once per frame on the title screen. Pressing A or Start opens the asynchronous
        /// storage selector. On a later frame, after FindStorageDevice has set
        /// storageDeviceSelected, the method moves to the main menu and loads the high scores from
        /// the chosen device.
        /// </summary>
        private void UpdateTitleScreen(GameTime gameTime)
        {
            // Called on every frame the title screen is shown, not just once.
            LoadEditor();

            //get elapsed time in seconds
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Updating the stuff in the menu
            UpdateMenuBackground(gameTime);

            // The logo and press start to begin flash/bounce
            UpdateTextPulsing(elapsed);            

            // If anyone on any controler presses start
            if (AllAButtonPressed() || AllStartButtonPressed())
            {
                Program.SoundBank.PlayCue("ItemSelected");
                // The selector is opened only while the Guide is not showing, so a second press
                // while the selector is up only plays the sound.
                if (!Guide.IsVisible)
                {
                    StorageDevice.BeginShowSelector(
                            this.FindStorageDevice,
                            null);
                }
            }                                

            // storageDeviceSelected stays true until UpdateMainMenu's back handler clears it. So
            // once a device is picked, every title-screen frame passes this test until then.
            if (storageDeviceSelected)
            {
                // Now that we have the storage device, let's move on to the menu
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;

                // Loading the high scores data
                try
                {
                    // If no device is set, the score load is skipped and the state still changes
                    // to the main menu.
                    if (storageDevice != null)
                    {
                        Program.CurrentHighScoreObject.LoadAllScores(storageDevice);
                    }
                }
                catch (Exception)
                {
                    // Showing the error message
                    Program.fileSaveMessage = "Unable to load high scores data from storage device.";
                    // Any exception from LoadAllScores is caught. The player sees the message for
                    // FILE_SAVE_INITIAL_TIME and the game still moves to the main menu.
                    Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                }
            }
        }

        /// <summary>
        /// Switches straight to the main menu on its first call and does nothing else.
        /// </summary>
        private void UpdateLoadMenu(GameTime gameTime)
        {
            // Now that we have the storage device, let's move on to the menu
            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
        }

        /// <summary>
        /// Makes startButtonScale bounce between 1.0 and 1.25 at 0.5 units per second, which is 0.5
        /// s in each direction. The clamp runs before the step, so the value can overshoot a limit
        /// by one frame's step and is pulled back on the next call. At 60 fps each step is about
        /// 0.0083.
        /// </summary>
        private void UpdateTextPulsing(float elapsed)
        {
            if (startButtonScale > 1.25f)
            {
                startButtonScaleUp = false;
                startButtonScale = 1.25f;
            }
            else if (startButtonScale < 1.0f)
            {
                startButtonScaleUp = true;
                startButtonScale = 1.0f;
            }
            if (startButtonScaleUp)
            {
                startButtonScale += (elapsed * 0.5f);
            }
            else
            {
                startButtonScale -= (elapsed * 0.5f);
            }
        }

        /// <summary>
        /// Same bounce as UpdateTextPulsing, but for aButtonScale and at 0.4 units per second, so
        /// each direction takes 0.625 s.
        /// </summary>
        private void UpdateStartLevelPulsing(float elapsed)
        {
            if (aButtonScale > 1.25f)
            {
                aButtonScaleUp = false;
                aButtonScale = 1.25f;
            }
            else if (aButtonScale < 1.0f)
            {
                aButtonScaleUp = true;
                aButtonScale = 1.0f;
            }
            if (aButtonScaleUp)
            {
                aButtonScale += (elapsed * 0.4f);
            }
            else
            {
                aButtonScale -= (elapsed * 0.4f);
            }
        }

        /// <summary>
        /// Moves the title logo inside a small box and updates the three background UFOs. The
        /// logo's X bounces between 197 and 203 and its Y between 70 and 90, both at 13 px/s. The
        /// two axes reverse at different times (about 0.46 s versus 1.54 s per sweep), so the logo
        /// traces a drifting, looping path instead of a straight line.
        /// </summary>
        private void UpdateMenuBackground(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Logo pulsing
            if (TitlePosition.X > 203)
            {
                moveTitleRight = false;
                TitlePosition = new Vector2(203, TitlePosition.Y);
            }
            else if (TitlePosition.X < 197)
            {
                moveTitleRight = true;
                TitlePosition = new Vector2(197, TitlePosition.Y);
            }

            // moveTitleUp set to true means Y decreases, that is, the logo moves up the screen. So
            // hitting the bottom limit of 90 turns it upward.
            if (TitlePosition.Y > 90)
            {
                moveTitleUp = true;
                TitlePosition = new Vector2(TitlePosition.X, 90);
            }
            else if (TitlePosition.Y < 70)
            {
                moveTitleUp = false;
                TitlePosition = new Vector2(TitlePosition.X, 70);
            }

            // Like the scale pulses, the position is clamped first and then moved, so it may pass
            // a limit by one frame's step.
            if (moveTitleUp == true)
                TitlePosition = new Vector2(TitlePosition.X, TitlePosition.Y - (elapsed * 13));
            else
                TitlePosition = new Vector2(TitlePosition.X, TitlePosition.Y + (elapsed * 13));

            if (moveTitleRight)
                TitlePosition = new Vector2(TitlePosition.X + (elapsed * 13), TitlePosition.Y);
            else
                TitlePosition = new Vector2(TitlePosition.X - (elapsed * 13), TitlePosition.Y);


            // Updating everything
            backgroundUFO1.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
            // All three menu UFOs are updated with the same level, enemy list and storage device
            // as the first one. The title screen, main menu and help screen each reach these
            // updates through UpdateMenuBackground.
            backgroundUFO2.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
            backgroundUFO3.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
        }

        /// <summary>
        /// Runs once per frame on the main menu. It saves pending awardments, acts on the
        /// highlighted option when A or Start is pressed, goes back to the title on B or Back, and
        /// moves the highlight with up and down. All of these checks run every frame, so inputs
        /// pressed in the same frame are each handled.
        /// </summary>
        private void UpdateMainMenu(GameTime gameTime)
        {
            LoadEditor();

            // Updating the stuff in the menu
            UpdateMenuBackground(gameTime);

            // Save awardments if needed
            if (currentAwardments.NeedToSave)
            {
                SaveAwardments();
                // The flag is cleared only after SaveAwardments returns, so the save runs on one
                // frame and is not repeated on later frames.
                currentAwardments.NeedToSave = false;
            }

            // If anyone on any controler presses A
            if (AllAButtonPressed() || AllStartButtonPressed())
            {
                // Selected item
                switch (currentMenu.CurrentMainMenuOption)
                {
                    case Menu.MainMenuOption.StoryMode:
                        Program.SoundBank.PlayCue("ItemSelected");

                        // Making sure that the timer is off
                        trialMessageTimer = 0.0f;

                        // ScoreAttack is cleared so that story mode is not treated as a score
                        // attack run left over from an earlier session.
                        Program.CurrentGameObject.ScoreAttack = false;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.SelectLevel;
                        // StartSelectLevel resets the level number and select offsets so the level
                        // select screen opens from its start.
                        StartSelectLevel();
                        break;
                    
                    case Menu.MainMenuOption.ScoreAttack:
                        // If the game is a trial, you cant play score attack
                        if (Program.IsTrial)
                        {
                            Program.SoundBank.PlayCue("NastyBuzzer");
                            Program.fileSaveMessage = "Full version required. Press U to Buy.";
                            Program.fileSaveErrorTimer = 3.0f;
                        }
                        else
                        {
                            Program.SoundBank.PlayCue("ItemSelected");
                            SetupScoreAttack();                                                        
                        }
                        break;
                    
                    case Menu.MainMenuOption.Options:
                        Program.SoundBank.PlayCue("ItemSelected");

                        // Show the options menu
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Options;
                        // inGame set to false tells UpdateHelp, and presumably the options screen,
                        // to return to the main menu rather than to the running game when backed
                        // out of.
                        inGame = false;
                        break;                    
                    
                    case Menu.MainMenuOption.Help:
                        Program.SoundBank.PlayCue("ItemSelected");

                        // Show the help screen
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Help;
                        // Cleared for the same reason as in the Options case, because UpdateHelp
                        // reads inGame to choose where B or Back leads.
                        inGame = false;
                        break;

                    case Menu.MainMenuOption.Credits:
                        Program.SoundBank.PlayCue("ItemSelected");

                        // Show the credits screen
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Credits;
                        break;

                    case Menu.MainMenuOption.HighScores:
                        Program.SoundBank.PlayCue("ItemSelected");

                        // Reset the scrolling and go to the high scores page
                        highScoreScrollYPosition = 0;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.HighScores;
                        break;

                    case Menu.MainMenuOption.Awardments:
                        Program.SoundBank.PlayCue("ItemSelected");
                        // Go to the awardments page
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.Awardments;
                        break;

                    case Menu.MainMenuOption.Exit:
                        Program.SoundBank.PlayCue("ItemSelected");

                        // Exit the game
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.ExitConfirmation;
                        break;

                    default:
                        break;
                }                
            }

            // Going back to title screen if back is pressed
            if (AllBButtonPressed() || AllBackButtonPressed())
            {
                // Going back to the title also resets the menu highlight to StoryMode, so the next
                // visit to the menu starts from the top.
                Program.SoundBank.PlayCue("Descending");

                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;

                // Resetting the menu
                currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.StoryMode;

                // Resetting the player index so it can be found on everything again
                this.currentUFO.CurrentPlayerIndex = lastPlayerIndex;

                // Clearing the flag and the device matters here. Without it, UpdateTitleScreen
                // would see storageDeviceSelected still true and jump straight back to the main
                // menu without a new storage pick.
                storageDeviceSelected = false;
                this.storageDevice = null;
            }

            // Moving menu
            if (AllUpButtonPressed())
            {
                Program.SoundBank.PlayCue("MenuClick");

                // Wrapping treats 1 as the lowest option value and Exit as the value the highlight
                // wraps to. For example, StoryMode decremented to 0 fails the test and becomes
                // Exit.
                currentMenu.CurrentMainMenuOption--;
                if (Convert.ToInt32(currentMenu.CurrentMainMenuOption) < 1)
                {
                    currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.Exit;
                }               
            }
            if (AllDownButtonPressed())
            {
                Program.SoundBank.PlayCue("MenuClick");
                currentMenu.CurrentMainMenuOption++;
                // The highest option value is treated as 8. Moving down from it gives 9, which
                // wraps to StoryMode.
                if (Convert.ToInt32(currentMenu.CurrentMainMenuOption) > 8)
                {
                    currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.StoryMode;
                }                
            }

            // If "x" is pressed, show the extra buy screen
            if (AllXButtonPressed() && Program.IsTrial)
            {
                Program.SoundBank.PlayCue("ItemSelected");
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;
            }
        }
        
        /// <summary>
        /// Prepares the level select screen. The scroll flags and levelSelectOffset are set to
        /// their starting values, and the level number is set to 1 in both cases. Only the trial
        /// forces HighLevelNumber to 2. The full version keeps whatever HighLevelNumber already
        /// holds.
        /// </summary>
        private void StartSelectLevel()
        {
            selectMovingLeft = false;
            selectMovingRight = true;

            // Resetting the player index so it can be found on everything again
            this.currentUFO.CurrentPlayerIndex = lastPlayerIndex;

            if (!Program.IsTrial)
            {
                Program.CurrentGameObject.CurrentLevelNumber = 1;
            }
            else
            {
                Program.CurrentGameObject.CurrentLevelNumber = 1;
                Program.CurrentGameObject.HighLevelNumber = 2;
            }

            // Resetting the select level offset
            levelSelectOffset = 0;
        }

        /// <summary>
        /// Starts a score attack run. It uses level 6, clears the run timer and the UFO's counters,
        /// and begins at the Farmers wave. The state then goes to PreloadNormalGame, so loading
        /// happens before UpdateScoreAttack starts managing the waves.
        /// </summary>
        private void SetupScoreAttack()
        {
            Program.CurrentGameObject.ScoreAttack = true;
            Program.CurrentGameObject.CurrentLevelNumber = 6;
            Program.CurrentGameObject.ScoreAttackTimer = 0.0f;

            // Resetting the player index so it can be found on everything again
            this.currentUFO.CurrentPlayerIndex = lastPlayerIndex;

            // Lives are set to 0 before Reset is called on the UFO.
            currentUFO.Lives = 0;
            currentUFO.Reset();
            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;
            Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Farmers;

            // Score attack stats
            currentUFO.AbductionCounter = 0;
            currentUFO.KilledCounter = 0;

            // Resetting the timer
            trialMessageTimer = 0.0f;
        }

        /// <summary>
        /// Runs each frame during a score attack and moves the run through its waves: Farmers,
        /// PickupTruck, Jocks, Mascot, Police, Helicopter, ArmySoldiers, Tank, Final. In a crowd
        /// wave, the listed enemy types are brought back from Disabled, and any other type that is
        /// not Active is Disabled. Active enemies of other types are left alone so they can finish.
        /// In a boss wave, everything except the boss that is not Active is Disabled.
        /// </summary>
        private void UpdateScoreAttack()
        {
            int i;

            // Counting down if needed
            if (trialMessageTimer > 0.0f)
            {
                // Counts down by Program.ElapsedTime and stops once the value is zero or below, so
                // it can end slightly below zero.
                trialMessageTimer -= Program.ElapsedTime;
            }

            switch (Program.CurrentGameObject.CurrentScoreAttackGameState)
            {
                // Farmers
                case GameObject.ScoreAttackGameState.Farmers:
                    // Enabling farmers
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Enabling farmers (and birds, cows, chickens etc.)                    
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Farmer1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Farmer2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cow1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cow2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.RedBird ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.BlueBird ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Chicken1)
                        {
                            // Only Disabled enemies of these types are switched to Active. Dead or
                            // other non-active ones are left as they are.
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Active;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }                            
                        }
                    }

                    // Checking to see if they were all abducted or shooted
                    int totalNumPeople = Convert.ToInt32((currentUFO.AbductionCounter / 2) + (currentUFO.KilledCounter));
                    // The test is strictly greater than 20, so a wave needs a score of 21 or more
                    // to end.
                    if (totalNumPeople > 20)
                    {
                        // The counters are not reset when the boss wave starts. They keep running
                        // during the boss wave and are only zeroed once the boss is beaten.
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.PickupTruck;

                        // Enabling the pickup truck
                        for (int j = 0; j < currentEnemies.Count(); j++)
                        {
                            // Only trucks that are Disabled are activated. A truck that is already
                            // Dead stays Dead.
                            if (currentEnemies[j].CurrentEnemyType == Enemy.EnemyType.PickupTruck &&
                                currentEnemies[j].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[j].CurrentStatus = Enemy.Status.Active;
                            }
                        }
                    }
                    break;

                // Pickup truck
                case GameObject.ScoreAttackGameState.PickupTruck:
                    bool pickupTruckAlive = false;

                    // Disabling the other enemies
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Everything except the truck that is not Active is Disabled. Enemies that
                        // are still Active keep going until they leave that status on their own.
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.PickupTruck &&
                            currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                        {
                            currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                        }
                    }                    

                    // Checking to see if they were all whooped
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // The boss counts as beaten as soon as no PickupTruck is Active. Any other
                        // status, not only Dead, is enough.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.PickupTruck &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            pickupTruckAlive = true;
                            break;
                        }
                    }
                    if (!pickupTruckAlive)
                    {
                        // Only the full version goes on to the Jocks wave.
                        if (!Program.IsTrial)
                        {
                            // Moving on to jocks
                            Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Jocks;
                        }
                        else
                        {
                            // Displaying the trial timer            
                            trialMessageTimer = 5.0f;
                            Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Farmers;
                        }

                        // The counters are zeroed so the next crowd wave needs a fresh 21 points.
                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                    }
                    break;

                // Jocks
                case GameObject.ScoreAttackGameState.Jocks:
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Jock1 ||
                             currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Jock2 ||
                             currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader1 ||
                             currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader2 ||
                             currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Bat1)
                        {
                            // In this crowd wave, Disabled enemies of the listed types are set to
                            // Dead rather than Active. The other crowd waves from Jocks onward do
                            // the same. Only the Farmers wave uses Active.
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }

                    // Checking to see if they were all abducted or shooted
                    totalNumPeople = Convert.ToInt32((currentUFO.AbductionCounter / 2) + (currentUFO.KilledCounter));
                    if (totalNumPeople > 20)
                    {
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Mascot;

                        // Enabling the Mascot
                        for (int j = 0; j < currentEnemies.Count(); j++)
                        {
                            // Every Mascot1 is activated and moved, whatever its current status.
                            // The truck, helicopter and tank checks first require Disabled.
                            if (currentEnemies[j].CurrentEnemyType == Enemy.EnemyType.Mascot1)
                            {
                                // Making sure his direction is away from jill
                                currentEnemies[j].CurrentStatus = Enemy.Status.Active;
                                // The boss is placed on the side of the level away from the player
                                // and keeps its Y. For example, a UFO at X 4000 puts the mascot at
                                // 1200, and a UFO at X 2000 puts it at 4400.
                                if (currentUFO.Position.X > 3200)
                                {
                                    currentEnemies[j].Position = new Vector2(1200, currentEnemies[j].Position.Y);
                                }
                                else
                                {
                                    currentEnemies[j].Position = new Vector2(4400, currentEnemies[j].Position.Y);
                                }                                
                            }
                        }

                    }
                    break;

                // Mascot
                case GameObject.ScoreAttackGameState.Mascot:
                    bool mascotAlive = false;

                    // Disabling the other enemies
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Same boss-wave rule as the truck: all non-boss enemies that are not
                        // Active are Disabled.
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.Mascot1 &&
                            currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                        {
                            currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                        }
                    }                    

                    // Checking to see if they were all whooped
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Mascot1 &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            mascotAlive = true;
                            break;
                        }
                    }
                    // Once no Mascot1 is Active, the run moves on and the counters are zeroed for
                    // the Police wave.
                    if (!mascotAlive)
                    {
                        // Moving on to police men
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Police;

                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                    }
                    break;

                // Policemen
                case GameObject.ScoreAttackGameState.Police:
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // The police wave's crowd also includes townspeople and both bird types.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Policeman1 ||
                           currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Policeman2 ||
                           currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownLady1 ||
                           currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownLady2 ||
                           currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownMan1 ||
                           currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownMan2 ||
                           currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.BlueBird ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.RedBird )
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }

                    // Checking to see if they were all abducted or shooted
                    totalNumPeople = Convert.ToInt32((currentUFO.AbductionCounter / 2) + (currentUFO.KilledCounter));
                    if (totalNumPeople > 20)
                    {
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Helicopter;

                        // Enabling the Police Helicopter
                        for (int j = 0; j < currentEnemies.Count(); j++)
                        {
                            // As with the truck, only a Disabled helicopter is activated. It is
                            // then moved to the far side from the player using the same 3200
                            // split.
                            if (currentEnemies[j].CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter &&
                                currentEnemies[j].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[j].CurrentStatus = Enemy.Status.Active;

                                // Making sure his direction is away from jill
                                if (currentUFO.Position.X > 3200)
                                {
                                    currentEnemies[j].Position = new Vector2(1200, currentEnemies[j].Position.Y);
                                }
                                else
                                {
                                    currentEnemies[j].Position = new Vector2(4400, currentEnemies[j].Position.Y);
                                }                                
                            }
                        }                        
                    }
                    break;

                // Police Helicopter
                case GameObject.ScoreAttackGameState.Helicopter:
                    bool helicopterAlive = false;

                    // Disabling the other enemies
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.PoliceHelicopter &&
                            currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                        {
                            currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                        }
                    }                    

                    // Checking to see if they were all whooped
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // The helicopter is beaten once no PoliceHelicopter is Active.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            helicopterAlive = true;
                            break;
                        }
                    }
                    if (!helicopterAlive)
                    {
                        // Moving on to army soldiers
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.ArmySoldiers;

                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                    }
                    break;

                // Army soldiers
                case GameObject.ScoreAttackGameState.ArmySoldiers:
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        // This wave's crowd includes both alien types alongside the soldiers.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Alien1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Alien2)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }

                    // Checking to see if they were all abducted or shooted
                    totalNumPeople = Convert.ToInt32((currentUFO.AbductionCounter / 2) + (currentUFO.KilledCounter));
                    if (totalNumPeople > 20)
                    {
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Tank;

                        // Enabling the tank
                        for (int j = 0; j < currentEnemies.Count(); j++)
                        {
                            // Only a Disabled Tank1 is activated. It is then placed on the
                            // opposite side from the player.
                            if (currentEnemies[j].CurrentEnemyType == Enemy.EnemyType.Tank1 &&
                                currentEnemies[j].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[j].CurrentStatus = Enemy.Status.Active;
                                // Making sure his direction is away from jill
                                if (currentUFO.Position.X > 3200)
                                {
                                    currentEnemies[j].Position = new Vector2(1200, currentEnemies[j].Position.Y);
                                }
                                else
                                {
                                    currentEnemies[j].Position = new Vector2(4400, currentEnemies[j].Position.Y);
                                }                                
                            }
                        }
                    }
                    break;

                // Tank
                case GameObject.ScoreAttackGameState.Tank:
                    bool tankAlive = false;

                    // Disabling the other enemies
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.Tank1 &&
                            currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                        {
                            currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                        }
                    }                    

                    // Checking to see if they were all whooped
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Tank1 &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            tankAlive = true;
                            break;
                        }
                    }
                    // Beating the tank completes the run. It marks the ScoreAttackComplete
                    // awardment and zeroes the counters before the Final wave begins.
                    if (!tankAlive)
                    {
                        // Moving on to final
                        Program.CurrentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Final;

                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;

                        // Saying that the score attack is complete
                        this.currentAwardments.ScoreAttackComplete = true;
                    }
                    break;

                // Final
                case GameObject.ScoreAttackGameState.Final:
                    for (i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Policeman2)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }

                    // Checking to see if they were all abducted or shooted
                    totalNumPeople = Convert.ToInt32((currentUFO.AbductionCounter / 2) + (currentUFO.KilledCounter));                    
                    break;
            }
        }

        /// <summary>
        /// Callback passed to StorageDevice.BeginShowSelector. It sets storageDeviceSelected only
        /// when a device comes back. If the result is null, the flag stays false and the title
        /// screen waits for another A or Start press.
        /// </summary>
        private void FindStorageDevice(IAsyncResult result)
        {
            storageDevice = StorageDevice.EndShowSelector(result);
            if (storageDevice != null)
            {
                storageDeviceSelected = true;
            }
        }

        /// <summary>
        /// Runs once per frame on the help screen, with the same animated menu background. A steps
        /// through the help pages, and B or Back leaves the screen, going to the main menu or back
        /// to the game depending on inGame.
        /// </summary>
        private void UpdateHelp(GameTime gameTime)
        {
            // Updating the stuff in the menu
            UpdateMenuBackground(gameTime);

            // If anyone on any controler presses A
            if (AllAButtonPressed())
            {
                Program.SoundBank.PlayCue("ItemSelected");
                // The pages cycle from 1 to 3. Pressing A on page 3 gives 4, which wraps to 1.
                Program.CurrentGameObject.HelpPage++;
                if (Program.CurrentGameObject.HelpPage > 3)
                {
                    Program.CurrentGameObject.HelpPage = 1;
                }
            }

            // If anyone on any controler presses B
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                Program.SoundBank.PlayCue("Descending");
                // Selected item
                if (!inGame)
                {
                    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
            }
        }

    }
}
