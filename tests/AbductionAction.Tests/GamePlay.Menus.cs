using System.IO;
using System.IO.IsolatedStorage;
using Abduction;
using Microsoft.Xna.Framework.Input;

/// <summary>The player's ways through the menus, shared by the menu tests.</summary>
sealed partial class GamePlay
{
    /// <summary>On the main menu, moves down to an item and picks it with the pad's A, which makes the pad the player's.</summary>
    public void Pick(Menu.MainMenuOption item)
    {
        while (Field<Menu>("currentMenu").CurrentMainMenuOption != item)
            Press(Buttons.DPadDown);
        Press(Buttons.A);
    }

    /// <summary>From the main menu into a story level, past its intro fade and its first objective box.</summary>
    public void PlayLevel(int level)
    {
        Pick(Menu.MainMenuOption.StoryMode);
        WaitFor(GameObject.GameState.SelectLevel);
        for (int card = 1; card <= level; card++)
        {
            WaitFor(() => !Field<bool>("selectMovingRight"), 10, "the level cards");
            if (card < level)
                Press(Buttons.DPadRight);
        }
        Press(Buttons.A);
        if (level == 1)
        {
            WaitFor(GameObject.GameState.StoryGameIntro);
            Press(Buttons.A);
        }
        WaitFor(GameObject.GameState.NormalGame, 60);
        WaitFor(() => Field<float>("normalLevelIntroFade") <= 0, 10, "the level intro");
        CloseObjectiveBox();
    }

    /// <summary>In a level, pauses with the pad's Start if need be, moves down to an item of the pause menu and picks it with A.</summary>
    public void PauseAndPick(Menu.InGameMenuOption item)
    {
        if (!Program.CurrentGameObject.Paused)
            Press(Buttons.Start);
        while (Field<Menu>("currentMenu").CurrentInGameOption != item)
            Press(Buttons.DPadDown);
        Press(Buttons.A);
    }

    /// <summary>Dismisses the objective box with B once it has slid in.</summary>
    public void CloseObjectiveBox()
    {
        var events = Field<Events>("currentEvents");
        WaitFor(() => events.MessageBoxCentered, 10, "the objective box");
        Press(Buttons.B);
        WaitFor(() => !events.DisplayMessageBox, 5, "the objective box to close");
    }

    /// <summary>The lines of one of the game's saves, or null when it has not been written.</summary>
    public static string[] Saved(string file)
    {
        IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
        if (!store.FileExists(file))
            return null;
        using var reader = new StreamReader(store.OpenFile(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        return reader.ReadToEnd().Split('\n', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries);
    }
}
