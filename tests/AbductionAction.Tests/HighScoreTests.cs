/*
 * Checks that a high score encoded as a line and decoded into a new instance keeps its name,
 * score, flags and date, and that sorting puts the highest score first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Abduction;
using Xunit;

public class HighScoreTests
{
    [Fact]
    public void SavedLineReadsBackAndSortsHighestFirst()
    {
        var saved = new HighScoreInstance { PlayerName = "UFO", Score = 1500, IsLocal = true, ScoreAttack = true, ScoreDate = new DateTime(2013, 6, 1, 12, 30, 0) };

        var read = new HighScoreInstance();
        read.Decode(saved.Encode());

        Assert.Equal(("UFO", 1500, true, true, saved.ScoreDate), (read.PlayerName, read.Score, read.IsLocal, read.ScoreAttack, read.ScoreDate));

        var list = new List<HighScoreInstance> { new HighScoreInstance { Score = 10 }, read, new HighScoreInstance { Score = 900 } };
        // Sort uses the instances' own comparison, which must order scores descending.
        list.Sort();
        Assert.Equal(new[] { 1500, 900, 10 }, list.Select(s => s.Score));
    }
}
