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

        game.PauseAndPick(Menu.InGameMenuOption.Resume);
        Assert.False(Program.CurrentGameObject.Paused);

        foreach (var (item, screen) in new[] { (Menu.InGameMenuOption.Awardments, GameObject.GameState.Awardments), (Menu.InGameMenuOption.Options, GameObject.GameState.Options), (Menu.InGameMenuOption.Help, GameObject.GameState.Help) })
        {
            game.PauseAndPick(item);
            game.WaitFor(screen);
            game.Press(Buttons.B);
            game.WaitFor(GameObject.GameState.NormalGame);
            Assert.True(Program.CurrentGameObject.Paused);
        }

        game.PauseAndPick(Menu.InGameMenuOption.Quit);
        game.WaitFor(GameObject.GameState.QuitConfirmation);
        game.Press(Buttons.B);
        game.WaitFor(GameObject.GameState.NormalGame);
        Assert.True(Program.CurrentGameObject.Paused);
        game.PauseAndPick(Menu.InGameMenuOption.Quit);
        game.WaitFor(GameObject.GameState.QuitConfirmation);
        game.Press(Buttons.A);
        game.WaitFor(GameObject.GameState.MainMenu);
        Assert.False(Program.CurrentGameObject.Paused);
    });
}
