/*
 * Plays the game to game over in a story level and in Score Attack, and checks the initials
 * screen, Try Again, quitting to the main menu, and a high score that is saved and read back.
 * GamePlay.Isolated runs each scenario in a process of its own.
 */
using Abduction;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class GameOverTests
{
    [Fact]
    public void LosingTheLastLifeAsksForInitialsThenTryAgainReloadsTheLevelAndQuitGoesToTheMainMenu() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        game.ToMainMenu();
        game.PlayLevel(1);
        var ufo = game.Field<UFO>("currentUFO");

        // CrashUntilGameOver returns on the initials screen. A accepts the initials, and the game
        // goes back to the level with the UFO in GameOver status.
        game.CrashUntilGameOver();
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.NormalGame);
        Assert.Equal(UFO.Status.GameOver, ufo.CurrentStatus);

        // A picks the first game-over choice. The level reloads as level 1 with the UFO on 2
        // lives.
        game.Press(Buttons.A);
        game.WaitFor(() => game.State == GameObject.GameState.NormalGame && ufo.CurrentStatus == UFO.Status.Active, 60, "the level again");
        Assert.Equal((1, 2), (Program.CurrentGameObject.CurrentLevelNumber, ufo.Lives));

        game.CloseObjectiveBox();
        game.CrashUntilGameOver();
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.NormalGame);
        // DPadDown moves to the second choice, and A leaves for the main menu.
        game.Press(Buttons.DPadDown);
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.MainMenu);
    });

    [Fact]
    public void ScoreAttackEndsWithItsOnlyLifeAndAsksForInitials() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay(receipts: GamePlay.FullGame);
        game.ToMainMenu();
        game.Pick(Menu.MainMenuOption.ScoreAttack, GameObject.GameState.NormalGame);
        // Score Attack starts on level 6 with 0 lives, so one crash ends it.
        Assert.Equal((6, 0), (Program.CurrentGameObject.CurrentLevelNumber, game.Ufo.Lives));
        game.LevelIntroFaded();

        game.CrashUntilGameOver();
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.NormalGame);
        Assert.Equal(UFO.Status.GameOver, game.Ufo.CurrentStatus);
    });

    [Fact]
    public void InitialsChosenOnThePadAreSavedAndListedUnderHighScoresAlsoAfterARestart()
    {
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay();
            game.ToMainMenu();
            game.PlayLevel(1);
            // An abduction past x 1150 makes the score above zero before the crashes.
            game.AbductPast(1150);
            game.CrashUntilGameOver();
            int points = game.Field<UFO>("currentUFO").Points; // the score at game over (what the beam let go of may still have scored)

            // ABC: the first letter up to Z, the second down to C, then left round to the third, down to D
            foreach (var (button, shown) in new[] { (Buttons.DPadUp, "[Z]BC"), (Buttons.DPadRight, "Z[B]C"), (Buttons.DPadDown, "Z[C]C"), (Buttons.DPadLeft, "[Z]CC"), (Buttons.DPadLeft, "ZC[C]"), (Buttons.DPadDown, "ZC[D]") })
                game.PressUntil(button, () => GamePlay.InitialsShown() == shown, shown);
            game.Press(Buttons.A);
            game.WaitFor(GameObject.GameState.NormalGame);
            // HighScores.sav must hold exactly one line, starting with the initials and the
            // points.
            Assert.StartsWith($"ZCD;{points};True;False;", Assert.Single(GamePlay.Saved("HighScores.sav")));

            game.Press(Buttons.DPadDown);
            game.Press(Buttons.A);
            game.WaitFor(GameObject.GameState.MainMenu);
            game.Pick(Menu.MainMenuOption.HighScores, GameObject.GameState.HighScores);
            game.Press(Buttons.A);
            Assert.False(game.Field<bool>("scoreAttackDisplay"));
            Assert.Equal(("ZCD", points), (Program.CurrentHighScoreObject.LocalStoryModeScores[0].PlayerName, Program.CurrentHighScoreObject.LocalStoryModeScores[0].Score));
        });
        // This second Isolated call gets scenario number 2, so it runs in a new process after the
        // first has exited. With freshSaves false, the score it finds can only come from the saved
        // file.
        GamePlay.Isolated(() =>
        {
            using var game = new GamePlay(freshSaves: false);
            game.ToMainMenu();
            HighScoreInstance score = Assert.Single(Program.CurrentHighScoreObject.LocalStoryModeScores);
            Assert.Equal("ZCD", score.PlayerName);
            Assert.Empty(Program.CurrentHighScoreObject.LocalScoreAttackScores);
        });
    }
}
