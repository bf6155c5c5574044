using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.IO.IsolatedStorage;
using Abduction;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>The player's ways through the menus, shared by the menu tests.</summary>
sealed partial class GamePlay
{
    /// <summary>On the main menu, moves down to an item, picks it with the pad's A (which makes the pad the player's) and waits for its screen.</summary>
    public void Pick(Menu.MainMenuOption item, GameObject.GameState screen)
    {
        // There is no time limit here, so the item must be reachable by moving down.
        while (Field<Menu>("currentMenu").CurrentMainMenuOption != item)
            Press(Buttons.DPadDown);
        Press(Buttons.A);
        WaitFor(screen);
    }

    /// <summary>From the main menu into a story level, past its intro fade and its first objective box.</summary>
    public void PlayLevel(int level)
    {
        ToLevelCard(level);
        Press(Buttons.A);
        // Only level 1 shows the story intro before the level.
        if (level == 1)
        {
            WaitFor(GameObject.GameState.StoryGameIntro);
            Press(Buttons.A);
        }
        LevelBegins(level);
    }

    /// <summary>From the main menu into story mode's level select, moved right to a level's card.</summary>
    public void ToLevelCard(int level)
    {
        Pick(Menu.MainMenuOption.StoryMode, GameObject.GameState.SelectLevel);
        for (int card = 1; card <= level; card++)
        {
            // The wait also runs after the last move, so the chosen card has stopped when this
            // returns. Level 1 needs no move at all.
            WaitFor(() => !Field<bool>("selectMovingRight"), 10, "the level cards");
            if (card < level)
                Press(Buttons.DPadRight);
        }
    }

    /// <summary>Waits for a story level to be loaded and its intro faded, and dismisses its first objective box.</summary>
    public void LevelBegins(int level)
    {
        // The level number is checked as well, so a level still showing from before does not
        // count.
        WaitFor(() => State == GameObject.GameState.NormalGame && Program.CurrentGameObject.CurrentLevelNumber == level, 60, "level " + level);
        LevelIntroFaded();
        CloseObjectiveBox();
    }

    /// <summary>Waits for a level's intro fade to end.</summary>
    public void LevelIntroFaded()
    {
        WaitFor(() => Field<float>("normalLevelIntroFade") <= 0, 10, "the level intro");
    }

    /// <summary>In a level, pauses with the pad's Start if need be, moves down to an item of the pause menu, picks it with A and waits for its screen.</summary>
    public void PauseAndPick(Menu.InGameMenuOption item, GameObject.GameState screen)
    {
        // Start toggles the pause, so it is pressed only when the game is not already paused.
        if (!Program.CurrentGameObject.Paused)
            Press(Buttons.Start);
        while (Field<Menu>("currentMenu").CurrentInGameOption != item)
            Press(Buttons.DPadDown);
        Press(Buttons.A);
        WaitFor(screen);
    }

    /// <summary>Dismisses the objective box with B once it has slid in.</summary>
    public void CloseObjectiveBox()
    {
        var events = Field<Events>("currentEvents");
        // B is sent only once the box has slid in.
        WaitFor(() => events.MessageBoxCentered, 10, "the objective box");
        if (Field<UFO>("currentUFO").CurrentPlayerIndex != null)
            Press(Buttons.B);
        else
            Tap(Keys.B); // a keyboard player has no pad of his own

        WaitFor(() => !events.DisplayMessageBox, 5, "the objective box to close");
    }

    /// <summary>In a level, flies low to the right past x, rises a little and holds the tractor beam until something is abducted.</summary>
    public void AbductPast(float x)
    {
        var ufo = Field<UFO>("currentUFO");
        // The loop below ends as soon as the score changes from this value.
        int points = ufo.Points;
        Hold(Keys.Right, true);
        Hold(Keys.Down, true);
        WaitFor(() => ufo.Position.X > x, 20, "the UFO to fly there");
        Hold(Keys.Right, false);
        Hold(Keys.Down, false);
        // A short rise after flying low.
        Hold(Keys.Up, true);
        Thread.Sleep(200);
        Hold(Keys.Up, false);
        Hold(Keys.Space, true);
        for (int sweep = 0; ufo.Points == points; sweep++)
        {
            // the UFO may have drifted past the earthlings: edge back left a little while the beam is on
            Assert.True(sweep < 100, $"No abduction; the UFO is at {ufo.Position}");
            Thread.Sleep(250);
            // Every eighth sweep, about every 2 s, the UFO edges left for 3 frames. The 100-sweep
            // limit gives about 25 s.
            if (sweep % 8 == 7)
            {
                Hold(Keys.Left, true);
                Frames(3);
                Hold(Keys.Left, false);
            }
        }
        Hold(Keys.Space, false);
    }

    /// <summary>Flies into the rocks of level 1, life after life, until the game is over and asks for initials.</summary>
    public void CrashUntilGameOver()
    {
        Hold(Keys.Right, true);
        Hold(Keys.Down, true);
        // The keys stay held through every life until the initials screen comes up.
        WaitFor(GameObject.GameState.AddInitials, 120);
        Hold(Keys.Right, false);
        Hold(Keys.Down, false);
    }

    /// <summary>Holds a pad button until the game shows its effect, then lets go (before any held repeat starts).</summary>
    public void PressUntil(Buttons button, Func<bool> effect, string what)
    {
        Hold(button, true);
        WaitFor(effect, 10, what);
        // The button is let go as soon as the effect shows, so one press changes one step.
        // Frames() lets the game see the release.
        Hold(button, false);
        Frames();
    }

    /// <summary>The three letters of the initials screen, the chosen one in brackets: "A[B]C".</summary>
    public static string InitialsShown()
    {
        int Field(string name) => (int)typeof(AddInitials).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Program.CurrentAddInitials);
        string shown = "";
        for (int slot = 1; slot <= 3; slot++)
        {
            // The letter fields run from 1 upward: 1 gives 'A' and 26 gives 'Z'. selectedInitial
            // is a slot number from 1 to 3.
            string letter = ((char)('A' + Field("initial" + slot) - 1)).ToString();
            shown += slot == Field("selectedInitial") ? $"[{letter}]" : letter;
        }
        return shown;
    }

    /// <summary>Where the game keeps its saves (IsolatedStorage of the program that runs it).</summary>
    public static IsolatedStorageFile Store => IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);

    /// <summary>Deletes every save, as on a console the game has never run on.</summary>
    public static void ClearSaves()
    {
        foreach (string file in Store.GetFileNames("*"))
            Store.DeleteFile(file);
    }

    /// <summary>Writes one of the game's saves, as an earlier run of the game would have left it.</summary>
    public static void Save(string file, IEnumerable<string> lines)
    {
        // CreateFile replaces a save that is already there.
        using var writer = new StreamWriter(Store.CreateFile(file));
        foreach (string line in lines)
            writer.WriteLine(line);
    }

    /// <summary>The lines of one of the game's saves, or null when it has not been written.</summary>
    public static string[] Saved(string file)
    {
        if (!Store.FileExists(file))
            return null;
        // FileShare.ReadWrite keeps the read from being refused while the game still holds the
        // file open.
        using var reader = new StreamReader(Store.OpenFile(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        // TrimEntries also strips the '\r' of "\r\n" line ends, and RemoveEmptyEntries drops the
        // empty entry after the last newline.
        return reader.ReadToEnd().Split('\n', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries);
    }
}
