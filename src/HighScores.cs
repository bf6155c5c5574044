/*
 * Holds a list of score entries along with a scrolling display, an insertion path that keeps the
 * best 100, and a loader. AddNewScore is the path that sorts and enforces the cap, through
 * SortHighScores. Draw numbers the rows from 1 and shows only those that fall inside a fixed
 * vertical window after the scroll offset. LoadHighScore appends decoded lines from isolated
 * storage without sorting or capping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;

namespace Abduction
{
    /// <summary>
    /// A collection of high score instances, appends a save string
    /// to help us know which file to read/save to
    /// </summary>
    public class HighScores : Collection<HighScoreInstance>
    {
        /// <summary>
        /// Cap enforced by SortHighScores; entries past index 99 are removed.
        /// </summary>
        private const int MAX_SCORES = 100;
        private SpriteFont highScoresSpriteFont;

        public string SaveFileString { get; set; }

        public HighScores(ContentManager content, string initialSaveFileString)
        {
            this.SaveFileString = initialSaveFileString;
            highScoresSpriteFont = content.Load<SpriteFont>("Fonts\\HighScores");
        }

        /// <summary>
        /// Rows are numbered from 1, spaced 30 pixels apart starting at Y 180 plus the scroll
        /// offset. Only rows whose Y lies in [150, 566) are drawn, which is at most 14 rows. For
        /// example, with offset -300, row 12 sits at 150 + 360 - 300 = 210 and is drawn, while row
        /// 1 at -120 is skipped.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, float highScoreScrollYPosition)
        {
            int currentYPosition = 1;

            foreach (HighScoreInstance currentHighScoreInstance in this.Items)
            {
                //calculate offset
                float yPoxStart = 150 + (currentYPosition * 30) + highScoreScrollYPosition;

                if (yPoxStart >= 150 && yPoxStart < 566)
                {
                    // Columns are rank at X 160, name at X 200 and score at X 600, all with the
                    // shared drop shadow.
                    GameObject.DrawFontWithShadow(highScoresSpriteFont, currentYPosition.ToString(), new Vector2(160f, 150 + (currentYPosition * 30)
                    + highScoreScrollYPosition), Color.White, spriteBatch);

                    GameObject.DrawFontWithShadow(highScoresSpriteFont, currentHighScoreInstance.PlayerName, new Vector2(200f, 150 + (currentYPosition * 30)
                        + highScoreScrollYPosition), Color.White, spriteBatch);

                    GameObject.DrawFontWithShadow(highScoresSpriteFont, currentHighScoreInstance.Score.ToString(), new Vector2(600f, 150 + (currentYPosition * 30)
                        + highScoreScrollYPosition), Color.White, spriteBatch);

                }
                currentYPosition += 1;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the device opens the named container, then closes the
        /// wait handle and returns the container.
        /// </summary>
        private static StorageContainer OpenContainer(StorageDevice storageDevice, string saveGameName)
        {
            IAsyncResult asyncResult = storageDevice.BeginOpenContainer(saveGameName, null, null);

            // Wait for the WaitHandle to become signaled.
            asyncResult.AsyncWaitHandle.WaitOne();

            // Get the opened container
            StorageContainer container = storageDevice.EndOpenContainer(asyncResult);

            // Close the wait handle.
            asyncResult.AsyncWaitHandle.Close();
            return container;
        }

        /// <summary>
        /// Copies the entries into a List, sorts them with CompareTo (highest first) and writes
        /// them back. Entries from index 100 onward are then removed. For example, 101 entries lose
        /// only the last, lowest one.
        /// </summary>
        public void SortHighScores()
        {
            List<HighScoreInstance> newItems = new List<HighScoreInstance>();

            foreach (HighScoreInstance scoreInstance in this.Items)
                newItems.Add(scoreInstance);

            newItems.Sort();
            this.Items.Clear();

            foreach (HighScoreInstance scoreInstance in newItems)
                this.Items.Add(scoreInstance);

            List<HighScoreInstance> itemsToRemove = new List<HighScoreInstance>();

            // Only keep highscores up to MAX_SCORES
            if (this.Items.Count > MAX_SCORES)
            {
                for (int i = MAX_SCORES; i < this.Items.Count; i++)
                    itemsToRemove.Add(this.Items[i]);

            }

            // Removal is done in a second pass, because removing while looping over Items would
            // shift the indices being read.
            foreach (HighScoreInstance eachHighScoreInstance in itemsToRemove)
                this.Remove(eachHighScoreInstance);
        }

        /// <summary>
        /// Adds this score if it is high enough to enter the high score list
        /// </summary>
        public void AddNewScore(HighScoreInstance newHighScore)
        {
            System.Console.WriteLine("AddNewScore()");

            // A score is accepted while fewer than 100 are held, or when it beats the last entry,
            // which after sorting is the lowest; lastScore is 0 for an empty list. In a full list
            // ending at 5000, a new 5000 is rejected, while 5001 is added, sorted in, and the
            // entry pushed to 101st place is trimmed.
            int lastScore = 0;

            if (this.Items.Count > 0)
            {
                lastScore = this.Items[this.Items.Count - 1].Score;
            }

            if (this.Items.Count < MAX_SCORES || newHighScore.Score > lastScore)
            {
                this.Items.Add(newHighScore);
                this.SortHighScores();
            }
        }

        /// <summary>
        /// Appends every decodable line of HighScores.sav to this collection without clearing,
        /// sorting or capping, and whatever each entry's ScoreAttack flag. Errors are written to
        /// the console and swallowed.
        /// </summary>
        public void LoadHighScore(StorageDevice storageDevice)
        {
            try
            {
                Console.WriteLine("Load high scores");

                using IsolatedStorageFile storage = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                if (storage.FileExists("HighScores.sav"))
                {
                    Console.WriteLine("HighScores.sav exists. Loading file.");

                    using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream("HighScores.sav", FileMode.Open, storage))
                    {
                        using (StreamReader openReader = new StreamReader(stream))
                        {
                            while (openReader.Peek() > -1)
                            {
                                Console.WriteLine("HighScores.sav opened. Reading lines.");
                                string lineText = openReader.ReadLine();

                                if (!String.IsNullOrEmpty(lineText))
                                {
                                    //decode the saved score line
                                    HighScoreInstance savedScore = new HighScoreInstance();
                                    // Lines that fail to decode are skipped, not added.
                                    if (savedScore.Decode(lineText))
                                        this.Items.Add(savedScore);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("HighScores.sav not found.");
                }
            }
            catch (Exception eLoadScore)
            {
                Console.WriteLine(eLoadScore);
            }
        }
    }
}
