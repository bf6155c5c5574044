/*
 * Lets the player pick three letters for a high score entry and then saves that score. Each frame
 * Update takes the current and previous gamepad states: left and right move the highlighted slot,
 * up and down step that slot's letter with auto-repeat while held, and a fresh A press joins the
 * letters into Initials, stores the score, moves the game to its next state and resets the slots.
 * Letters are held as numbers 1 to 26 and turned into text through numberToLetter, and Draw
 * highlights the selected slot in yellow. Saving rewrites the whole high score file in isolated
 * storage from both local score lists.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace Abduction
{
    public class AddInitials
    {
        /// <summary>
        /// Used in two ways: as the number of seconds up or down must be held before the letter
        /// steps again, and as the thumbstick deflection past which the stick counts as pressed.
        /// </summary>
        private const float HELD_TIME = 0.15f;
        private const int Y_POSITION = 275;

        /// <summary>
        /// Empty until the first confirm; after that it holds the three letters last confirmed,
        /// such as "ABC".
        /// </summary>
        public String Initials;

        /// <summary>
        /// Members start at 1, so a field never assigned holds 0, which matches none of them and is
        /// handled like GameOver in Update.
        /// </summary>
        public enum AddFrom { GameOver = 1, TrialOver, ThanksForPlaying };

        public   AddFrom    AddFromLocation;
        /// <summary>
        /// Each slot holds a key of numberToLetter, kept within 1 to 26 by the wraparound in
        /// Update.
        /// </summary>
        private  int        initial1;
        private  int        initial2;
        private  int        initial3;
        /// <summary>
        /// Which slot up and down change, from 1 to 3.
        /// </summary>
        private  int        selectedInitial;

        private Dictionary<int,string> numberToLetter;

        private Texture2D initialsBackground;
        private SpriteFont initialsFont;
        private Vector2 initial1Position;
        private Vector2 initial2Position;
        private Vector2 initial3Position;
        /// <summary>
        /// Seconds the up or down input has been held; UpHeld and DownHeld add to them, and
        /// UpPressed and DownPressed zero them when they fire a repeat.
        /// </summary>
        private float HeldTimerUp;
        private float HeldTimerDown;

        public AddInitials(ContentManager content)
        {
            initialsBackground = content.Load<Texture2D>("UI\\InitialsBackground");
            initialsFont = content.Load<SpriteFont>("Fonts\\Initials");

            initial1Position = new Vector2(400, Y_POSITION);
            initial2Position = new Vector2(600, Y_POSITION);
            initial3Position = new Vector2(800, Y_POSITION);

            HeldTimerDown = 0.0f;
            HeldTimerUp = 0.0f;
            Initials = String.Empty;

            numberToLetter = new Dictionary<int, string>();
            numberToLetter.Add(1, "A");
            numberToLetter.Add(2, "B");
            numberToLetter.Add(3, "C");
            numberToLetter.Add(4, "D");
            numberToLetter.Add(5, "E");
            numberToLetter.Add(6, "F");
            numberToLetter.Add(7, "G");
            numberToLetter.Add(8, "H");
            numberToLetter.Add(9, "I");
            numberToLetter.Add(10, "J");
            numberToLetter.Add(11, "K");
            numberToLetter.Add(12, "L");
            numberToLetter.Add(13, "M");
            numberToLetter.Add(14, "N");
            numberToLetter.Add(15, "O");
            numberToLetter.Add(16, "P");
            numberToLetter.Add(17, "Q");
            numberToLetter.Add(18, "R");
            numberToLetter.Add(19, "S");
            numberToLetter.Add(20, "T");
            numberToLetter.Add(21, "U");
            numberToLetter.Add(22, "V");
            numberToLetter.Add(23, "W");
            numberToLetter.Add(24, "X");
            numberToLetter.Add(25, "Y");
            numberToLetter.Add(26, "Z");

            Reset();
        }

        /// <summary>
        /// Puts back A, B, C with the first slot selected; the constructor calls it, and so does
        /// Update after each confirmed entry, so the next entry starts fresh.
        /// </summary>
        public void Reset()
        {
            initial1        = 1;
            initial2        = 2;
            initial3        = 3;
            selectedInitial = 1;
        }

        /// <summary>
        /// The background is drawn first at the origin so the letters land on top of it; the
        /// selected slot is drawn yellow and the other two white.
        /// </summary>
        public void Draw(SpriteBatch  spriteBatch)
        {
            spriteBatch.Draw(initialsBackground, Vector2.Zero, Color.White);

            if(selectedInitial == 1)
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial1), initial1Position, Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial1), initial1Position, Color.White);
            }

            if (selectedInitial == 2)
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial2), initial2Position, Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial2), initial2Position, Color.White);
            }

            if (selectedInitial == 3)
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial3), initial3Position, Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial3), initial3Position, Color.White);
            }
        }

        public void Update(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState, UFO currentUFO)
        {
            // Hold timers are advanced before the press checks, so UpPressed and DownPressed see
            // this frame's held time.
            UpHeld(currentUserCurrentGamePadState, currentUserPreviousGamePadState);
            DownHeld(currentUserCurrentGamePadState, currentUserPreviousGamePadState);

            if (RightPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState))
            {
                selectedInitial += 1;
                Program.SoundBank.PlayCue("MenuClick");

                // Selection wraps: right from slot 3 goes to slot 1, and left from slot 1 goes to
                // slot 3.
                if (selectedInitial > 3)
                {
                    selectedInitial = 1;
                }
            }

            if (LeftPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState))
            {
                selectedInitial -= 1;
                Program.SoundBank.PlayCue("MenuClick");

                if (selectedInitial < 1)
                {
                    selectedInitial = 3;
                }
            }

            // Down moves forward through the alphabet: a slot on Z (26) goes to 27 and wraps to A
            // (1).
            if (DownPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState))
            {
                Program.SoundBank.PlayCue("MenuClick");

                switch (selectedInitial)
                {
                    case 1:
                        initial1 += 1;

                        if (initial1 > 26)
                        {
                            initial1 = 1;
                        }

                        break;

                    case 2:
                        initial2 += 1;

                        if (initial2 > 26)
                        {
                            initial2 = 1;
                        }

                        break;

                    case 3:
                        initial3 += 1;

                        if (initial3 > 26)
                        {
                            initial3 = 1;
                        }

                        break;
                }
            }

            // Up moves backward: a slot on A (1) drops to 0 and wraps to Z (26).
            if (UpPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState))
            {
                Program.SoundBank.PlayCue("MenuClick");

                switch (selectedInitial)
                {
                    case 1:
                        initial1 -= 1;

                        if (initial1 <= 0)
                        {
                            initial1 = 26;
                        }

                        break;

                    case 2:
                        initial2 -= 1;

                        if (initial2 <= 0)
                        {
                            initial2 = 26;
                        }

                        break;

                    case 3:
                        initial3 -= 1;

                        if (initial3 <= 0)
                        {
                            initial3 = 26;
                        }

                        break;
                }
            }

            if (currentUserCurrentGamePadState.Buttons.A == ButtonState.Pressed)
            {
                // Requiring A to have been released last frame makes one press save once, instead
                // of saving every frame the button stays down.
                if (currentUserPreviousGamePadState.Buttons.A == ButtonState.Released)
                {
                    Program.SoundBank.PlayCue("ItemSelected");
                    Initials = GetLetter(initial1) + GetLetter(initial2) + GetLetter(initial3);
                    // The score is saved before the state change and Reset, while the letters just
                    // joined into Initials are still current.
                    SaveHighScoreNow(currentUFO);

                    if (AddFromLocation == AddFrom.ThanksForPlaying)
                    {
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                    }
                    else if (AddFromLocation == AddFrom.TrialOver)
                    {
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;
                    }
                    else
                    {
                        // GameOver and an unset location both end up here and return to
                        // NormalGame.
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                    }

                    Reset();
                }
            }
        }

        /// <summary>
        /// Left and right fire only on the frame the input becomes active: a D-pad edge, or the
        /// stick X crossing below -0.15. For example, -0.1 then -0.3 fires once, and staying at
        /// -0.3 fires no more. These directions have no hold repeat.
        /// </summary>
        private Boolean LeftPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (currentUserCurrentGamePadState.DPad.Left == ButtonState.Pressed)
            {
                if (currentUserPreviousGamePadState.DPad.Left != ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (currentUserCurrentGamePadState.ThumbSticks.Left.X < -HELD_TIME)
            {
                if (currentUserPreviousGamePadState.ThumbSticks.Left.X >= -HELD_TIME)
                {
                    return true;
                }
            }

            return false;
        }

        private Boolean RightPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (currentUserCurrentGamePadState.DPad.Right == ButtonState.Pressed)
            {
                if (currentUserPreviousGamePadState.DPad.Right != ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (currentUserCurrentGamePadState.ThumbSticks.Left.X > HELD_TIME)
            {
                if (currentUserPreviousGamePadState.ThumbSticks.Left.X <= HELD_TIME)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fires on a fresh press, meaning a D-pad edge or the stick Y crossing above 0.15, or when
        /// the hold timer has passed HELD_TIME. In the second case it zeroes the timer so the next
        /// repeat needs another full interval. If each frame adds about 0.0167 seconds, the timer
        /// passes 0.15 on the tenth held frame, so a held button repeats about every tenth frame.
        /// </summary>
        private Boolean UpPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (HeldTimerUp > HELD_TIME)
            {
                HeldTimerUp = 0.0f;

                return true;
            }
            if (currentUserCurrentGamePadState.DPad.Up == ButtonState.Pressed)
            {
                if (currentUserPreviousGamePadState.DPad.Up != ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (currentUserCurrentGamePadState.ThumbSticks.Left.Y > HELD_TIME)
            {
                if (currentUserPreviousGamePadState.ThumbSticks.Left.Y <= HELD_TIME)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same as UpPressed for the down direction, with the stick threshold at -0.15.
        /// </summary>
        private Boolean DownPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (HeldTimerDown > HELD_TIME)
            {
                HeldTimerDown = 0.0f;

                return true;
            }
            if (currentUserCurrentGamePadState.DPad.Down == ButtonState.Pressed)
            {
                if (currentUserPreviousGamePadState.DPad.Down != ButtonState.Pressed)
                {
                    return true;
                }
            }

            if (currentUserCurrentGamePadState.ThumbSticks.Left.Y < -HELD_TIME)
            {
                if (currentUserPreviousGamePadState.ThumbSticks.Left.Y >= -HELD_TIME)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any frame with neither the D-pad up nor the stick past 0.15 upward zeroes the timer, so
        /// a new hold always waits a full interval before repeating.
        /// </summary>
        private void UpHeld(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (currentUserCurrentGamePadState.DPad.Up == ButtonState.Pressed)
            {
                HeldTimerUp += Program.ElapsedTime;
            }
            else if (currentUserCurrentGamePadState.ThumbSticks.Left.Y > HELD_TIME)
            {
                HeldTimerUp += Program.ElapsedTime;
            }
            else
            {
                HeldTimerUp = 0.0f;
            }
        }

        /// <summary>
        /// Mirror of UpHeld for down, counting the stick only below -0.15.
        /// </summary>
        private void DownHeld(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (currentUserCurrentGamePadState.DPad.Down == ButtonState.Pressed)
            {
                HeldTimerDown += Program.ElapsedTime;
            }
            else if (currentUserCurrentGamePadState.ThumbSticks.Left.Y < -HELD_TIME)
            {
                HeldTimerDown += Program.ElapsedTime;
            }
            else
            {
                HeldTimerDown = 0.0f;
            }
        }

        private string GetLetter(int letter)
        {
            // The dictionary indexer throws if the number is outside 1 to 26; the wraparound in
            // Update keeps the slots inside that range.
            return numberToLetter[letter];
        }      

        /// <summary>
        /// Only scores above zero are saved. The new entry goes into the local list for the current
        /// mode, and that list is re-sorted. Then every entry of both lists is encoded one per
        /// line, so the written text is the full local table and not just the new score. Any
        /// exception is printed and swallowed, and the game carries on.
        /// </summary>
        private void SaveHighScoreNow(UFO currentUFO)
        {
            Console.WriteLine("SaveHighScoreNow()");

            if (currentUFO.Points > 0)
            {
                try
                {
                    HighScoreInstance highScoreInstance;

                    highScoreInstance = new HighScoreInstance();
                    highScoreInstance.Score = currentUFO.Points;
                    highScoreInstance.PlayerName = Program.CurrentAddInitials.Initials;
                    highScoreInstance.ScoreAttack = Program.CurrentGameObject.ScoreAttack;
                    highScoreInstance.ScoreDate = DateTime.Now;
                    highScoreInstance.IsLocal = true;

                    if (Program.CurrentGameObject.ScoreAttack == true)
                    {
                        Program.CurrentHighScoreObject.LocalScoreAttackScores.AddNewScore(highScoreInstance);
                        Program.CurrentHighScoreObject.LocalScoreAttackScores.SortHighScores();
                    }
                    else
                    {
                        Program.CurrentHighScoreObject.LocalStoryModeScores.AddNewScore(highScoreInstance);
                        Program.CurrentHighScoreObject.LocalStoryModeScores.SortHighScores();
                    }

                    string saveHighScoreString = String.Empty;
                    
                    foreach (HighScoreInstance scoreAttackScore in Program.CurrentHighScoreObject.LocalScoreAttackScores)
                    {
                        saveHighScoreString += scoreAttackScore.Encode() + Environment.NewLine; 
                    }

                    foreach (HighScoreInstance storyModeScore in Program.CurrentHighScoreObject.LocalStoryModeScores)
                    {
                        saveHighScoreString += storyModeScore.Encode() + Environment.NewLine; 
                    }

                    SaveHighScore(saveHighScoreString);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing HighScores.sav, so each save overwrites the file
        /// with the given string; the store is scoped to the user and assembly. Errors are printed
        /// and not rethrown.
        /// </summary>
        private void SaveHighScore(string saveString)
        {
            try
            {
                Console.WriteLine("Save high scores");

                using IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("HighScores.sav", FileMode.Create, store))
                {
                    using (StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.Write(saveString);

                        streamWriter.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                System.Console.WriteLine("Error saving high score: " + exception);
            }
        }
    }
}
