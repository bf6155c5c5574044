using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Abduction;
using Android.App;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Ouya.Console.Api;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the OUYA launcher does (Activity1.OnCreate, called by the host) on a thread of
/// its own, and plays it as a player would: keys as SDL key events, buttons on a virtual SDL game
/// controller, which MonoGame sees as the pad of PlayerIndex.One.
/// </summary>
sealed unsafe partial class GamePlay : IDisposable
{
    /// <summary>The receipt of the full game, as the billing service would hand it back to a buyer.</summary>
    public const string FullGame = "AbductionAction_FullGame";
    private const uint SDL_KEYDOWN = 0x300, SDL_KEYUP = 0x301;
    /// <summary>
    /// Zero in the test runner; in a child started by Isolated, Main sets it to the one scenario
    /// that child plays.
    /// </summary>
    private static int scenarioToRun;
    /// <summary>
    /// Counts Isolated calls per test, so the nth call is scenario n in both processes; a test must
    /// make its calls in the same order on every run.
    /// </summary>
    private static readonly Dictionary<string, int> scenarioCounts = new();
    /// <summary>
    /// Static so that Main, which holds no GamePlay, can print the game's output after a failure.
    /// </summary>
    private static Func<string> gameLog;
    private readonly Thread thread;
    private readonly System.Text.StringBuilder log = new System.Text.StringBuilder();
    private readonly TextWriter console;
    private Exception failure;
    private IntPtr pad;

    public GamePlay(bool freshSaves = true, params string[] receipts)
    {
        if (freshSaves)
            ClearSaves();
        foreach (string receipt in receipts)
            OuyaFacade.Instance.RecordReceipt(receipt);

        // The game thread writes while tests read Log, which takes its lock on this same writer.
        console = TextWriter.Synchronized(new StringWriter(log));
        Console.SetOut(console);
        gameLog = () => Log;
        thread = new Thread(() =>
        {
            try { new Instrumentation().CallActivityOnCreate(new Activity1(), new Bundle()); }
            catch (Exception e) { failure = e; }
        });
        thread.Start();
        // Sdl reads the library MonoGame loads, so the pad is attached only once the game is up.
        WaitFor(() => Program.CurrentGameObject != null && State == GameObject.GameState.Intro, 120);
        // A virtual game controller with 6 axes, 15 buttons and 1 hat; SdlButton hands out indices
        // 0 to 14 only.
        int index = ((delegate* unmanaged<int, int, int, int, int>)Sdl("SDL_JoystickAttachVirtual"))(1, 6, 15, 1);
        pad = ((delegate* unmanaged<int, IntPtr>)Sdl("SDL_JoystickOpen"))(index);
        // Presses count only once player 1's pad reads as connected.
        WaitFor(() => Field<GamePadState>("player1GamePadState").IsConnected, 10, "the virtual pad");
    }

    public Game1 Game => Game1.Global;

    /// <summary>What the game has written to its console.</summary>
    public string Log { get { lock (console) return log.ToString(); } }

    public GameObject.GameState State => Program.CurrentGameObject.CurrentGameState;

    public bool Running => thread.IsAlive;

