/*
 * Drives the game through simulated key and gamepad input in isolation and waits on its states.
 * The checks cover two paths: start-up passes the buy-now screen and title on its way to the main
 * menu in trial mode, and a purchase begun from the main menu ends cancelled and returns there
 * still in trial.
 */
using Abduction;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class StartTests
{
    [Fact]
    public void LauncherStartsTheGameIntoTheMainMenuInTrial() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        game.Tap(Keys.Enter);
        game.WaitFor(GameObject.GameState.BuyNowStart);
        game.Press(Buttons.B);
        game.WaitFor(GameObject.GameState.TitleScreen);
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.MainMenu);
        Assert.True(Program.IsTrial);
        Assert.NotNull(Activity1.PurchaseFacade);
    });
}

public class PurchaseTests
{
    [Fact]
    public void BuyingFromTheMainMenuEndsUnpaidAndStaysInTrial() => GamePlay.Isolated(() =>
    {
        using var game = new GamePlay();
        game.ToMainMenu();

        game.Tap(Keys.X);
        game.WaitFor(GameObject.GameState.BuyNowStart);
        game.Tap(Keys.A);
        // The end of the purchase is detected from the log's cancel entry rather than from a
        // state, so the state check below runs only after it.
        game.WaitFor(() => game.Log.Contains("TaskRequestPurchase IsCanceled"), 10, "the purchase to end");
        Assert.Equal(GameObject.GameState.BuyNowStart, game.State);
        game.Tap(Keys.B);
        // the storage device chosen before is kept, so the title passes straight on to the main menu
        game.WaitFor(GameObject.GameState.MainMenu);
        Assert.True(Program.IsTrial);
    });
}
