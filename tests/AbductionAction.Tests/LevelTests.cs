using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Abduction;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelOneIsPlayedThroughAndUnlocksLevelTwo() => GamePlay.Isolated(() =>
    {
        // in trial levels 1 and 2 are open from the start; the full game unlocks them one by one
        using var game = new GamePlay(receipts: GamePlay.FullGame);
        game.ToMainMenu();
        game.PlayLevel(1);

        Assert.Equal(Event.EventType.FlyToBoxes, game.Objective);
        Rectangle way = game.Objectives.CurrentWayAreas[0].CollissionRectangle;
        game.FlyTo(way.Center.X, way.Center.Y, 40);

        game.NextObjective(Event.EventType.UseTurbo);
        // Turbo is spent with a direction held; both keys stay down until the meter is empty.
        game.Hold(Keys.LeftShift, true);
        game.Hold(Keys.Left, true);
        game.WaitFor(() => game.Ufo.Turbo <= 0, 10, "the turbo to run out");
        game.Hold(Keys.Left, false);
        game.Hold(Keys.LeftShift, false);

        game.NextObjective(Event.EventType.PickUpRocks);
        // A copy, so the loop does not walk the level's live list while the game updates it.
        foreach (Block rock in game.Level.LevelBlocks.ToList())
            game.Beam(() => rock.Position + new Vector2(rock.Width / 2f, rock.Height), () => rock.IsCaptured);

        game.NextObjective(Event.EventType.PickUpAliens);
        game.PlayUntilMet(met =>
        {
            // Picked afresh on each pass, since the last target may have been taken or dropped.
            Enemy alien = game.Enemies.FirstOrDefault(e => e.CurrentStatus == Enemy.Status.Active);
            if (alien == null)
            {
                // every alien is gone (the last ones abducted together, or dropped and dead): they come back only while the UFO is far off
                game.FlyTo(3600, 700, 100);
                game.WaitFor(() => met() || game.Enemies.Any(e => e.CurrentStatus == Enemy.Status.Active), 20, "an alien to come back");
                return;
            }
            // Also stops once the objective is met, so no more aliens are beamed than needed.
            game.Beam(() => alien.Position + new Vector2(alien.Width / 2f, alien.Height), () => alien.CurrentStatus != Enemy.Status.Active || met());
        });

        game.NextObjective(Event.EventType.FlashBomb);
        game.FlyTo(3600, 700, 100); // far enough for the abducted aliens to come back
        game.WaitFor(() => game.Enemies.All(e => e.CurrentStatus == Enemy.Status.Active), 20, "the aliens to come back");
        // the aliens walk on, so each bomb goes off over where they stand now, until six have been dazed
        int bombs = 0;
        game.PlayUntilMet(met =>
        {
            // Ten bombs at most; past that the test fails with the number dazed so far.
            Assert.True(++bombs <= 10, $"Ten flash bombs dazed {game.Ufo.FlashBombHitCounter} aliens");
            // Aim at the mean of the aliens' centres: with centres at 1000 and 1400 the UFO flies
            // to x 1200, height 700.
            game.FlyTo(game.Enemies.Average(e => e.Position.X + e.Width / 2f), 700, 100);
            game.Tap(Keys.B);
            game.Frames(90); // the bomb falls to the ground and goes off
        });

        game.NextObjective(Event.EventType.TutorialComplete);
        // X is pressed only once every event of the level is complete.
        game.WaitFor(() => game.Objectives.EventsComplete, 5, "the level's end");
        game.Tap(Keys.X);
        // The save's own log line marks the level's end; after level 1 the file holds 2.
        game.WaitFor(() => game.Log.Contains("HighLevel.sav saved!"), 30, "the level to end");
        Assert.Equal(new[] { "2" }, GamePlay.Saved("HighLevel.sav"));
        // Loading the next level gets 60 seconds; KillBirds is level 2's first objective.
        game.WaitFor(() => game.State == GameObject.GameState.NormalGame && game.Objective == Event.EventType.KillBirds, 60, "level 2");
    });

    [Fact]
    public void InTrialTheStoryEndsAfterLevelTwoWithInitialsThenBuyNowAndPlayGoesOnFromTheMainMenu() => GamePlay.Isolated(() =>
    {
        // No receipts, so the game runs as the trial.
        using var game = new GamePlay();
        game.ToMainMenu();
        game.PlayLevel(2);
        // Pausing into the awardments and back must leave the level playable.
        game.PauseAndPick(Menu.InGameMenuOption.Awardments, GameObject.GameState.Awardments);
        game.Press(Buttons.B);
        game.PauseAndPick(Menu.InGameMenuOption.Resume, GameObject.GameState.NormalGame);
        game.MeetObjectives();
        game.Tap(Keys.X);
        game.WaitFor(GameObject.GameState.AddInitials, 30);
        // In trial, finishing level 2 asks for initials as the trial's end, and the save already
        // holds 3.
        Assert.Equal(AddInitials.AddFrom.TrialOver, Program.CurrentAddInitials.AddFromLocation);
        Assert.Equal(new[] { "3" }, GamePlay.Saved("HighLevel.sav"));

        // A confirms the initials: one high score is written, then Buy Now is offered while still
        // in trial.
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.BuyNowStart);
        Assert.Single(GamePlay.Saved("HighScores.sav"));
        Assert.True(Program.IsTrial);

        // playing on in trial: the credits go back to the main menu, not into the finished level, and a game over asks for initials, then offers the game-over menu
        game.Press(Buttons.B);
        game.WaitFor(GameObject.GameState.MainMenu);
        game.Pick(Menu.MainMenuOption.Credits, GameObject.GameState.Credits);
        game.Press(Buttons.B);
        game.WaitFor(GameObject.GameState.MainMenu);
        game.PlayLevel(1);
        game.CrashUntilGameOver();
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.NormalGame);
        Assert.Equal(UFO.Status.GameOver, game.Ufo.CurrentStatus);
    });

    [Fact]
    public void TheFullGameGoesFromLevelThreeToTheEndingCreditsThanksAndInitials() => GamePlay.Isolated(() =>
    {
        // Cleared and seeded before the game starts; freshSaves: false keeps the seeded file.
        GamePlay.ClearSaves();
        GamePlay.Save("HighLevel.sav", new[] { "3" }); // a buyer who has finished level 2
        using var game = new GamePlay(freshSaves: false, GamePlay.FullGame);
        game.ToMainMenu();
        game.PlayLevel(3);
        // Levels 3 to 5 each end with X; after level 5 no level begins and the ending follows.
        for (int level = 3; level <= 5; level++)
        {
            game.MeetObjectives();
            game.Tap(Keys.X);
            if (level < 5)
                game.LevelBegins(level + 1);
        }
        game.WaitFor(GameObject.GameState.Ending, 30);
        Assert.Equal(new[] { "5" }, GamePlay.Saved("HighLevel.sav"));

        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.EndingCredits);
        // The ending credits run on their own for up to 45 seconds.
        game.WaitFor(GameObject.GameState.ThanksForPlaying, 45);
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.AddInitials);
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.MainMenu);
        Assert.Single(GamePlay.Saved("HighScores.sav"));
    });

    [Fact]
    public void ScoreAttackMovesOnToThePickupTruckOnceTwentyOnePeopleAreTaken() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay(receipts: GamePlay.FullGame);
        game.ToMainMenu();
        game.Pick(Menu.MainMenuOption.ScoreAttack, GameObject.GameState.NormalGame);
        game.LevelIntroFaded();
        Enemy truck = game.Enemies.Single(e => e.CurrentEnemyType == Enemy.EnemyType.PickupTruck);
        // The truck waits disabled until the pickup-truck wave.
        Assert.Equal(Enemy.Status.Disabled, truck.CurrentStatus);

        game.Ufo.AbductionCounter = 41; // twenty people and a half taken already: the next abduction makes 21
        Enemy cow = game.Enemies.First(e => e.CurrentEnemyType == Enemy.EnemyType.Cow1 && e.CurrentStatus == Enemy.Status.Active);
        game.Beam(() => Feet(cow), () => cow.CurrentStatus != Enemy.Status.Active);
        // One abduction must switch the wave, and that wave activates the truck.
        game.WaitFor(() => Program.CurrentGameObject.CurrentScoreAttackGameState == GameObject.ScoreAttackGameState.PickupTruck, 5, "the pickup-truck wave");
        Assert.Equal(Enemy.Status.Active, truck.CurrentStatus);
    });

    /// <summary>
    /// Per level: its objectives in order, the least count of each enemy type, and the least count
    /// of ItemContainer blocks. Level 6 has no objectives.
    /// </summary>
    private static readonly Dictionary<int, (Event.EventType[] Objectives, (Enemy.EnemyType Type, int Count)[] Enemies, int LiftableBlocks)> Levels = new()
    {
        [1] = (new[] { Event.EventType.FlyToBoxes, Event.EventType.UseTurbo, Event.EventType.PickUpRocks, Event.EventType.PickUpAliens, Event.EventType.FlashBomb, Event.EventType.TutorialComplete },
               new[] { (Enemy.EnemyType.Alien1, 6) }, 5),
        [2] = (new[] { Event.EventType.KillBirds, Event.EventType.AbductFiveCows, Event.EventType.AbductMoreCows, Event.EventType.DropObjectOnFarmers, Event.EventType.KillFiveFarmers, Event.EventType.PickupTruckAttack, Event.EventType.Level1Complete },
               new[] { (Enemy.EnemyType.BlueBird, 5), (Enemy.EnemyType.Cow1, 5), (Enemy.EnemyType.Farmer1, 5), (Enemy.EnemyType.PickupTruck, 1) }, 3),
        [3] = (new[] { Event.EventType.DestroyBeer, Event.EventType.AbductCheerleaders, Event.EventType.TurboThroughShots, Event.EventType.KillJocks, Event.EventType.DropRockHigh, Event.EventType.KillMascot, Event.EventType.Level2Complete },
               new[] { (Enemy.EnemyType.Cheerleader1, 10), (Enemy.EnemyType.Jock1, 10), (Enemy.EnemyType.Mascot1, 1) }, 2),
        [4] = (new[] { Event.EventType.AbductTownspeople, Event.EventType.DoubleAbduction, Event.EventType.BlockShots, Event.EventType.StackBlocks, Event.EventType.KillPolice, Event.EventType.DestroyHelicopter, Event.EventType.Level3Complete },
               new[] { (Enemy.EnemyType.TownMan1, 10), (Enemy.EnemyType.Policeman1, 10), (Enemy.EnemyType.PoliceHelicopter, 1) }, 8),
        [5] = (new[] { Event.EventType.DestroyTurrents, Event.EventType.KillSoldiers, Event.EventType.RescueAliens, Event.EventType.DestroyBunker, Event.EventType.DestroyTank, Event.EventType.Level4Complete },
               new[] { (Enemy.EnemyType.Turrent1, 1), (Enemy.EnemyType.ArmySoldier1, 10), (Enemy.EnemyType.Alien1, 10), (Enemy.EnemyType.Bunker, 1), (Enemy.EnemyType.Tank1, 1) }, 3),
        [6] = (Array.Empty<Event.EventType>(),
               new[] { (Enemy.EnemyType.Farmer1, 2), (Enemy.EnemyType.Cow1, 2), (Enemy.EnemyType.PickupTruck, 1), (Enemy.EnemyType.Jock1, 2), (Enemy.EnemyType.Cheerleader1, 2), (Enemy.EnemyType.Mascot1, 1),
                       (Enemy.EnemyType.Policeman2, 2), (Enemy.EnemyType.TownMan1, 2), (Enemy.EnemyType.PoliceHelicopter, 1), (Enemy.EnemyType.ArmySoldier1, 2), (Enemy.EnemyType.Alien1, 2), (Enemy.EnemyType.Tank1, 1) }, 2),
    };

    [Fact]
    public void EachLevelLoadsWithWhatItsObjectivesNeed()
    {
        // Two scenarios in one test: Isolated numbers them 1 and 2 by call order and plays each in
        // its own process, so their order must stay.
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay(receipts: GamePlay.FullGame);
            game.ToMainMenu();
            for (int number = 1; number <= 5; number++)
            {
                // The number first, then LoadNormalGame, so the game loads this level.
                Program.CurrentGameObject.CurrentLevelNumber = number;
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.LoadNormalGame;
                AssertLoaded(game, number);
                if (number == 1)
                    Assert.Single(game.Objectives.CurrentWayAreas, w => w.WayAreaEvent == Event.EventType.FlyToBoxes);
            }
        });
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay(receipts: GamePlay.FullGame);
            game.ToMainMenu();
            // Down, then A, on the main menu opens level 6.
            game.Tap(Keys.Down);
            game.Tap(Keys.A);
            AssertLoaded(game, 6);
            // Enemy types up to Cow1 in the enum's order start active and every later type
            // disabled, so reordering EnemyType changes this check.
            Assert.All(game.Enemies, e => Assert.Equal(e.CurrentEnemyType <= Enemy.EnemyType.Cow1 ? Enemy.Status.Active : Enemy.Status.Disabled, e.CurrentStatus));
        });
    }

    private static void AssertLoaded(GamePlay game, int number)
    {
        var level = Levels[number];
        // All three must hold in the same check, so the level loaded before does not pass for this
        // one.
        game.WaitFor(() => game.State == GameObject.GameState.NormalGame && Program.CurrentGameObject.CurrentLevelNumber == number
            && game.Objectives.Count == level.Objectives.Length, 60, "level " + number);
        Assert.Equal(level.Objectives, game.Objectives.Select(e => e.CurrentEvent));
        foreach (var (type, count) in level.Enemies)
            Assert.True(game.Enemies.Count(e => e.CurrentEnemyType == type) >= count, $"level {number} needs {count} {type}");
        Assert.True(game.Level.LevelBlocks.Count(b => b.CurrentBlockType == Block.BlockType.ItemContainer) >= level.LiftableBlocks, $"level {number} needs {level.LiftableBlocks} liftable blocks");
        Assert.Contains(game.Level.CollissionRectangles, r => r.Top == 1120);
        Assert.NotNull(game.Level.BackgroundTexture1);
    }

    /// <summary>The full game's level, loaded as the game loads the next level, with its first objective shown.</summary>
    private static GamePlay PlayLevel(int number)
    {
        // The caller owns the returned game and disposes it.
        var game = new GamePlay(receipts: GamePlay.FullGame);
        game.ToMainMenu();
        Program.CurrentGameObject.CurrentLevelNumber = number;
        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.LoadNormalGame;
        AssertLoaded(game, number);
        game.CloseObjectiveBox();
        return game;
    }

    /// <summary>
    /// Bottom centre, where the beam is aimed: position (100, 500) with size 40 by 60 gives (120,
    /// 560).
    /// </summary>
    private static Vector2 Feet(Enemy enemy) => enemy.Position + new Vector2(enemy.Width / 2f, enemy.Height);

    private static Vector2 Bottom(Block block) => block.Position + new Vector2(block.Width / 2f, block.Height);

    [Fact]
    public void BirdsSplatteredOnTheUfoCompleteTheFarmsFirstObjective() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(2);
        int bombs = game.Ufo.CurrentFlashBombs;
        game.Tap(Keys.B); // B held for a few frames drops one flash bomb
        Assert.Equal(bombs - 1, game.Ufo.CurrentFlashBombs);
        SplatterBirds(game);
        game.WaitFor(() => game.Objective == Event.EventType.AbductFiveCows, 5, "the next objective");
    });

    [Fact]
    public void HayDroppedOnThePickupTruckDestroysItAndEndsTheFarm() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(2);
        Enemy truck = TruckAttacks(game);
        int drop = 0;
        game.PlayUntilMet(_ =>
        {
            // Eight drops at most; past that the test fails with the truck's health.
            Assert.True(drop++ < 8, $"The truck still stands with {truck.Health} HP");
            // With every bale broken, fly far off so they come back before the next drop.
            if (!game.Level.LevelBlocks.Any(b => b.CurrentStatus == Block.BlockStatus.Normal))
            {
                game.FlyTo(3200, 200, 60); // broken hay comes back once the UFO is far from where it lay
                game.WaitFor(() => game.Level.LevelBlocks.Any(b => b.CurrentStatus == Block.BlockStatus.Normal), 30, "the hay to come back");
            }
            // The leftmost whole bale goes next.
            DropOnTruck(game, truck, game.Level.LevelBlocks.Where(b => b.CurrentStatus == Block.BlockStatus.Normal).MinBy(b => b.Position.X));
        });
        Assert.Equal(Enemy.Status.Disabled, truck.CurrentStatus);
        game.WaitFor(() => game.Objective == Event.EventType.Level1Complete, 5, "the farm's end");
    });

    [Fact]
    public void HayBrokenOnTheStandingTruckComesBackWhereItLayAndStays() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(2);
        Enemy truck = TruckAttacks(game);
        // Health before the drop, to show the hay hit.
        int health = truck.Health;
        Block hay = game.Level.LevelBlocks.MinBy(b => b.Position.X);
        Vector2 lay = hay.Position;
        DropOnTruck(game, truck, hay);
        Assert.True(truck.Health < health, "The hay missed the truck");
        // One drop breaks the bale without destroying the truck.
        Assert.Equal((Block.BlockStatus.Destroyed, Enemy.Status.Active), (hay.CurrentStatus, truck.CurrentStatus));
        // Read before the bale returns: coming back must not count as another broken bale.
        int broken = game.Ufo.HayDestroyedCounter;
        game.FlyTo(3200, 200, 60); // far from where it lay
        game.WaitFor(() => hay.CurrentStatus == Block.BlockStatus.Normal, 30, "the hay to come back");
        // A few more frames to see it stays where it lay.
        game.Frames(5);
        Assert.Equal((Block.BlockStatus.Normal, lay, broken), (hay.CurrentStatus, hay.Position, game.Ufo.HayDestroyedCounter));
    });

    /// <summary>In level 2, meets the objectives up to the pickup truck's attack, and hands back the truck it sends in.</summary>
    private static Enemy TruckAttacks(GamePlay game)
    {
        game.MeetObjectives(until: Event.EventType.KillFiveFarmers);
        game.Ufo.SoldierKillCounter = 5; // the fifth farmer killed: the game's own check sends the truck in
        game.NextObjective(Event.EventType.PickupTruckAttack);
        return game.Enemies.Single(e => e.CurrentEnemyType == Enemy.EnemyType.PickupTruck);
    }

    /// <summary>Beams up a hay bale and lets it fall on the truck from high up as the truck comes under it.</summary>
    private static void DropOnTruck(GamePlay game, Enemy truck, Block hay)
    {
        float TruckX() => truck.Position.X + truck.Width / 2f;
        game.FlyTo(Bottom(hay).X, 300, 40);
        game.WaitFor(() => Math.Abs(TruckX() - hay.Position.X) > 1500, 40, "the truck to drive off"); // its shots would shake the beam
        game.Beam(() => Bottom(hay), () => game.Lifted(hay), keep: true);
        game.FlyTo(Bottom(hay).X, 200, 40);

        // wait high up ahead of the truck, as near as the UFO can fly (at the level's ends the truck drives off beyond its reach and turns back),
        // fly ahead again while the truck is too near for the hay's fall or has passed, and let go as it comes under the hay's fall
        float fall = MathF.Sqrt(2 * (truck.Position.Y - hay.Position.Y - hay.Height) / GameObject.Gravity), lead = truck.Speed.X * fall + 20;
        float ToGo() => (Bottom(hay).X - TruckX()) * truck.CurrentDirection.X; // how far the truck drives before it is under the hay
        var clock = Stopwatch.StartNew();
        while (ToGo() < lead || ToGo() > 1200) // its shots at the UFO would shake the beam: let it come no more than 1200 px
        {
            // Head 900 px ahead of the truck in its direction of travel, then check again.
            game.FlyTo(TruckX() + truck.CurrentDirection.X * 900, 200, 20);
            Assert.True(clock.Elapsed.TotalSeconds < 60, $"The UFO did not get ahead of the truck; it is at {TruckX()}");
        }
        // Let go once the truck is no further than the lead from the point under the hay.
        game.WaitFor(() => ToGo() < lead, 20, "the truck to come");
        game.Drop(hay);
    }

    [Fact]
    public void ADroppedKegCompletesThePartysFirstObjective() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(3);
        Block keg = game.Level.LevelBlocks.Single(b => b.BlockID == 7);
        game.Level.CollissionRectangles.Add(new Rectangle(4000, 200, 400, 100)); // a ledge high up, far from the keg: the beam still reaches the ground below
        game.Beam(() => Bottom(keg), () => game.Lifted(keg));
        // Breaking the keg alone moves the objective on to AbductCheerleaders.
        game.WaitFor(() => game.Objective == Event.EventType.AbductCheerleaders, 10, "the keg to break");
    });

    [Fact]
    public void TenAbductedTownspeopleCompleteTheTownsFirstObjective() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(4);
        Abduct(game, Enemy.EnemyType.TownMan1);
        game.WaitFor(() => game.Objective == Event.EventType.DoubleAbduction, 5, "the next objective");
    });

    [Fact]
    public void RocksDroppedOnTheTurretCompleteTheBasesFirstObjective() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(5);
        Enemy turret = game.Enemies.Single(e => e.CurrentEnemyType == Enemy.EnemyType.Turrent1);
        // the turret fires at a UFO within 800 px of it, which would shake the beam; the rocks lie out of its range, but one that misses
        // lies in its fire, and one that hits breaks and comes back where it lay once the UFO is far from there
        bool OutOfFire(Block rock) => rock.CurrentStatus == Block.BlockStatus.Normal && Math.Abs(Bottom(rock).X - turret.Position.X) > 1000;
        int drop = 0;
        game.PlayUntilMet(_ =>
        {
            Assert.True(drop++ < 8, $"The turret still stands with {turret.Health} HP");
            // Out of fire means more than 1000 px from the turret, 200 px beyond its 800 px of
            // fire; with none such, fly far off for the broken rocks to come back.
            if (!game.Level.LevelBlocks.Any(OutOfFire))
            {
                game.FlyTo(6400, 300, 60);
                game.WaitFor(() => game.Level.LevelBlocks.Any(OutOfFire), 30, "a rock to come back");
            }
            // The rightmost rock that is whole and out of fire.
            DropOnTurret(game, turret, game.Level.LevelBlocks.Where(OutOfFire).MaxBy(b => b.Position.X));
        });
        Assert.Equal(Enemy.Status.Disabled, turret.CurrentStatus);
        game.WaitFor(() => game.Objective == Event.EventType.KillSoldiers, 5, "the next objective");
    });

    [Fact]
    public void ARockBrokenOnTheStandingTurretComesBackWhereItLay() => GamePlay.Isolated(() =>
    {
        using GamePlay game = PlayLevel(5);
        Enemy turret = game.Enemies.Single(e => e.CurrentEnemyType == Enemy.EnemyType.Turrent1);
        // The rightmost rock; its position is kept to compare once it comes back.
        Block rock = game.Level.LevelBlocks.MaxBy(b => b.Position.X);
        Vector2 lay = rock.Position;
        DropOnTurret(game, turret, rock);
        // One hit breaks the rock but leaves the turret standing.
        Assert.Equal((Block.BlockStatus.Destroyed, Enemy.Status.Active), (rock.CurrentStatus, turret.CurrentStatus));
        game.FlyTo(6400, 300, 60); // far from where it lay
        game.WaitFor(() => rock.CurrentStatus == Block.BlockStatus.Normal, 30, "the rock to come back");
        Assert.Equal(lay, rock.Position);
    });

    /// <summary>Beams up a rock, lets it fall on the turret from high up, and waits out of the turret's aim for it to land or break.</summary>
    private static void DropOnTurret(GamePlay game, Enemy turret, Block rock)
    {
        game.Beam(() => Bottom(rock), () => game.Lifted(rock), keep: true);
        game.FlyTo(Bottom(rock).X, 300, 30);
        // at full speed its aimed shots fall behind the UFO (with turbo the beam would lose the rock); it lets go as it stops, the rock over the turret
        float held = Bottom(rock).X - (game.Ufo.Position.X + game.Ufo.Width / 2f);
        game.FlyTo(turret.Position.X + turret.Width / 2f - held, 300, 20);
        // Space is released as the UFO stops over the turret.
        game.Hold(Keys.Space, false);
        game.Frames(2); // the rock keeps the UFO's speed as it falls
        // 1000 px right of the turret, beyond its 800 px of fire, while the rock lands or breaks.
        game.FlyTo(turret.Position.X + 1000, 300, 60);
        game.Drop(rock);
    }

    [Fact]
    public void InTrialLevelSelectOpensLevelsOneAndTwoAndRefusesTheRest() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        game.ToMainMenu();
        game.ToLevelCard(3);
        // A on the locked level 3 card: ten frames later the game still shows level select with 3
        // chosen.
        game.Press(Buttons.A);
        game.Frames(10);
        Assert.Equal((GameObject.GameState.SelectLevel, 3), (game.State, Program.CurrentGameObject.CurrentLevelNumber));

        game.Press(Buttons.DPadLeft);
        // The card slide must finish before A picks level 2.
        game.WaitFor(() => !game.Field<bool>("selectMovingLeft"), 10, "the level cards");
        game.Press(Buttons.A);
        game.WaitFor(() => game.State == GameObject.GameState.NormalGame && game.Objective == Event.EventType.KillBirds, 60, "level 2");
    });

    private static void SplatterBirds(GamePlay game) => game.PlayUntilMet(_ =>
    {
        Enemy bird = game.Enemies.First(e => e.CurrentEnemyType == Enemy.EnemyType.BlueBird && e.CurrentStatus == Enemy.Status.Active);
        // Flying into the bird's centre splatters it on the UFO; repeated until the objective is
        // met.
        game.FlyTo(bird.Position.X + bird.Width / 2f, bird.Position.Y + bird.Height / 2f, 10);
    });

    /// <summary>Beams up earthlings of a kind, one after another, until the objective is met.</summary>
    private static void Abduct(GamePlay game, Enemy.EnemyType kind) => game.PlayUntilMet(met =>
    {
        // Picked anew on each pass among those still active.
        Enemy earthling = game.Enemies.First(e => e.CurrentEnemyType == kind && e.CurrentStatus == Enemy.Status.Active);
        // Stops once this one is no longer active or the objective is met.
        game.Beam(() => Feet(earthling), () => earthling.CurrentStatus != Enemy.Status.Active || met());
    });
}
