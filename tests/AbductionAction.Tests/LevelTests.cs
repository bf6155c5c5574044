using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using Abduction;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class LevelTests
{
    private static string SavedHighLevel()
    {
        IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
        using var reader = new StreamReader(store.OpenFile("HighLevel.sav", FileMode.Open));
        return reader.ReadToEnd().Trim();
    }

    [Fact]
    public void LevelOneIsPlayedThroughAndUnlocksLevelTwo() => GamePlay.Isolated(() =>
    {
        // in trial levels 1 and 2 are open from the start; the full game unlocks them one by one
        using var game = new GamePlay(receipts: GamePlay.FullGame);
        game.ToMainMenu();
        game.StartStory(1);

        game.NextObjective(Event.EventType.FlyToBoxes);
        Rectangle way = game.Objectives.CurrentWayAreas[0].CollissionRectangle;
        game.FlyTo(way.Center.X, way.Center.Y, 40);

        game.NextObjective(Event.EventType.UseTurbo);
        game.Hold(Keys.LeftShift, true);
        game.Hold(Keys.Left, true);
        game.WaitFor(() => game.Ufo.Turbo <= 0, 10, "the turbo to run out");
        game.Hold(Keys.Left, false);
        game.Hold(Keys.LeftShift, false);

        game.NextObjective(Event.EventType.PickUpRocks);
        foreach (Block rock in game.Level.LevelBlocks.ToList())
            game.Beam(() => rock.Position + new Vector2(rock.Width / 2f, rock.Height), () => rock.IsCaptured);

        game.NextObjective(Event.EventType.PickUpAliens);
        while (game.Objective == Event.EventType.PickUpAliens && game.Ufo.AbductionCounter < 5)
        {
            Enemy alien = game.Enemies.First(e => e.CurrentStatus == Enemy.Status.Active);
            game.Beam(() => alien.Position + new Vector2(alien.Width / 2f, alien.Height), () => alien.CurrentStatus != Enemy.Status.Active);
        }

        game.NextObjective(Event.EventType.FlashBomb);
        game.FlyTo(3600, 700, 100); // far enough for the abducted aliens to come back
        game.WaitFor(() => game.Enemies.All(e => e.CurrentStatus == Enemy.Status.Active), 20, "the aliens to come back");
        game.FlyTo(1575, 700, 100);
        game.Tap(Keys.B);
        game.WaitFor(() => game.Objective != Event.EventType.FlashBomb, 10, "the flash bomb");

        game.NextObjective(Event.EventType.TutorialComplete);
        game.WaitFor(() => game.Objectives.EventsComplete, 5, "the level's end");
        game.Tap(Keys.X);
        game.WaitFor(() => game.Log.Contains("HighLevel.sav saved!"), 30, "the level to end");
        Assert.Equal("2", SavedHighLevel());
        game.WaitFor(() => game.State == GameObject.GameState.NormalGame && game.Objective == Event.EventType.KillBirds, 60, "level 2");
    });
}