    /// <summary>Reads one of Game1's own fields.</summary>
    public T Field<T>(string name) => (T)typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game);

    public void WaitFor(GameObject.GameState state, double seconds = 30) => WaitFor(() => State == state, seconds, state.ToString());

    public void WaitFor(Func<bool> condition, double seconds = 30, string what = "condition")
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (failure != null)
                throw new Exception("The game failed", failure);
            Assert.True(clock.Elapsed.TotalSeconds < seconds, $"Timed out waiting for {what}; state is {Program.CurrentGameObject?.CurrentGameState}");
            Thread.Sleep(20);
        }
    }

    /// <summary>The player's way from the intro to the main menu: skip the intro, leave Buy Now in trial, start at the title.</summary>
    public void ToMainMenu()
    {
        Tap(Keys.Enter);
        // Either screen can follow the intro, depending on the receipts.
        WaitFor(() => State == GameObject.GameState.BuyNowStart || State == GameObject.GameState.TitleScreen, 30, "the receipt check");
        if (State == GameObject.GameState.BuyNowStart)
        {
            Tap(Keys.B);
            WaitFor(GameObject.GameState.TitleScreen);
        }
        Tap(Keys.Enter);
        WaitFor(GameObject.GameState.MainMenu);
    }

    /// <summary>Waits for the game to run this many updates (every update moves its flash-bomb timer).</summary>
    public void Frames(int count = 3)
    {
        for (int frame = 0; frame < count; frame++)
        {
            // A frame is one change of this timer, read afresh before each wait; if the game
            // stops, the wait ends instead of timing out.
            float timer = Field<float>("flashBombTimer");
            WaitFor(() => Field<float>("flashBombTimer") != timer || !Running, 10, "a frame");
        }
    }

    /// <summary>Taps a key: down for a few frames, then up.</summary>
    public void Tap(Keys key) { Hold(key, true); Frames(); Hold(key, false); Frames(); }

    public void Hold(Keys key, bool down)
    {
        // 56 bytes is the size of SDL2's SDL_Event; a keyboard event keeps its type at 0, pressed
        // state at 12 and keycode at 20, the rest zero.
        var e = new byte[56];
        BitConverter.GetBytes(down ? SDL_KEYDOWN : SDL_KEYUP).CopyTo(e, 0);
        e[12] = (byte)(down ? 1 : 0);
        BitConverter.GetBytes(SdlKey(key)).CopyTo(e, 20);
        fixed (byte* p = e)
            ((delegate* unmanaged<byte*, int>)Sdl("SDL_PushEvent"))(p);
    }

    /// <summary>Presses a pad button: down for a few frames, then up.</summary>
    public void Press(Buttons button) { Hold(button, true); Frames(); Hold(button, false); Frames(); }

    public void Hold(Buttons button, bool down)
    {
        ((delegate* unmanaged<IntPtr, int, byte, int>)Sdl("SDL_JoystickSetVirtualButton"))(pad, SdlButton(button), (byte)(down ? 1 : 0));
    }

    /// <summary>Holds the left thumbstick pushed up (1) or down (-1), or lets it go (0).</summary>
    public void Stick(float y)
    {
        ((delegate* unmanaged<IntPtr, int, short, int>)Sdl("SDL_JoystickSetVirtualAxis"))(pad, 1, (short)(-y * short.MaxValue)); // SDL's axis points down
    }

    public void Dispose()
    {
        if (Running)
        {
            Game.Exit();
            thread.Join(TimeSpan.FromSeconds(30));
        }
    }

    /// <summary>
    /// MonoGame runs one game per process, so a test plays each scenario in a process of its own: this
    /// test assembly started again with the test's class, name and the scenario's number, as Main reads.
    /// </summary>
    public static void Isolated(Action scenario, [CallerMemberName] string test = null)
    {
        // Every call counts, in runner and child alike; the child plays only the call with its
        // number and returns from the others.
        int scenarioCount = scenarioCounts[test] = scenarioCounts.GetValueOrDefault(test) + 1;
        if (scenarioToRun != 0)
        {
            if (scenarioCount == scenarioToRun)
                scenario();
            return;
        }
        Type testClass = scenario.Method.DeclaringType;
        // A lambda's method can belong to a type nested in the test class; Main looks up the
        // outermost one by its full name.
        while (testClass.DeclaringType != null)
            testClass = testClass.DeclaringType;
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (string arg in new[] { "exec", typeof(GamePlay).Assembly.Location, testClass.FullName, test, scenarioCount.ToString() })
            start.ArgumentList.Add(arg);
        using Process child = Process.Start(start);
        // Both pipes are drained while the child runs; a child blocked writing to a full pipe
        // would not exit.
        var output = child.StandardOutput.ReadToEndAsync();
        var errors = child.StandardError.ReadToEndAsync();
        // After 300000 ms, five minutes, the child and every process it started are killed.
        if (!child.WaitForExit(300_000))
            child.Kill(true);
        child.WaitForExit();
        // Only the last 2000 characters of output: a 500-character output shows whole, a
        // 5000-character one from character 3000.
        Assert.True(child.ExitCode == 0, errors.Result + output.Result[Math.Max(0, output.Result.Length - 2000)..]);
    }

    public static int Main(string[] args)
    {
        scenarioToRun = int.Parse(args[2]);
        Type testClass = typeof(GamePlay).Assembly.GetType(args[0]);
        try
        {
            testClass.GetMethod(args[1]).Invoke(Activator.CreateInstance(testClass), null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
            Console.Error.WriteLine(gameLog?.Invoke());
            return 1;
        }
    }

    /// <summary>A function of the SDL library that MonoGame itself loaded.</summary>
    private static IntPtr Sdl(string function)
    {
        var library = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
        return NativeLibrary.GetExport(library, function);
    }

    /// <summary>
    /// Letters are their lowercase character ('a' + 2 for C); keys with no character are their
    /// scancode with bit 30 set. Any other key throws.
    /// </summary>
    private static int SdlKey(Keys key) => key switch
    {
        >= Keys.A and <= Keys.Z => 'a' + (key - Keys.A),
        Keys.Enter => 13,
        Keys.Escape => 27,
        Keys.Space => 32,
        Keys.Right => 0x4000004F,
        Keys.Left => 0x40000050,
        Keys.Down => 0x40000051,
        Keys.Up => 0x40000052,
        Keys.LeftShift => 0x400000E1,
        _ => throw new ArgumentException(key.ToString()),
    };

    private static int SdlButton(Buttons button) => button switch
    {
        Buttons.A => 0, Buttons.B => 1, Buttons.X => 2, Buttons.Y => 3, Buttons.Back => 4, Buttons.Start => 6,
        Buttons.LeftShoulder => 9, Buttons.RightShoulder => 10,
        Buttons.DPadUp => 11, Buttons.DPadDown => 12, Buttons.DPadLeft => 13, Buttons.DPadRight => 14,
        _ => throw new ArgumentException(button.ToString()),
    };
}
