/*
 * Saves each awardment's completion to Awardments.sav in the user's isolated storage for this
 * assembly, one 0 or 1 per line in the order of currentAwardments. A failed save is not rethrown:
 * it leaves a message and a timer in Program's static fields and writes the exception to the
 * console. The SweetGuyState enum nested here is numbered from 1 to 4.
 */
#region Using Statements

using System;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Ouya.Console.Api;

#endregion

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private void SaveAwardments()
        {
            try
            {
                IsolatedStorageFile storage = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream("Awardments.sav", FileMode.Create, storage))
                {
                    using (StreamWriter awardStreamWriter = new StreamWriter(stream))
                    {
                        String fileWriteString = String.Empty;

                        //write the correct number of 0s and 1s with a new line for each awardment we've found
                        foreach (Awardment eachAwardment in this.currentAwardments)
                        {
                            // Convert.ToInt32 turns true into 1 and false into 0. With no
                            // awardments the string stays empty, and an empty file is written.
                            fileWriteString += Convert.ToInt32(eachAwardment.Complete).ToString();
                            fileWriteString += Environment.NewLine;
                        }

                        awardStreamWriter.Write(fileWriteString);
                        awardStreamWriter.Close();

                        Console.WriteLine("Awardments.sav saved!");
                    }
                }
            }
            catch (Exception eSaveFile)
            {
                // This catches any exception from getting the store, opening the file or writing
                // it.
                Program.fileSaveMessage = "Unable to save awardments.";
                Program.fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;

                Console.WriteLine(eSaveFile.ToString());
            }
        }

        public enum SweetGuyState
        {
            MovingUp = 1,
            Stationary = 2,
            MovingDown = 3,
            Idle = 4
        }
    }
}
