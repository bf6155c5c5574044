/*
 * Drives the game through its menus with keyboard, gamepad and stick input, each test inside
 * GamePlay.Isolated, and checks the game state reached, private fields read by name, and the lines
 * written to the .sav files. Tests with two isolated sessions write saves in the first, then build
 * the second with freshSaves: false so it reads those saves back, showing that awardments and
 * options last over a restart. Each screen change is followed by a wait for the expected GameState
 * before the next input is sent.
 */
using System;
using System.Linq;
using System.Reflection;
using Abduction;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PauseResumesShowsItsScreensAndQuitsToTheMainMenuAfterConfirmation() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        game.ToMainMenu();
        game.PlayLevel(1);

        game.PauseAndPick(Menu.InGameMenuOption.Resume, GameObject.GameState.NormalGame);
        Assert.False(Program.CurrentGameObject.Paused);

        // Back from each of these screens the game is in NormalGame but still paused; only Resume
        // or a confirmed quit clears Paused.
        foreach (var (item, screen) in new[] { (Menu.InGameMenuOption.Awardments, GameObject.GameState.Awardments), (Menu.InGameMenuOption.Options, GameObject.GameState.Options), (Menu.InGameMenuOption.Help, GameObject.GameState.Help), (Menu.InGameMenuOption.Quit, GameObject.GameState.QuitConfirmation) })
        {
            game.PauseAndPick(item, screen);
            game.Press(Buttons.B);
            game.WaitFor(GameObject.GameState.NormalGame);
            Assert.True(Program.CurrentGameObject.Paused);
        }

        // A on the quit confirmation leaves the level and clears Paused, unlike B above.
        game.PauseAndPick(Menu.InGameMenuOption.Quit, GameObject.GameState.QuitConfirmation);
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.MainMenu);
        Assert.False(Program.CurrentGameObject.Paused);
    });

    [Fact]
    public void HighScoresShowScoreAttackThenStoryScrollWithinTheListAndAreNotDoubledByTheNextVisit() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        // Twenty story scores, P1 to P20 at 100 to 2000, and two score-attack scores, P21 at 2100
        // and P22 at 2200, since only i > 20 is marked ScoreAttack.
        GamePlay.Save("HighScores.sav", Enumerable.Range(1, 22).Select(i => new HighScoreInstance { PlayerName = "P" + i, Score = i * 100, IsLocal = true, ScoreAttack = i > 20, ScoreDate = DateTime.Now }.Encode()));
        game.ToMainMenu();
        game.Pick(Menu.MainMenuOption.HighScores, GameObject.GameState.HighScores);
        Assert.True(game.Field<bool>("scoreAttackDisplay"));
        float Scroll() => game.Field<float>("highScoreScrollYPosition");

        game.Hold(Buttons.DPadDown, true);
        game.Frames(30);
        Assert.Equal(0, Scroll()); // two scores fit on the page
        game.Hold(Buttons.DPadDown, false);

        // A switches to the story list, whose 20 entries overflow the page.
        game.Press(Buttons.A);
        Assert.False(game.Field<bool>("scoreAttackDisplay"));
        game.Hold(Buttons.DPadDown, true);
        // The offset goes negative as the list scrolls down; after 60 more frames held down it
        // must have stopped within -200 to -150.
        game.WaitFor(() => Scroll() < -150, 5, "the story list to scroll down");
        game.Frames(60);
        Assert.InRange(Scroll(), -200, -150); // it stops at the end of the 20 scores
        game.Hold(Buttons.DPadDown, false);
        game.Hold(Buttons.DPadUp, true);
        // An exact 0 shows that scrolling up stops at the top instead of passing it.
        game.WaitFor(() => Scroll() == 0, 5, "the story list to scroll back up");
        game.Hold(Buttons.DPadUp, false);
        game.Stick(-1); // the stick scrolls the same way as the D-pad
        game.WaitFor(() => Scroll() < -150, 5, "the stick to scroll the list down");
        game.Stick(1);
        game.WaitFor(() => Scroll() == 0, 5, "the stick to scroll the list back up");
        // Releases the stick so it does not keep scrolling the list.
        game.Stick(0);

        // Leaving for the title screen and entering the main menu again is the next visit; the
        // counts must stay 2 and 20 rather than doubling.
        game.Press(Buttons.B);
        game.WaitFor(GameObject.GameState.MainMenu);
        game.Tap(Keys.Escape);
        game.WaitFor(GameObject.GameState.TitleScreen);
        game.Tap(Keys.Enter);
        game.WaitFor(GameObject.GameState.MainMenu);
        Assert.Equal((2, 20), (Program.CurrentHighScoreObject.LocalScoreAttackScores.Count, Program.CurrentHighScoreObject.LocalStoryModeScores.Count));
    });

    [Fact]
    public void AnAwardmentEarnedInPlayPopsUpIsListedSavedAndCompleteAfterARestart()
    {
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay();
            game.ToMainMenu();
            game.PlayLevel(2);
            game.AbductPast(1950); // a cow
            var awardments = game.Field<Awardments>("currentAwardments");
            // The query is lazy, so it lists completed awardments only when the assert below runs,
            // after the wait.
            var earned = awardments.Where(a => a.Complete).Select(a => "Awardment Complete: " + a.AwardmentName);
            game.WaitFor(() => awardments[0].Complete, 5, "the awardment for abducting a cow");
            // The private popup text, read by reflection, must be one of the earned awardments'
            // messages.
            Assert.Contains(typeof(Awardments).GetField("awardmentDisplayMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(awardments), earned);

            game.PauseAndPick(Menu.InGameMenuOption.Awardments, GameObject.GameState.Awardments);
            // Awardments.sav holds one line per awardment, in list order, 1 if complete and 0 if
            // not.
            Assert.Equal(awardments.Select(a => a.Complete ? "1" : "0"), GamePlay.Saved("Awardments.sav"));
        });
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay(freshSaves: false);
            game.ToMainMenu();
            game.Pick(Menu.MainMenuOption.Awardments, GameObject.GameState.Awardments);
            var awardments = game.Field<Awardments>("currentAwardments");
            Assert.True(awardments[0].Complete);
            // The restarted game reads the same flags back from the save file.
            Assert.Equal(GamePlay.Saved("Awardments.sav"), awardments.Select(a => a.Complete ? "1" : "0"));
        });
    }

    [Fact]
    public void OptionsChangeEachRowWithinItsRangeAndAreSavedForTheNextStart()
    {
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay();
            game.ToMainMenu();
            game.Pick(Menu.MainMenuOption.Options, GameObject.GameState.Options);
            // sound effects from 3 down past 0, music from 2 up past 5, then each switch off
            foreach (Keys key in new[] { Keys.Left, Keys.Left, Keys.Left, Keys.Left, Keys.Down, Keys.Right, Keys.Right, Keys.Right, Keys.Right, Keys.Down, Keys.Right, Keys.Down, Keys.Left, Keys.Down, Keys.Right })
                game.Tap(key);
            // Four Downs moved the cursor through the five rows to the last one.
            Assert.Equal(GameObject.OptionsMenuOption.EarthlingVoice, Program.CurrentGameObject.CurrentOptionMenuOption);
            game.Tap(Keys.B);
            game.WaitFor(() => game.Log.Contains("Options.sav saved!"), 10, "the options to be saved");
            // Sound effects at 0, music at 5, then rumble, tractor beam sound and earthling voices
            // all off.
            Assert.Equal(new[] { "0", "5", "0", "0", "0" }, GamePlay.Saved("Options.sav"));
        });
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay(freshSaves: false);
            // The second session reads the saved 0 back as Off and 5 as Five without opening any
            // menu.
            Assert.Equal((Music.VolumeLevel.Off, Music.VolumeLevel.Five), (Program.CurrentMusic.CurrentSoundEffectVolumeLevel, Program.CurrentMusic.CurrentMusicVolumeLevel));
            Assert.Equal((false, false, false), (Program.CurrentGameObject.EnableRumble, game.Field<UFO>("currentUFO").EnableTractorBeamSound, Program.CurrentGameObject.EnableEarthlingVoices));
        });
    }

    [Fact]
    public void HelpTurnsItsThreePagesCreditsScrollAndExitAsksBeforeEndingTheGame() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        game.ToMainMenu();
        game.Pick(Menu.MainMenuOption.Help, GameObject.GameState.Help);
        // A turns the help page 1 to 2 to 3 and then wraps round to 1.
        foreach (int page in new[] { 2, 3, 1 })
        {
            game.Tap(Keys.A);
            Assert.Equal(page, Program.CurrentGameObject.HelpPage);
        }
        game.Tap(Keys.B);
        game.WaitFor(GameObject.GameState.MainMenu);

        game.Pick(Menu.MainMenuOption.Credits, GameObject.GameState.Credits);
        // A falling creditsYPosition shows the credits moving up the screen.
        game.WaitFor(() => game.Field<float>("creditsYPosition") < 600, 5, "the credits to scroll");
        game.Tap(Keys.Escape);
        game.WaitFor(GameObject.GameState.MainMenu);

        game.Pick(Menu.MainMenuOption.Exit, GameObject.GameState.ExitConfirmation);
        // B cancels the exit, so the game is still running on the main menu.
        game.Tap(Keys.B);
        game.WaitFor(GameObject.GameState.MainMenu);
        game.Pick(Menu.MainMenuOption.Exit, GameObject.GameState.ExitConfirmation);
        // A confirms the exit, and the game stops running.
        game.Tap(Keys.A);
        game.WaitFor(() => !game.Running, 10, "the game to end");
    });
}
