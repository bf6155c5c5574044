/*
 * Owns two local high-score lists, one for score attack and one for story mode. It fills both from
 * a single isolated-storage file, sending each decoded line to a list by its ScoreAttack flag. It
 * also keeps network-session fields with a packet reader and writer; its joined-gamer handler
 * mutes voice from local gamers toward remote ones. Update only counts down a back-off time, and
 * only while a storage device is passed in.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{
    /// <summary>
    /// Keeps track of all high scores
    /// </summary>
    public class HighScoreObject
    {
        private const String GAME_TITLE = "Abduction Action";
        private const Byte Version = 1;

        private NetworkSessionProperties identifier;
        private IAsyncResult asyncResult;
        private Dictionary<String, bool> previousHosts;
        private bool isCreate;
        private bool isJoin;
        private bool timeToDisconnect;
        private bool hasReadNetwork;
        /// <summary>
        /// Starts at 1 second. Update subtracts frame time from it only when a storage device is
        /// given and returns early while it is positive.
        /// </summary>
        private float backOffTime;
        private double networkSessionDuration;
        private PacketReader packetReader;
        private PacketWriter packetWriter;

        public HighScores LocalScoreAttackScores { get; set; }

        public HighScores LocalStoryModeScores { get; set; }

        #region XNA FUNCTIONS

        #region Network Functions
        public NetworkSession networkSession { get; set; }
        #endregion

        /// <summary>
        /// Each HighScores list loads the high-scores font through content, so the ContentManager
        /// must be ready when this runs.
        /// </summary>
        public HighScoreObject(ContentManager content)
        {
            this.identifier = null;
            this.previousHosts = new Dictionary<String, bool>();
            this.isCreate = false;
            this.isJoin = false;
            this.backOffTime = 1.0f;
            this.networkSessionDuration = 0.0;

            this.LocalScoreAttackScores = new HighScores(content, "LocalScoreAttackScores.txt");
            this.LocalStoryModeScores = new HighScores(content, "LocalStoryModeScores.txt");

            this.packetReader = new PacketReader();
            this.packetWriter = new PacketWriter();
        }

        /// <summary>
        /// Delegates to LoadHighScores to reload both lists.
        /// </summary>
        public void LoadAllScores(StorageDevice storageDevice)
        {
            this.LoadHighScores();
        }

        /// <summary>
        /// Clears both lists first, so a missing file leaves them empty and a failure partway keeps
        /// whatever was read so far. Empty lines and lines that fail Decode are skipped. Entries
        /// are added with plain Add, so neither sorting nor the 100-entry cap is applied here.
        /// </summary>
        private void LoadHighScores()
        {
            try
            {
                Console.WriteLine("Load high scores");
                this.LocalScoreAttackScores.Clear();
                this.LocalStoryModeScores.Clear();

                using IsolatedStorageFile storage = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

                if (storage.FileExists("HighScores.sav"))
                {
                    Console.WriteLine("HighScores.sav exists. Loading file.");

                    using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream("HighScores.sav", FileMode.Open, storage))
                    {
                        using (StreamReader openReader = new StreamReader(stream))
                        {
                            // Peek returns -1 at the end of the stream, which ends the loop.
                            while (openReader.Peek() > -1)
                            {
                                Console.WriteLine("HighScores.sav opened. Reading lines.");
                                string lineText = openReader.ReadLine();

                                if (!String.IsNullOrEmpty(lineText))
                                {
                                    //decode the saved score line and sort it into its list
                                    HighScoreInstance savedScore = new HighScoreInstance();
                                    if (!savedScore.Decode(lineText))
                                        continue;

                                    // The entry's own ScoreAttack flag decides which list receives
                                    // it.
                                    if (savedScore.ScoreAttack)
                                        this.LocalScoreAttackScores.Add(savedScore);
                                    else
                                        this.LocalStoryModeScores.Add(savedScore);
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

        #region Network Functions
        void session__SessionEnded(object sender, NetworkSessionEndedEventArgs e)
        {
        }

        void session__GamerLeft(object sender, GamerLeftEventArgs e)
        {
        }

        void session__GamerJoined(object sender, GamerJoinedEventArgs e)
        {
            // When a remote gamer joins, every local gamer stops sending voice to them; local
            // joiners are not muted.
            if (!e.Gamer.IsLocal)
            {
                foreach (LocalNetworkGamer localGamer in this.networkSession.LocalGamers)
                {
                    localGamer.EnableSendVoice(e.Gamer, false);
                }
            }

            NetworkGamer currentJoinedGamer = e.Gamer;
            LocalNetworkGamer currentLocalGamer = this.networkSession.LocalGamers[0];
        }
        #endregion
        /// <summary>
        /// Only counts down backOffTime while a device is supplied; once it reaches zero, the
        /// method does nothing more. At 1/60 s per frame, the one-second back-off lasts about 60
        /// frames.
        /// </summary>
        public void Update(GameTime gameTime, StorageDevice storageDevice)
        {
            try
            {
                if (storageDevice != null)
                {
                    if (this.backOffTime > 0.0f)
                    {
                        this.backOffTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
