namespace Abduction
{
    using System;
    using System.IO.IsolatedStorage;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Storage;

    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private bool AllDownButtonPressed()
        {
            if (this.player1GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer1GamePadState.DPad.Down != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player2GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer2GamePadState.DPad.Down != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player3GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer3GamePadState.DPad.Down != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player4GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer4GamePadState.DPad.Down != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player1GamePadState.ThumbSticks.Left.Y < 0 && this.previousPlayer1GamePadState.ThumbSticks.Left.Y >= 0)
            {
                return true;
            }

            if (this.player2GamePadState.ThumbSticks.Left.Y < 0 && this.previousPlayer2GamePadState.ThumbSticks.Left.Y >= 0)
            {
                return true;
            }

            if (this.player3GamePadState.ThumbSticks.Left.Y < 0 && this.previousPlayer3GamePadState.ThumbSticks.Left.Y >= 0)
            {
                return true;
            }

            if (this.player4GamePadState.ThumbSticks.Left.Y < 0 && this.previousPlayer4GamePadState.ThumbSticks.Left.Y >= 0)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Down) && this.previousKeyboardState.IsKeyUp(Keys.Down))
            {
                return true;
            }

            return false;
        }

        private bool AllDownButtonPressed(bool allowScrolling)
        {
            if (this.player1GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player2GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player3GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player4GamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player1GamePadState.ThumbSticks.Left.Y < -0.1)
            {
                return true;
            }

            if (this.player2GamePadState.ThumbSticks.Left.Y < 0)
            {
                return true;
            }

            if (this.player3GamePadState.ThumbSticks.Left.Y < 0)
            {
                return true;
            }

            if (this.player4GamePadState.ThumbSticks.Left.Y < 0)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Down) && this.previousKeyboardState.IsKeyUp(Keys.Down))
            {
                return true;
            }

            return false;
        }

        private bool AllRightButtonPressed()
        {
            return this.AllRightButtonPressed(false);
        }

        private bool AllRightButtonPressed(bool isOptions)
        {
            if (this.player1GamePadState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer1GamePadState.DPad.Right != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player2GamePadState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer2GamePadState.DPad.Right != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player3GamePadState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer3GamePadState.DPad.Right != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player4GamePadState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer4GamePadState.DPad.Right != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (!isOptions)
            {
                if (this.player1GamePadState.ThumbSticks.Left.X > 0 && this.previousPlayer1GamePadState.ThumbSticks.Left.X <= 0)
                {
                    return true;
                }

                if (this.player2GamePadState.ThumbSticks.Left.X > 0 && this.previousPlayer2GamePadState.ThumbSticks.Left.X <= 0)
                {
                    return true;
                }

                if (this.player3GamePadState.ThumbSticks.Left.X > 0 && this.previousPlayer3GamePadState.ThumbSticks.Left.X <= 0)
                {
                    return true;
                }

                if (this.player4GamePadState.ThumbSticks.Left.X > 0 && this.previousPlayer4GamePadState.ThumbSticks.Left.X <= 0)
                {
                    return true;
                }
            }
            else
            {
                if (this.player1GamePadState.ThumbSticks.Left.X > 0.25 && this.previousPlayer1GamePadState.ThumbSticks.Left.X <= 0.25)
                {
                    return true;
                }

                if (this.player2GamePadState.ThumbSticks.Left.X > 0.25 && this.previousPlayer2GamePadState.ThumbSticks.Left.X <= 0.25)
                {
                    return true;
                }

                if (this.player3GamePadState.ThumbSticks.Left.X > 0.25 && this.previousPlayer3GamePadState.ThumbSticks.Left.X <= 0.25)
                {
                    return true;
                }

                if (this.player4GamePadState.ThumbSticks.Left.X > 0.25 && this.previousPlayer4GamePadState.ThumbSticks.Left.X <= 0.25)
                {
                    return true;
                }
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Right) && this.previousKeyboardState.IsKeyUp(Keys.Right))
            {
                return true;
            }

            return false;
        }

        private bool AllLeftButtonPressed()
        {
            return this.AllLeftButtonPressed(false);
        }

        private bool AllLeftButtonPressed(bool isOptions)
        {
            if (this.player1GamePadState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer1GamePadState.DPad.Left != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player2GamePadState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer2GamePadState.DPad.Left != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player3GamePadState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer3GamePadState.DPad.Left != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.player4GamePadState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.previousPlayer4GamePadState.DPad.Left != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (!isOptions)
            {
                if (this.player1GamePadState.ThumbSticks.Left.X < 0 && this.previousPlayer1GamePadState.ThumbSticks.Left.X >= 0)
                {
                    return true;
                }

                if (this.player2GamePadState.ThumbSticks.Left.X < 0 && this.previousPlayer2GamePadState.ThumbSticks.Left.X >= 0)
                {
                    return true;
                }

                if (this.player3GamePadState.ThumbSticks.Left.X < 0 && this.previousPlayer3GamePadState.ThumbSticks.Left.X >= 0)
                {
                    return true;
                }

                if (this.player4GamePadState.ThumbSticks.Left.X < 0 && this.previousPlayer4GamePadState.ThumbSticks.Left.X >= 0)
                {
                    return true;
                }
            }
            else
            {
                if (this.player1GamePadState.ThumbSticks.Left.X < -0.25 && this.previousPlayer1GamePadState.ThumbSticks.Left.X >= -0.25)
                {
                    return true;
                }

                if (this.player2GamePadState.ThumbSticks.Left.X < -0.25 && this.previousPlayer2GamePadState.ThumbSticks.Left.X >= -0.25)
                {
                    return true;
                }

                if (this.player3GamePadState.ThumbSticks.Left.X < -0.25 && this.previousPlayer3GamePadState.ThumbSticks.Left.X >= -0.25)
                {
                    return true;
                }

                if (this.player4GamePadState.ThumbSticks.Left.X < -0.25 && this.previousPlayer4GamePadState.ThumbSticks.Left.X >= -0.25)
                {
                    return true;
                }
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Left) && this.previousKeyboardState.IsKeyUp(Keys.Left))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserUpPressed()
        {
            if (this.currentUserCurrentGamePadState.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.DPad.Up != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.currentUserCurrentGamePadState.ThumbSticks.Left.Y > 0 && this.currentUserPreviousGamePadState.ThumbSticks.Left.Y <= 0)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Up) && this.previousKeyboardState.IsKeyUp(Keys.Up))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserDownPressed()
        {
            if (this.currentUserCurrentGamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.DPad.Down != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.currentUserCurrentGamePadState.ThumbSticks.Left.Y < 0 && this.currentUserPreviousGamePadState.ThumbSticks.Left.Y >= 0)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Down) && this.previousKeyboardState.IsKeyUp(Keys.Down))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserAPress()
        {
            if (this.currentUserCurrentGamePadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.Buttons.A != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.A) && this.previousKeyboardState.IsKeyUp(Keys.A))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserXPress()
        {
            if (this.currentUserCurrentGamePadState.Buttons.X == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.Buttons.X != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.X) && this.previousKeyboardState.IsKeyUp(Keys.X))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserLeftPressed()
        {
            if (this.currentUFO.LeftPressed(this.currentUFO.CurrentGamePadState) && this.currentUFO.LeftPressed(this.currentUFO.PreviousGamePadState) == false)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Left) && this.previousKeyboardState.IsKeyUp(Keys.Left))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserRightPressed()
        {
            if (this.currentUFO.RightPressed(this.currentUFO.CurrentGamePadState) && this.currentUFO.RightPressed(this.currentUFO.PreviousGamePadState) == false)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Right) && this.previousKeyboardState.IsKeyUp(Keys.Right))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserBPress()
        {
            if (this.currentUserCurrentGamePadState.Buttons.B == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.Buttons.B != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.B) && this.previousKeyboardState.IsKeyUp(Keys.B))
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserStartPress()
        {
            if (this.currentUserCurrentGamePadState.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.Buttons.Start != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            return false;
        }

        private bool CurrentUserBackPress()
        {
            if (this.currentUserCurrentGamePadState.Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed && this.currentUserPreviousGamePadState.Buttons.Back != Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                return true;
            }

            if (this.currentKeyboardState.IsKeyDown(Keys.Escape) && this.previousKeyboardState.IsKeyUp(Keys.Escape))
            {
                return true;
            }

            return false;
        }

        private void ControllerDisconnected()
        {
            if (this.currentUFO.CurrentPlayerIndex != null && this.currentUFO.CurrentGamePadState.IsConnected == false)
            {
                Program.CurrentGameObject.Paused = true;
                this.currentUFO.RumbleObject.StopRumble(this.currentUFO.CurrentPlayerIndex.Value);
            }
        }

        private bool IsControllerDisconnected()
        {
            if (this.currentUFO.CurrentGamePadState.IsConnected == false)
            {
                return true;
            }
            else
                return false;
        }

        private void LoadOptionPresets()
        {
            try
            {
#if __ANDROID__
                Console.WriteLine("LoadOptionPresets(): Start");
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                if (isoStore.FileExists("Options.sav"))
                {
                    Console.WriteLine("Options.sav exists. Loading file.");
                    IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("Options.sav", System.IO.FileMode.Open, isoStore);
                    using (isoStream)
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(isoStream))
                        {
                            while (reader.Peek() > -1)
                            {
                                Console.WriteLine("LoadOptionPresets(): Options.sav opened. Reading lines.");
                                string soundEffectVolumeLevel = reader.ReadLine();
                                string musicVolumeLevel = reader.ReadLine();
                                string enableRumble = reader.ReadLine();
                                string enableTractorBeamSound = reader.ReadLine();
                                string enableEarthlingVoices = reader.ReadLine();

                                Console.WriteLine("LoadOptionPresets(): All rows loaded.");

                                Program.CurrentMusic.CurrentSoundEffectVolumeLevel = (Music.VolumeLevel)Convert.ToInt32(soundEffectVolumeLevel);
                                Program.CurrentMusic.CurrentMusicVolumeLevel = (Music.VolumeLevel)Convert.ToInt32(musicVolumeLevel);
                                Program.CurrentGameObject.EnableRumble = Convert.ToBoolean(Convert.ToInt32(enableRumble));
                                this.currentUFO.EnableTractorBeamSound = Convert.ToBoolean(Convert.ToInt32(enableTractorBeamSound));
                                Program.CurrentGameObject.EnableEarthlingVoices = Convert.ToBoolean(Convert.ToInt32(enableEarthlingVoices));

                                Console.WriteLine("LoadOptionPresets(): All variables set.");
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Options.sav not found.");
                }
#endif
            }
            catch (Exception ex)
            {
                Program.fileSaveMessage = "Unable to load options from storage device.";
                Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                Console.WriteLine("LoadOptionPresets(): " + ex.ToString());

                if (Program.CurrentGameObject.HighLevelNumber < 1)
                {
                    Program.CurrentGameObject.HighLevelNumber = 1;
                }
            }
        }

        private static StorageContainer OpenContainer(StorageDevice storageDevice, string saveGameName)
        {
            IAsyncResult result = storageDevice.BeginOpenContainer(saveGameName, null, null);

            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = storageDevice.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();
            return container;
        }

        private void LoadAwardments()
        {
            try
            {
#if __ANDROID__
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                if (isoStore.FileExists("Awardments.sav"))
                {
                    Console.WriteLine("Awardments.sav exists. Loading file.");
                    IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("Awardments.sav", System.IO.FileMode.Open, isoStore);
                    using (isoStream)
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(isoStream))
                        {
                            while (reader.Peek() > -1)
                            {
                                Console.WriteLine("Awardments.sav opened. Reading lines.");
                                foreach (Awardment awardment in this.currentAwardments)
                                {
                                    awardment.Complete = Convert.ToBoolean(Convert.ToInt32(reader.ReadLine()));
                                }
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Awardments.sav not found.");

                    foreach (Awardment awardment in this.currentAwardments)
                    {
                        awardment.Complete = false;
                    }
                }
#endif
            }
            catch (Exception)
            {
                Program.fileSaveMessage = "Unable to load Awardments from storage device.";
                Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;

                if (Program.CurrentGameObject.HighLevelNumber < 1)
                {
                    Program.CurrentGameObject.HighLevelNumber = 1;
                }
            }
        }

        private void LoadHighLevel()
        {
            try
            {
#if __ANDROID__
                Console.WriteLine("LoadHighLevel(): Starting load high level.");
                this.loadingPercentText = "61%";
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
                this.loadingPercentText = "62%";

                if (isoStore.FileExists("HighLevel.sav"))
                {
                    Console.WriteLine("HighLevel.sav exists. Loading file.");
                    IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("HighLevel.sav", System.IO.FileMode.Open, isoStore);
                    using (isoStream)
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(isoStream))
                        {
                            while (reader.Peek() > -1)
                            {
                                Console.WriteLine("HighLevel.sav opened. Reading lines.");
                                string highLevel = reader.ReadLine();
                                Program.CurrentGameObject.HighLevelNumber = Convert.ToInt32(highLevel);
                                Console.WriteLine("Saved high level: " + highLevel);
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("HighLevel.sav not found.");
                    Program.CurrentGameObject.HighLevelNumber = 1;
                }

                this.loadingPercentText = "63%";
#endif
            }
            catch (Exception ex)
            {
                Program.fileSaveMessage = "Unable to load high level from storage device.";
                Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                Console.WriteLine(ex);

                if (Program.CurrentGameObject.HighLevelNumber < 1)
                {
                    Program.CurrentGameObject.HighLevelNumber = 1;
                }
            }
        }

        private void SaveHighLevel()
        {
            if (Program.CurrentGameObject.CurrentLevelNumber > Program.CurrentGameObject.HighLevelNumber)
            {
                Program.CurrentGameObject.HighLevelNumber = Program.CurrentGameObject.CurrentLevelNumber;
                this.SaveHighLevelToFile();
            }
        }

        private void SaveHighLevelToFile()
        {
            try
            {
#if __ANDROID__
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
                IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("HighLevel.sav", System.IO.FileMode.Create, isoStore);
                using (isoStream)
                {
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(isoStream))
                    {
                        string saveTextString = string.Empty;
                        saveTextString = Program.CurrentGameObject.HighLevelNumber + Environment.NewLine;

                        writer.Write(saveTextString);
                        writer.Close();
                    }

                    Console.WriteLine("HighLevel.sav saved!");

                    isoStream.Close();
                }
#endif
            }
            catch (Exception ex)
            {
                Program.fileSaveMessage = "Unable to save high level.";
                Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                Console.WriteLine(ex);
            }
        }

        private void SaveOptions()
        {
            try
            {
#if __ANDROID__
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
                IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("Options.sav", System.IO.FileMode.Create, isoStore);

                using (isoStream)
                {
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(isoStream))
                    {
                        string saveTextString = string.Empty;
                        saveTextString += Convert.ToInt32(Program.CurrentMusic.CurrentSoundEffectVolumeLevel) + Environment.NewLine;
                        saveTextString += Convert.ToInt32(Program.CurrentMusic.CurrentMusicVolumeLevel) + Environment.NewLine;
                        saveTextString += Convert.ToInt32(Program.CurrentGameObject.EnableRumble) + Environment.NewLine;
                        saveTextString += Convert.ToInt32(this.currentUFO.EnableTractorBeamSound) + Environment.NewLine;
                        saveTextString += Convert.ToInt32(Program.CurrentGameObject.EnableEarthlingVoices) + Environment.NewLine;

                        writer.Write(saveTextString);
                        writer.Close();
                    }

                    Console.WriteLine("Options.sav saved!");

                    isoStream.Close();
                }
#endif
            }
            catch (Exception ex)
            {
                Program.fileSaveMessage = "Unable to save options.";
                Console.WriteLine(ex.ToString());
                Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
            }
        }
    }
}
