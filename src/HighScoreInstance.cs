/*
 * Represents one high-score entry. It can round-trip through a semicolon-separated text line, can
 * be read from a network packet, and sorts with the higher score first.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;

namespace Abduction
{
    /// <summary>
    /// A single high score entry that can be saved to and loaded from a line of text
    /// </summary>
    public class HighScoreInstance : IComparable<HighScoreInstance>
    {
        public string PlayerName { get; set; }

        public int Score { get; set; }

        public bool IsLocal { get; set; }

        public bool ScoreAttack { get; set; }

        public DateTime ScoreDate { get; set; }

        public HighScoreInstance()
        {
        }

        /// <summary>
        /// Joins the five fields with ';' in the order Decode reads them; bool and DateTime are
        /// formatted for the current culture, so Decode needs a matching culture. A player name
        /// must not contain ';', because Decode splits on it.
        /// </summary>
        public string Encode()
        {
            return String.Format("{0};{1};{2};{3};{4}", this.PlayerName, this.Score, this.IsLocal, this.ScoreAttack, this.ScoreDate);
        }

        /// <summary>
        /// Higher scores come first when sorting
        /// </summary>
        public int CompareTo(HighScoreInstance other)
        {
            // Descending order: a larger Score returns -1 so it sorts first, and equal scores
            // return 0. List.Sort is not stable, so equal scores can change places.
            if (this.Score > other.Score)
                return -1;

            if (this.Score < other.Score)
                return 1;

            return 0;
        }

        /// <summary>
        /// Any parse error, or fewer than five parts, is caught and returns false; fields assigned
        /// before the failure keep their new values.
        /// </summary>
        public bool Decode(string thisScoreString)
        {
            try
            {
                string[] scoreParts = thisScoreString.Split(new char[] { ';' });

                this.PlayerName = scoreParts[0];
                this.Score = Convert.ToInt32(scoreParts[1]);
                this.IsLocal = Convert.ToBoolean(scoreParts[2]);
                this.ScoreAttack = Convert.ToBoolean(scoreParts[3]);
                this.ScoreDate = Convert.ToDateTime(scoreParts[4]);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads a string, an int, two bools and then the date as a string, so the sender must
        /// write in exactly that order; any exception returns false.
        /// </summary>
        public bool Read(PacketReader rd)
        {
            try
            {
                this.PlayerName = rd.ReadString();
                this.Score = rd.ReadInt32();
                this.IsLocal = rd.ReadBoolean();
                this.ScoreAttack = rd.ReadBoolean();
                this.ScoreDate = Convert.ToDateTime(rd.ReadString());
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
